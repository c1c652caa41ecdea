/*
 * Holds only a public lap counter, which starts at 1.
 */
using UnityEngine;

public class LapCountManager : MonoBehaviour {

	public int CurrentLap = 1 ;
	
}
