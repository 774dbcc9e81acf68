/*
 * Drives the in-race interface: objective, pause, restart, next-level and home buttons, and the
 * complete and fail panels, using Time.timeScale to freeze and resume play. Progress lives in
 * PlayerPrefs. LevelSelected and LevelInfo track the hurdle races, and LevelSelected2 and
 * LevelInfo2 track the timed ones; the level selection screens read these to unlock buttons. Race
 * results arrive from the trigger and timer scripts, and each result panel appears two seconds
 * later through Invoke.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using LanlerelAnimations.HAP;
using LanlerelAnimations;

public class GamePlay_Ui : MonoBehaviour
{

	private GamePlayManager gpm;

	public GameObject MoveJoystick;

	public Text HurdleText;


	public Image PauseImage, LevelCompleteImage,LevelCompleteImage2, LevelFailImage, ObjectiveImage, loadingImage, HurdleImage;



	public Text ObjectiveText,TimerText,LevelCompleteText, LevelFailText;


	public Image TimerImage;


	public string ObjectiveTexts;




	// Use this for initialization
	void Start()
	{
		gpm = FindObjectOfType<GamePlayManager>();

		ObjectiveImage.gameObject.SetActive(true);

		ObjectiveText.text = ObjectiveTexts;

		// Play stays frozen under the objective panel until OkPressed sets the scale back to 1.
		// Scaled waits in the game managers are held too.
		Time.timeScale = 0;

	}

	// Update is called once per frame
	void Update()
	{

	}
	public void RideHorseButton()
	{
		FindObjectOfType<Rider3rdPerson>().SetMounting();

	}
	public void AimPressed(bool aim)
	{
		FindObjectOfType<RiderCombat>().SetAim(aim);

		MoveJoystick.SetActive(true);

	}

	public void PausePressed()
	{
        PluginManager.instance.ShowThisSceneAds(SceneName.Pause);
        Time.timeScale = 0.00001f;

		PauseImage.gameObject.SetActive(true);

	}
	public void ResumePressed()
	{
		Time.timeScale = 1f;

		PauseImage.gameObject.SetActive(false);

	}

    public void RestartPressed()
    {
        string sceneToLoad = SceneManager.GetActiveScene().name;
        loadingImage.gameObject.SetActive(true);
        Time.timeScale = 1;
		Debug.Log(sceneToLoad);

		SceneManager.LoadScene(sceneToLoad);

	}
	
	public void NextPressed()
	{
        loadingImage.gameObject.SetActive(true);

		// Advances to the next hurdle level and clamps at 5. For example, level 2 loads scene_3,
		// while level 5 becomes 6, is reset to 5, and MainMenu loads.
		PlayerPrefs.SetInt("LevelSelected", PlayerPrefs.GetInt("LevelSelected") + 1);

		if (PlayerPrefs.GetInt("LevelSelected") > 5)
		{
			PlayerPrefs.SetInt("LevelSelected", 5);
			Time.timeScale = 1;

			SceneManager.LoadScene("MainMenu");
		}
		else
		{
			SceneManager.LoadScene("scene_" + PlayerPrefs.GetInt("LevelSelected"));

		}




	}
	public void NextPressedForTimer()
	{
        loadingImage.gameObject.SetActive(true);
        // Works like NextPressed but for the timed levels, which load as WaterScene_N.
        PlayerPrefs.SetInt("LevelSelected2", PlayerPrefs.GetInt("LevelSelected2") + 1);

		if (PlayerPrefs.GetInt("LevelSelected2") > 5)
		{
			PlayerPrefs.SetInt("LevelSelected2", 5);
			Time.timeScale = 1;

			SceneManager.LoadScene("MainMenu");
		}
		else
		{
			SceneManager.LoadScene("WaterScene_" + PlayerPrefs.GetInt("LevelSelected2"));

		}
	}

    public void HomePressed()
    {
        loadingImage.gameObject.SetActive(true);
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");


    }
    public void OkPressed()
	{
		Time.timeScale = 1f;

		ObjectiveImage.gameObject.SetActive(false);

	}

	public void LevelComplete()
	{
		// Unlocks one more level only when the player finished the highest unlocked one. With
		// LevelSelected 3 and LevelInfo 3, LevelInfo becomes 4; replaying level 1 leaves it
		// unchanged.
		if (PlayerPrefs.GetInt("LevelSelected") == PlayerPrefs.GetInt("LevelInfo"))
		{
			PlayerPrefs.SetInt("LevelInfo", PlayerPrefs.GetInt("LevelInfo") + 1);
		}
		// Invoke runs on scaled time, so the panel waits two seconds of play.
		Invoke("LevelCompletedInvoke", 2);
	}
	public void LevelCompletedInvoke()
	{
		// Only places 1 to 3 set the text, and OnTriggerScript calls LevelComplete only for those
		// places.
		if (gpm.PlayerPosition == 1)
		{
			LevelCompleteText.text = "Well Done..!!! You Finished the race " + gpm.PlayerPosition + "st..!! You can advance to next level";

		}
		else if (gpm.PlayerPosition == 2)
		{
			LevelCompleteText.text = "Well Done..!!! You Finished the race " + gpm.PlayerPosition + "nd..!! You can advance to next level";


		}
		else if (gpm.PlayerPosition == 3)
		{
			LevelCompleteText.text = "Well Done..!!! You Finished the race " + gpm.PlayerPosition + "rd..!! You can advance to next level";
		}


		LevelCompleteImage.gameObject.SetActive(true);

		Time.timeScale = 0.000001f;

        PluginManager.instance.ShowThisSceneAds(SceneName.Game);

    }
    public void LevelCompleteTimer()
	{
		if (PlayerPrefs.GetInt("LevelSelected2") == PlayerPrefs.GetInt("LevelInfo2"))
		{
			PlayerPrefs.SetInt("LevelInfo2", PlayerPrefs.GetInt("LevelInfo2") + 1);
		}
		Invoke("LevelCompletedInvokeTimer", 2);
	}
	public void LevelCompletedInvokeTimer()
	{
		LevelCompleteImage2.gameObject.SetActive(true);

		Time.timeScale = 0.000001f;
        PluginManager.instance.ShowThisSceneAds(SceneName.Game);


    }


	public void LevelFail()
	{
        PluginManager.instance.ShowThisSceneAds(SceneName.Game);

        Invoke("LevelFailedInvoke", 2f);
	}
	public void LevelFailedInvoke()
	{
		LevelFailImage.gameObject.SetActive(true);

		Time.timeScale = 0.00001f;

	}
}
