/*
 * Starts a timed level. It hides the hurdle counter, waits, shows the countdown and mounts the
 * rider, then releases the player's horse and starts TimeManager.
 */
using UnityEngine;
using System.Collections;
using LanlerelAnimations.HAP;
using LanlerelAnimations;

public class TimerGameManager : MonoBehaviour
{
    public GameObject CountDown;
    GamePlay_Ui gp_ui;
    TimeManager tm;
    // Use this for initialization
    IEnumerator Start()
    {

        gp_ui = FindObjectOfType<GamePlay_Ui>();
        tm = FindObjectOfType<TimeManager>();

        gp_ui.HurdleImage.gameObject.SetActive(false);


        yield return new WaitForSeconds(2);

        CountDown.SetActive(true);

        FindObjectOfType<Rider3rdPerson>().SetMounting();

        yield return new WaitForSeconds(4);

        // Enables Animal only on the first HorseEmptyScript found.
        FindObjectOfType<HorseEmptyScript>().GetComponent<Animal>().enabled = true;

        tm.TimerBool = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
