using UnityEngine;
using LanlerelAnimations.HAP;
using LanlerelAnimations;

/// <summary>
/// Marker with no logic. Other scripts find horses by checking for this component.
/// </summary>
public class HorseEmptyScript : MonoBehaviour {

	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
