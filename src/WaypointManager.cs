using UnityEngine;
using LanlerelAnimations;
using LanlerelAnimations.Utilities;

public class WaypointManager : MonoBehaviour {
    

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Waypoint")
        {
            // Each time an AI horse reaches a waypoint, it is steered on to the next one.
            gameObject.GetComponent<AnimalAIControl>().target = col.gameObject.GetComponent<MWayPoint>().NextWaypoint;
        }
    }
}
