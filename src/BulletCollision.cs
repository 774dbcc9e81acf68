using UnityEngine;

public class BulletCollision : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Only logs; a collision with an object tagged Bullet changes nothing else.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Bullet")
		{
			Debug.Log("Bullet OnCollision called");
		}
	}
}
