/*
 * Drives the game's scripts through the engine's frames: each test loads a scene, presses buttons
 * or sends trigger and collision messages by object name, runs one-second frames and checks the
 * active scene, saved ints, log text and UI state. The object names used, such as Fence_1 or
 * PlayerHorse, are the ones Scenes.Build gives. PlayerPrefs and Time.timeScale are static and
 * outlive LoadScene, so values a test sets carry into the scenes it loads. Frames advance game
 * time by timeScale, so at a paused scale no wait comes due.
 */
using System;
using System.Linq;
using LanlerelAnimations;
using LanlerelAnimations.HAP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// One test for each job in jobs.md, in its order.
/// </summary>
public class JobTests : SceneTest
{
    static bool[] Unlocked()
    {
        // Reads the five level buttons in order, Level_1 first; if a button is missing, Find
        // returns null and the test throws.
        return Enumerable.Range(1, 5).Select(i => GameObject.Find("Level_" + i).GetComponent<Button>().interactable).ToArray();
    }

    [Fact]
    public void FirstLaunch()
    {
        Load("MainMenu");
        // Expects all four progress keys to be 1 after the menu's first load; RuleTests checks
        // that values already saved are kept.
        Assert.All(new[] { "LevelSelected", "LevelInfo", "LevelSelected2", "LevelInfo2" }, key => Assert.Equal(1, PlayerPrefs.GetInt(key)));
        Assert.Contains("Ads: MainMenu", log.ToString());
    }

    [Fact]
    public void MainMenuPlay()
    {
        Image loading = null;
        // The image is taken before the press because LoadScene then drops the menu's objects,
        // where Find could no longer reach them; the kept reference still reads its own
        // activeSelf.
        Click(menu => { loading = menu.LoadingImage; menu.PlayButtonPressed(); });
        Assert.Equal("ModeSelection", Active());
        Assert.True(loading.gameObject.activeSelf);
    }

    [Fact]
    public void MainMenuRateUsAndMoreGames()
    {
        Assert.Contains("Store: rate us", Click(menu => menu.Rateus()));
        Assert.Contains("Store: more games", Click(menu => menu.MoreGames()));
    }

    [Fact]
    public void MainMenuNoAdsAndRestorePurchase()
    {
        Assert.Contains("Billing: no_ads not bought", Click(menu => menu.NoAds()));
        Assert.Contains("Billing: nothing to restore", Click(menu => menu.RestorePurcase()));
    }

    [Fact]
    public void MainMenuLeaderboard()
    {
        Assert.Contains("Leaderboard", Click(menu => menu.LeaderBoard()));
    }

    [Fact]
    public void MainMenuRewardVideo()
    {
        // An empty log is expected: the reward video button writes nothing.
        Assert.Equal("", Click(menu => menu.RewardVideo()));
    }

    [Fact]
    public void ModeSelectionButtons()
    {
        var buttons = new (Action<ModeSelection> press, string scene)[]
        {
            (mode => mode.TrainingPressed(), "scene"),
            (mode => mode.TimerAttackPressed(), "LevelSelectionTImer"),
            (mode => mode.HurdlesPressed(), "LevelSelectionHurdle"),
            (mode => mode.BackPressed(), "MainMenu"),
        };
        foreach (var (press, scene) in buttons)
        {
            // Each press leaves ModeSelection, so the screen is loaded again before the next
            // button; mode still points at the old screen's script, whose image is then checked.
            Load("ModeSelection");
            ModeSelection mode = Find<ModeSelection>();
            press(mode);
            Assert.Equal(scene, Active());
            Assert.True(mode.LoadingImage.gameObject.activeSelf);
        }
    }

    [Fact]
    public void HurdleLevelList()
    {
        PlayerPrefs.SetInt("LevelInfo", 2);
        Load("LevelSelectionHurdle");
        // LevelInfo 2 is expected to unlock buttons 1 and 2 only; selecting level 2 saves it and
        // loads scene_2.
        Assert.Equal(new[] { true, true, false, false, false }, Unlocked());
        Find<LevelSelection>().Select_Level(2);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelSelected"));
        Assert.Equal("scene_2", Active());
        Load("LevelSelectionHurdle");
        Find<LevelSelection>().BackPressed();
        Assert.Equal("ModeSelection", Active());
    }

    [Fact]
    public void TimerLevelList()
    {
        PlayerPrefs.SetInt("LevelInfo2", 3);
        Load("LevelSelectionTImer");
        // The timer list uses its own keys, LevelInfo2 and LevelSelected2, and its scenes are
        // named WaterScene_N.
        Assert.Equal(new[] { true, true, true, false, false }, Unlocked());
        Find<LevelSelection2>().Select_Level(3);
        Assert.Equal(3, PlayerPrefs.GetInt("LevelSelected2"));
        Assert.Equal("WaterScene_3", Active());
        Load("LevelSelectionTImer");
        Find<LevelSelection2>().BackPressed();
        Assert.Equal("ModeSelection", Active());
    }

