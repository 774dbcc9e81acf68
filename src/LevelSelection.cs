using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LevelSelection : MonoBehaviour
{
    public Image LoadingImage;
    // Use this for initialization
    void Start()
    {
        PluginManager.instance.ShowThisSceneAds(SceneName.Level);
        // Enables Level_1 up to Level_N, where N is LevelInfo (at most 5). Each button must be active and
        // named exactly this way, because GameObject.Find skips inactive objects.
        for (int i = 1; i <= PlayerPrefs.GetInt("LevelInfo") && i <= 5; i++)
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
  
        PlayerPrefs.SetInt("LevelSelected", lvl);


        SceneManager.LoadScene("scene_" + lvl);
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
