// Stand-in for the ad and store service: it logs what it would show or open.
using UnityEngine;

public enum SceneName
{
    MainMenu,
    Level,
    Game,
    Pause
}

public class PluginManager
{
    public static PluginManager instance = new PluginManager();

    public void ShowThisSceneAds(SceneName scene)
    {
        Debug.Log("Ads: " + scene);
    }

    public void RateUs()
    {
        Debug.Log("Store: rate us");
    }

    public void MoreGames()
    {
        Debug.Log("Store: more games");
    }
}
