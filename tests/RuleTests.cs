/*
 * Checks the edge rules behind the jobs with the same helpers as JobTests: progress that is
 * already saved, a third place and a fourth, Next on the last level, the training scene, and the
 * clock's minute rollover. Each test sets PlayerPrefs or TimeManager fields directly before a load
 * or between frames.
 */
using LanlerelAnimations;
using LanlerelAnimations.HAP;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on, beyond the paths of JobTests.
/// </summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void FirstLaunchKeepsProgressAlreadySet()
    {
        string[] keys = { "LevelSelected", "LevelInfo", "LevelSelected2", "LevelInfo2" };
        foreach (string key in keys)
        {
            // Progress that is already saved, here 3, is expected to survive the main menu's
            // first-launch setup.
            PlayerPrefs.SetInt(key, 3);
        }
        Load("MainMenu");
        Assert.All(keys, key => Assert.Equal(3, PlayerPrefs.GetInt(key)));
    }

    [Fact]
    public void FinishNeedsTopThreeAndOnlyTheHighestLevelUnlocks()
    {
        PlayerPrefs.SetInt("LevelSelected", 1);
        PlayerPrefs.SetInt("LevelInfo", 3);
        // Third place with level 1 selected completes the race, but the test expects LevelInfo to
        // stay at 3 because level 1 is below the highest unlocked level.
        GamePlay_Ui ui = Finish(2, 3);
        Frames(2);
        Assert.Contains("race 3rd", ui.LevelCompleteText.text);
        Assert.Equal(3, PlayerPrefs.GetInt("LevelInfo"));
        ui = Finish(3, 3);
        Frames(2);
        Assert.True(ui.LevelFailImage.gameObject.activeSelf);
        Assert.False(ui.LevelCompleteImage.gameObject.activeSelf);
    }

    [Fact]
    public void NextPastLevelFiveHoldsItAndLoadsMainMenu()
    {
        PlayerPrefs.SetInt("LevelSelected", 5);
        Load("scene_5");
        // Next on level 5 is expected to load MainMenu in both modes, keep the selected level at 5
        // and set timeScale back to 1.
        Find<GamePlay_Ui>().NextPressed();
        Assert.Equal("MainMenu", Active());
        Assert.Equal(5, PlayerPrefs.GetInt("LevelSelected"));
        Assert.Equal(1, Time.timeScale);
        PlayerPrefs.SetInt("LevelSelected2", 5);
        Load("WaterScene_5");
        Find<GamePlay_Ui>().NextPressedForTimer();
        Assert.Equal("MainMenu", Active());
        Assert.Equal(5, PlayerPrefs.GetInt("LevelSelected2"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TrainingSceneSkipsTheCountdown()
    {
        Race("scene");
        Frames(4);
        Assert.False(Find<GamePlayManager>().CountDown.activeSelf);
        Assert.False(Find<Rider3rdPerson>().mounted);
        Assert.False(Find<Animal>().enabled);
    }

    [Fact]
    public void ClockBorrowsAMinuteAndFailsOnce()
    {
        GamePlay_Ui ui = Race("WaterScene_1");
        TimeManager clock = Find<TimeManager>();
        // With Seconds forced to 1, one frame is expected to show 00 : 59, so the minute rolls
        // down.
        clock.Seconds = 1;
        Frames(1);
        Assert.Equal("00 : 59", ui.TimerText.text);
        clock.Seconds = 1;
        Frames(4);
        // After the clock runs out again, four frames must log exactly one Game ad and show the
        // fail panel, so the failure is handled once.
        Assert.Single(log.ToString().Split('\n'), line => line.Contains("Ads: Game"));
        Assert.True(ui.LevelFailImage.gameObject.activeSelf);
    }
}
