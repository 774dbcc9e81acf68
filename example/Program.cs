// The start: does the engine's part (scene loads and frames), loads MainMenu and plays a user's path.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Program
{
    public static void Main()
    {
        // Handlers run in the order they were added, so each scene's name prints before
        // Scenes.Build makes that scene's objects.
        SceneManager.sceneLoaded += scene => Console.WriteLine("== scene " + scene.name);
        SceneManager.sceneLoaded += Scenes.Build;
        // LoadScene runs Build inside the call, so the menu's objects exist as soon as it returns,
        // but their Start waits for the next frame.
        SceneManager.LoadScene("MainMenu");
        Frames(1);
        // FindObjectOfType sees only components on active objects and gives null when it finds
        // none, so the path throws here if a screen did not load.
        Object.FindObjectOfType<MainMenuManager>().PlayButtonPressed();
        Frames(1);
        Object.FindObjectOfType<ModeSelection>().HurdlesPressed();
        Frames(1);
        Object.FindObjectOfType<LevelSelection>().Select_Level(1);
        Frames(1);
        GamePlay_Ui ui = Object.FindObjectOfType<GamePlay_Ui>();
        Console.WriteLine(ui.ObjectiveText.text);
        ui.OkPressed();
        // Six one-second frames cover the countdown: RaceStart expects both horses to be enabled
        // only after the sixth frame.
        Frames(6);
        Collider ai = GameObject.Find("AiHorse").GetComponent<Collider>();
        // SendMessage calls OnTriggerEnter on every script of the AI horse that has that method
        // and skips the rest.
        GameObject.Find("AiHorse").SendMessage("OnTriggerEnter", GameObject.Find("Waypoint_1").GetComponent<Collider>());
        Console.WriteLine("AI horse heads for " + ai.GetComponent<LanlerelAnimations.AnimalAIControl>().target.name);
        GameObject.Find("JumpTrigger").SendMessage("OnTriggerEnter", ai);
        Collider player = GameObject.Find("PlayerHorse").GetComponent<Collider>();
        // Three fences, matching NumberOfHurdles and the Fence_1 to Fence_3 objects that
        // Scenes.HurdleRace builds.
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("Fence_" + i).SendMessage("OnTriggerExit", player);
            Console.WriteLine("Hurdles " + ui.HurdleText.text);
        }
        GameObject.Find("FinishLine").SendMessage("OnTriggerExit", player);
        Frames(2);
        Console.WriteLine(ui.LevelCompleteText.text);
        ui.NextPressed();
        Frames(1);
        // The ui above belongs to the unloaded scene, whose objects LoadScene has dropped, so each
        // screen's script is looked up again.
        Object.FindObjectOfType<GamePlay_Ui>().HomePressed();
        Frames(1);
        Object.FindObjectOfType<MainMenuManager>().PlayButtonPressed();
        Frames(1);
        Object.FindObjectOfType<ModeSelection>().TimerAttackPressed();
        Frames(1);
        Object.FindObjectOfType<LevelSelection2>().Select_Level(1);
        Frames(1);
        ui = Object.FindObjectOfType<GamePlay_Ui>();
        Console.WriteLine(ui.ObjectiveText.text);
        ui.OkPressed();
        Frames(6);
        for (int i = 0; i < 3; i++)
        {
            // At timeScale 1 each frame adds one second, so Clock's expected 01 : 59 becomes 01 :
            // 58.
            Engine.RunFrame(1);
            Console.WriteLine("Clock " + ui.TimerText.text);
        }
        GameObject.Find("FinisherCube").SendMessage("OnTriggerEnter", GameObject.Find("PlayerHorse").GetComponent<Collider>());
        Frames(2);
        Console.WriteLine("Timer level complete: " + ui.LevelCompleteImage2.gameObject.activeSelf);
    }

    static void Frames(int seconds)
    {
        for (int i = 0; i < seconds; i++)
        {
            Engine.RunFrame(1);
        }
    }
}
