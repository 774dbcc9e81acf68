using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LevelSelection2 : MonoBehaviour
{
    public Image LoadingImage;
    // Use this for initialization
    void Start()
    {
        PluginManager.instance.ShowThisSceneAds(SceneName.Level);
        // Enables Level_1 up to the LevelInfo2 value (at most 5). The buttons must be active and named
        // exactly, because Find skips inactive objects.
        for (int i = 1; i <= PlayerPrefs.GetInt("LevelInfo2") && i <= 5; i++)
        {
            GameObject.Find("Level_" + i).GetComponent<Button>().interactable = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Select_Level(int lvl)
    {
        // Stored so that NextPressedForTimer and LevelCompleteTimer work from this level.
        PlayerPrefs.SetInt("LevelSelected2", lvl);
        SceneManager.LoadScene("WaterScene_" + lvl);
        LoadingImage.gameObject.SetActive(true);
        SoundManager.instance.OnButtonPressedSound();
    }
    public void BackPressed()
    {
        LoadingImage.gameObject.SetActive(true);
        SceneManager.LoadScene("ModeSelection");
        SoundManager.instance.OnButtonPressedSound();
    }
}
