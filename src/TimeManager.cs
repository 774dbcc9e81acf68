/*
 * Counts a minutes-and-seconds timer down once TimerGameManager sets TimerBool, writes it to the
 * UI, and fails the level when time runs out.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{
    public int Minute;
    public float Seconds = 59f;
    public bool TimerStopped;
    public bool TimerBool;
    GamePlay_Ui gp_ui;
    // Use this for initialization
    void Start()
    {
        gp_ui = FindObjectOfType<GamePlay_Ui>();
        gp_ui.TimerText.text = 0 + Minute.ToString() + " : " + Seconds.ToString("F0");

    }

    // Update is called once per frame
    void Update()
    {
        if (!TimerStopped && TimerBool)
        {
            GameTimer();
        }
    }

    public void GameTimer()
    {

        Seconds -= Time.deltaTime;



        // Borrows a minute when the seconds reach 0, so 1:00 becomes 0:59; any fraction below zero
        // is dropped.
        if (Seconds <= 0 && Minute > 0)
        {
            Minute -= 1;
            Seconds = 59;
        }
        else if (Seconds == 0 && Minute > 0)
        {
            Seconds = 59;
        }

        else if (Seconds < 0 && Minute == 0 && !TimerStopped)
        {
            // At zero minutes the level fails once, and TimerStopped also stops Update from
            // calling GameTimer.
            TimerStopped = true;
            gp_ui.LevelFail();
        }



        // F0 rounds, so 9.4 shows as 09 while 9.6 shows as 10.
        if (Seconds < 9.5f)
        {
            gp_ui.TimerText.text = 0 + Minute.ToString() + " : 0" + Seconds.ToString("F0");
        }
        else
        {
            gp_ui.TimerText.text = 0 + Minute.ToString() + " : " + Seconds.ToString("F0");
        }



        
    }
}
