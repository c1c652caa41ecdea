/*
 * Hides its own game object a set number of seconds after each time it is enabled.
 */
using UnityEngine;

public class InappHandManager : MonoBehaviour {

	public float DeactivationTime = 3f;
	
	void DisableMe () {
		
		gameObject.SetActive(false);
	
	}
	
	void OnEnable () {
		
		Invoke ("DisableMe", DeactivationTime);
		
	}
	
}
