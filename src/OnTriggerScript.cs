/*
 * Sits on fences and finish lines and acts according to its own tag. A fence counts the player's
 * horse passing it. A finish line ranks horses through GamePlayManager's shared counter and
 * settles the player's result.
 */
using UnityEngine;
using System.Collections;
using LanlerelAnimations;
public class OnTriggerScript : MonoBehaviour
{
    GamePlayManager gpm;

    GamePlay_Ui gp_ui;
    bool fenceCounted;
    // Use this for initialization
    void Start()
    {
        gpm = FindObjectOfType<GamePlayManager>();

        gp_ui = FindObjectOfType<GamePlay_Ui>();

        gp_ui.HurdleText.text = gpm.HurdleCount.ToString() + "/" + gpm.NumberOfHurdles;
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator OnTriggerExit(Collider col)
    {

        if (col.gameObject.tag == "Player" && !fenceCounted && gameObject.tag == "Fence")
        {
            // Further exits from this fence are ignored for two scaled seconds, so one jump counts
            // once.
            fenceCounted = true;
            gpm.HurdleCount++;

            gp_ui.HurdleText.text = gpm.HurdleCount.ToString() + "/" + gpm.NumberOfHurdles;

            yield return new WaitForSeconds(2);

            fenceCounted = false;

        }
        if (col.gameObject.tag == "Player" && col.gameObject.GetComponent<HorseEmptyScript>() != null && gameObject.tag == "FinishLine")
        {
            // Removing the collider keeps this horse from being ranked again.
            Destroy(col.gameObject.GetComponent<BoxCollider>());
            gpm.positionNumber++;
            gpm.PlayerPosition = gpm.positionNumber;
            // Passing needs every hurdle cleared and a top-three place. For example, with two AI
            // horses already in, positionNumber is 3, and the player passes if all hurdles are
            // counted.
            if (gpm.HurdleCount == gpm.NumberOfHurdles && gpm.positionNumber < 4)
            {
                gp_ui.LevelComplete();
            }
            else
			{
                gp_ui.LevelFail();
			}
            

            Debug.Log("position" + gpm.positionNumber + "      " + col.gameObject.name);
        }

        if (col.gameObject.tag == "Ai_Horse" && col.gameObject.GetComponent<HorseEmptyScript>() != null && gameObject.tag == "FinishLine")
        {
            Destroy(col.gameObject.GetComponent<CapsuleCollider>());
            gpm.positionNumber++;
            Debug.Log("position" + gpm.positionNumber + "      " + col.gameObject.name);
        }
    }
}
