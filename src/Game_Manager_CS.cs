/*
 * Activates each object listed in PlayScreenObjects on request; a null array or element throws.
 */
using UnityEngine;

public class Game_Manager_CS : MonoBehaviour {

	public GameObject[] PlayScreenObjects ;
	
	public void ShowPlayScreenObjects () {
		
		foreach (GameObject PlayScreenObject in PlayScreenObjects) {
			PlayScreenObject.SetActive(true);
		}
	
	}
	
}