    [Fact]
    public void Objective()
    {
        Load("scene_1");
        GamePlay_Ui ui = Find<GamePlay_Ui>();
        Assert.True(ui.ObjectiveImage.gameObject.activeSelf);
        Assert.Equal(ui.ObjectiveTexts, ui.ObjectiveText.text);
        // At timeScale 0, Time.Advance gives a deltaTime of 0 and game time stands still, so ten
        // frames bring no Invoke or WaitForSeconds due and the countdown stays hidden.
        Assert.Equal(0, Time.timeScale);
        Frames(10);
        Assert.False(Find<GamePlayManager>().CountDown.activeSelf);
        ui.OkPressed();
        Assert.Equal(1, Time.timeScale);
        Assert.False(ui.ObjectiveImage.gameObject.activeSelf);
    }

    [Fact]
    public void RaceStart()
    {
        Load("scene_1");
        Find<GamePlay_Ui>().OkPressed();
        // Taken before any frame, while both Animals are disabled; FindObjectsOfType skips
        // inactive objects but not disabled scripts, so both are found.
        Animal[] animals = (Animal[])Object.FindObjectsOfType(typeof(Animal));
        // The expected timeline after OK: countdown hidden after frame 1, shown with the rider
        // mounted after frame 2, horses still disabled after frame 5, both enabled after frame 6.
        Frames(1);
        Assert.False(Find<GamePlayManager>().CountDown.activeSelf);
        Frames(1);
        Assert.True(Find<GamePlayManager>().CountDown.activeSelf);
        Assert.True(Find<Rider3rdPerson>().mounted);
        Frames(3);
        Assert.DoesNotContain(animals, animal => animal.enabled);
        Frames(1);
        Assert.Equal(2, animals.Count(animal => animal.enabled));
    }

    [Fact]
    public void Fences()
    {
        GamePlay_Ui ui = Race("scene_1");
        Assert.Equal("0/3", ui.HurdleText.text);
        // The same fence is exited three times, a frame apart, and the counter is expected to read
        // 1/3 after the second exit and 2/3 after the third.
        Send("Fence_1", "OnTriggerExit", "PlayerHorse");
        Frames(1);
        Send("Fence_1", "OnTriggerExit", "PlayerHorse");
        Assert.Equal("1/3", ui.HurdleText.text);
        Frames(1);
        Send("Fence_1", "OnTriggerExit", "PlayerHorse");
        Assert.Equal("2/3", ui.HurdleText.text);
    }

    [Fact]
    public void FinishLine()
    {
        GamePlay_Ui ui = Race("scene_1");
        // The AI horse crosses first and the player crosses after all three fences, so the player
        // is expected to place second, shown two frames later.
        Send("FinishLine", "OnTriggerExit", "AiHorse");
        for (int i = 1; i <= 3; i++)
        {
            Send("Fence_" + i, "OnTriggerExit", "PlayerHorse");
        }
        Send("FinishLine", "OnTriggerExit", "PlayerHorse");
        Assert.Equal(2, Find<GamePlayManager>().PlayerPosition);
        Frames(2);
        Assert.Contains("race 2nd", ui.LevelCompleteText.text);
    }

    [Fact]
    public void LevelComplete()
    {
        PlayerPrefs.SetInt("LevelSelected", 1);
        PlayerPrefs.SetInt("LevelInfo", 1);
        // Finish(0, 3) is expected to give first place; LevelInfo rises from 1 to 2 at once, while
        // the complete panel waits until the second frame.
        GamePlay_Ui ui = Finish(0, 3);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelInfo"));
        Frames(1);
        Assert.False(ui.LevelCompleteImage.gameObject.activeSelf);
        Frames(1);
        Assert.True(ui.LevelCompleteImage.gameObject.activeSelf);
        Assert.Equal("Well Done..!!! You Finished the race 1st..!! You can advance to next level", ui.LevelCompleteText.text);
        // The scale is compared exactly: the complete screen is expected to set 0.000001, while
        // pause and fail set 0.00001.
        Assert.Equal(0.000001f, Time.timeScale);
        Assert.Contains("Ads: Game", log.ToString());
    }

    [Fact]
    public void LevelFail()
    {
        GamePlay_Ui ui = Finish(0, 2);
        Assert.Contains("Ads: Game", log.ToString());
        Frames(1);
        Assert.False(ui.LevelFailImage.gameObject.activeSelf);
        Frames(1);
        Assert.True(ui.LevelFailImage.gameObject.activeSelf);
        Assert.Equal(0.00001f, Time.timeScale);
    }

