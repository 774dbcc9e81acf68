/*
 * Routes the mode buttons to their scenes and shows the loading image while the new scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ModeSelection : MonoBehaviour
{
    public Image LoadingImage;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void TrainingPressed()
    {
        // The training scene is named "scene", which GamePlayManager checks to skip the countdown
        // start.
        SceneManager.LoadScene("scene");
        LoadingImage.gameObject.SetActive(true);

    }

    public void TimerAttackPressed()
    {
        // Leads to the timed levels.
        SceneManager.LoadScene("LevelSelectionTImer");
        LoadingImage.gameObject.SetActive(true);
    }
    public void HurdlesPressed()
    {
        SceneManager.LoadScene("LevelSelectionHurdle");
        LoadingImage.gameObject.SetActive(true);
    }
    public void BackPressed()
    {
        SceneManager.LoadScene("MainMenu");
        LoadingImage.gameObject.SetActive(true);
    }

}
