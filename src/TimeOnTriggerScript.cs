using UnityEngine;

public class TimeOnTriggerScript : MonoBehaviour {
    TimeManager tm;
    GamePlay_Ui gp_ui;
    // Use this for initialization
    void Start()
    {
        tm = FindObjectOfType<TimeManager>();
        gp_ui = FindObjectOfType<GamePlay_Ui>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        // Finishing counts only while time remains. Setting TimerStopped stops the timer, so the time
        // running out can no longer fail the level.
        if (col.gameObject.tag == "Player" && col.gameObject.GetComponent<HorseEmptyScript>() != null &&
            gameObject.tag == "FinisherCube" && tm.Minute >= 0 && tm.Seconds > 0)
        {

            tm.TimerStopped = true;

            gp_ui.LevelCompleteTimer();

        }

        // Any player contact with a trigger tagged Terrain fails the timer level.
        if (col.gameObject.tag == "Player" && col.gameObject.GetComponent<HorseEmptyScript>() != null && gameObject.tag == "Terrain")
        {
            Debug.Log("Horse Collided to the terrain");
            gp_ui.LevelFail();
        }
    }
}
