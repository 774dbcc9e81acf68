using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state (scene, time scale, PlayerPrefs) is shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts fresh: no PlayerPrefs, time scale 1, and the scenes made by the example's Scenes.
/// What the scripts and stand-ins log is kept in log.
/// </summary>
public abstract class SceneTest
{
    protected StringWriter log = new StringWriter();

    static SceneTest()
    {
        SceneManager.sceneLoaded += Scenes.Build;
    }

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Console.SetOut(log);
    }

    protected static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    protected static string Active()
    {
        return SceneManager.GetActiveScene().name;
    }

    /// <summary>
    /// Loads a scene and runs its first frame, so its scripts have started.
    /// </summary>
    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.RunFrame(0);
    }

    protected static void Frames(int seconds)
    {
        for (int i = 0; i < seconds; i++)
        {
            Engine.RunFrame(1);
        }
    }

    /// <summary>
    /// Loads a race, presses OK on the objective and runs the six seconds until the horses go.
    /// </summary>
    protected static GamePlay_Ui Race(string scene)
    {
        Load(scene);
        GamePlay_Ui ui = Find<GamePlay_Ui>();
        ui.OkPressed();
        Frames(6);
        return ui;
    }

    /// <summary>
    /// Delivers a physics message to an object, with the other object's collider.
    /// </summary>
    protected static void Send(string target, string message, string other)
    {
        GameObject.Find(target).SendMessage(message, GameObject.Find(other).GetComponent<Collider>());
    }

    /// <summary>
    /// Runs a hurdle race in which the player clears the given fences and crosses the finish line
    /// after the given number of horses.
    /// </summary>
    protected static GamePlay_Ui Finish(int ahead, int fences)
    {
        GamePlay_Ui ui = Race("scene_1");
        Find<GamePlayManager>().positionNumber = ahead;
        for (int i = 1; i <= fences; i++)
        {
            Send("Fence_" + i, "OnTriggerExit", "PlayerHorse");
        }
        Send("FinishLine", "OnTriggerExit", "PlayerHorse");
        return ui;
    }

    /// <summary>
    /// Presses a main menu button, checks that the click plays, and returns what the press logged.
    /// </summary>
    protected string Click(Action<MainMenuManager> press)
    {
        Load("MainMenu");
        log.GetStringBuilder().Clear();
        press(Find<MainMenuManager>());
        Assert.True(SoundManager.instance.ButtonClickSound.isPlaying);
        return log.ToString();
    }
}
