/*
 * Runs the main menu. On start it seeds the progress keys; after that, each button plays the click
 * sound and hands off to a scene load or to a plugin, purchase or leaderboard call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour
{
    public Image LoadingImage;
    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 for a missing key. A first run therefore starts both modes at level 1
        // with level 1 unlocked, while later runs keep their saved values.
        if (PlayerPrefs.GetInt("LevelSelected") == 0)
            PlayerPrefs.SetInt("LevelSelected", 1);
        if (PlayerPrefs.GetInt("LevelInfo") == 0)
            PlayerPrefs.SetInt("LevelInfo", 1);


        if (PlayerPrefs.GetInt("LevelSelected2") == 0)
            PlayerPrefs.SetInt("LevelSelected2", 1);
        if (PlayerPrefs.GetInt("LevelInfo2") == 0)
            PlayerPrefs.SetInt("LevelInfo2", 1);

        PluginManager.instance.ShowThisSceneAds(SceneName.MainMenu);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void PlayButtonPressed()
    {
        SceneManager.LoadScene("ModeSelection");
        LoadingImage.gameObject.SetActive(true);
        SoundManager.instance.OnButtonPressedSound();

    }

    public void Rateus()
    {
        SoundManager.instance.OnButtonPressedSound();
        PluginManager.instance.RateUs();
    }

    public void MoreGames()
    {
        SoundManager.instance.OnButtonPressedSound();
        PluginManager.instance.MoreGames();
    }

    public void NoAds()
    {
        SoundManager.instance.OnButtonPressedSound();
        // Buys the first entry of the non-consumable product list.
        IAPManager.instance.BuyThisProduct(IAPManager.instance.nonConsumableProduct[0]);
    }

    public void RestorePurcase()
    {
        SoundManager.instance.OnButtonPressedSound();
        IAPManager.instance.RestorePurchases();
    }

    public void LeaderBoard()
    {

        SoundManager.instance.OnButtonPressedSound();
        // Uses the first KTGameCenter found in the scene.
        FindObjectOfType<KTGameCenter>().ShowLeaderboard();

    }
    /// <summary>
    /// Only plays the click sound.
    /// </summary>
    public void RewardVideo()
    {
        SoundManager.instance.OnButtonPressedSound();
    }
}