    [Fact]
    public void InRaceButtons()
    {
        // scene is the training scene that ModeSelection's TrainingPressed loads.
        Load("scene");
        GamePlay_Ui ui = Find<GamePlay_Ui>();
        ui.OkPressed();
        ui.RideHorseButton();
        Assert.True(Find<Rider3rdPerson>().mounted);
        ui.AimPressed(true);
        Assert.True(Find<RiderCombat>().aim);
        Assert.True(ui.MoveJoystick.activeSelf);
        Find<GamePlayManager>().HidePlayerJoystick();
        Assert.False(ui.MoveJoystick.activeSelf);
        ui.PausePressed();
        Assert.True(ui.PauseImage.gameObject.activeSelf);
        Assert.Equal(0.00001f, Time.timeScale);
        ui.ResumePressed();
        Assert.False(ui.PauseImage.gameObject.activeSelf);
        Assert.Equal(1, Time.timeScale);
        ui.PausePressed();
        // timeScale is static and LoadScene leaves it alone, so restart and home are expected to
        // set it back to 1 themselves.
        ui.RestartPressed();
        Assert.Equal("scene", Active());
        Assert.Equal(1, Time.timeScale);
        PlayerPrefs.SetInt("LevelSelected", 2);
        Load("scene_2");
        // NextPressed is expected to load the level after LevelSelected, so 2 gives scene_3.
        Find<GamePlay_Ui>().NextPressed();
        Assert.Equal("scene_3", Active());
        Load("scene_3");
        Find<GamePlay_Ui>().PausePressed();
        Find<GamePlay_Ui>().HomePressed();
        Assert.Equal("MainMenu", Active());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AiHorses()
    {
        Load("scene_1");
        Send("AiHorse", "OnTriggerEnter", "Waypoint_2");
        Assert.Equal("Waypoint_1", Find<AnimalAIControl>().target.name);
        Send("JumpTrigger", "OnTriggerEnter", "PlayerHorse");
        Send("JumpTrigger", "OnTriggerEnter", "AiHorse");
        // Only the AI horse is expected to jump at the JumpTrigger; the player's horse keeps 0
        // jumps.
        Assert.Equal(0, GameObject.Find("PlayerHorse").GetComponent<Animal>().jumps);
        Assert.Equal(1, GameObject.Find("AiHorse").GetComponent<Animal>().jumps);
    }

    [Fact]
    public void TimerRaceStart()
    {
        Load("WaterScene_1");
        GamePlay_Ui ui = Find<GamePlay_Ui>();
        // The timer scene is expected to hide the hurdle image, which Scenes builds active.
        Assert.False(ui.HurdleImage.gameObject.activeSelf);
        ui.OkPressed();
        Frames(2);
        Assert.True(Find<TimerGameManager>().CountDown.activeSelf);
        Assert.True(Find<Rider3rdPerson>().mounted);
        // TimerBool is expected to stay false through frame 5 and turn true at frame 6, when the
        // horse is enabled.
        Frames(3);
        Assert.False(Find<TimeManager>().TimerBool);
        Frames(1);
        Assert.True(Find<TimeManager>().TimerBool);
        Assert.True(Find<Animal>().enabled);
    }

    [Fact]
    public void Clock()
    {
        GamePlay_Ui ui = Race("WaterScene_1");
        Assert.Equal("01 : 59", ui.TimerText.text);
        Frames(1);
        Assert.Equal("01 : 58", ui.TimerText.text);
    }

    [Fact]
    public void TimerFinish()
    {
        PlayerPrefs.SetInt("LevelSelected2", 1);
        PlayerPrefs.SetInt("LevelInfo2", 1);
        GamePlay_Ui ui = Race("WaterScene_1");
        // Touching the finish is expected to raise LevelInfo2 from 1 to 2 at once; two frames
        // later Seconds is expected at 59 and the complete panel shown.
        Send("FinisherCube", "OnTriggerEnter", "PlayerHorse");
        Assert.Equal(2, PlayerPrefs.GetInt("LevelInfo2"));
        Frames(2);
        Assert.Equal(59, Find<TimeManager>().Seconds);
        Assert.True(ui.LevelCompleteImage2.gameObject.activeSelf);
        ui.NextPressedForTimer();
        Assert.Equal("WaterScene_2", Active());
        ui = Race("WaterScene_2");
        Send("Terrain", "OnTriggerEnter", "PlayerHorse");
        Frames(2);
        Assert.True(ui.LevelFailImage.gameObject.activeSelf);
    }

    [Fact]
    public void Bullets()
    {
        Load("scene_1");
        GameObject target = GameObject.Find("Target");
        target.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("PlayerHorse")));
        // The horse, tagged Player, is expected to log nothing, and the object tagged Bullet logs
        // one line; the new object joins the current scene's objects.
        target.SendMessage("OnCollisionEnter", new Collision(new GameObject("Bullet") { tag = "Bullet" }));
        target.GetComponent<BulletHit_Manager>().BulletHit();
        // Debug.Log writes through Console.WriteLine, so each message ends with
        // Environment.NewLine, and the exact compare allows no other output.
        Assert.Equal("Bullet OnCollision called" + Environment.NewLine + "Bullet Hit" + Environment.NewLine, log.ToString());
    }
}
