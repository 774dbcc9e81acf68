/*
 * Holds the race counters that the trigger scripts update and the UI reads. In every scene except
 * the training scene it runs a timed start: it shows the countdown, mounts the rider, then
 * releases all horses.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Vectrosity;


using LanlerelAnimations.HAP;
using LanlerelAnimations;

public class GamePlayManager : MonoBehaviour
{
    public int HurdleCount, positionNumber, NumberOfHurdles, PlayerPosition;
    public GameObject   CountDown;
    GamePlay_Ui gp_ui;


    // Use this for initialization
    IEnumerator Start()
    {


        gp_ui = FindObjectOfType<GamePlay_Ui>();


        if (Application.loadedLevelName != "scene")
        {

            // This wait uses scaled time. GamePlay_Ui.Start sets timeScale to 0, so the wait only
            // advances once OkPressed restores it.
            yield return new WaitForSeconds(2);

            CountDown.SetActive(true);

            FindObjectOfType<Rider3rdPerson>().SetMounting();


            HorseEmptyScript[] horses = FindObjectsOfType(typeof(HorseEmptyScript)) as HorseEmptyScript[];

            yield return new WaitForSeconds(4);

            for (int i = 0; i < horses.Length; i++)
            {
                horses[i].GetComponent<Animal>().enabled = true;
            }
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void  HidePlayerJoystick()
    {
        gp_ui.MoveJoystick.SetActive(false);
    }

   
}
