using UnityEngine;
using LanlerelAnimations.HAP;
using LanlerelAnimations;

/// <summary>
/// Holds no state and runs no logic of its own.
/// </summary>
public class CharacterEmptyScript : MonoBehaviour {

	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
