/*
 * Holds only a public speed value and has no behaviour of its own.
 */
using UnityEngine;

public class LaneChanger : MonoBehaviour {

	public float LaneChangingSpeed ;
	
}
