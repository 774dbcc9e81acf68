using UnityEngine;

public class BulletHit_Manager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only writes a log line; calling it changes no state.
	/// </summary>
	public void BulletHit()
	{
		Debug.Log("Bullet Hit");
	}
}
