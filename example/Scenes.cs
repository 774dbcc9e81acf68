// The engine's part that scene files play in the editor: the objects of each scene the scripts load,
// with the names, tags, components and fields that the scripts use.
using LanlerelAnimations;
using LanlerelAnimations.HAP;
using LanlerelAnimations.Utilities;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Runs on every scene load; a name that is not in this switch, including any other spelling of
    /// LevelSelectionTImer, gets no objects, so later lookups give null.
    /// </summary>
    public static void Build(Scene scene)
    {
        switch (scene.name)
        {
            case "MainMenu":
                Add<MainMenuManager>("MainMenuManager").LoadingImage = Hidden("LoadingImage");
                Sound();
                Add<KTGameCenter>("KTGameCenter");
                break;
            case "ModeSelection":
                Add<ModeSelection>("ModeSelection").LoadingImage = Hidden("LoadingImage");
                break;
            case "LevelSelectionHurdle":
                Add<LevelSelection>("LevelSelection").LoadingImage = Hidden("LoadingImage");
                LevelButtons();
                break;
            case "LevelSelectionTImer":
                Add<LevelSelection2>("LevelSelection2").LoadingImage = Hidden("LoadingImage");
                LevelButtons();
                break;
            case "scene":
            case "scene_1":
            case "scene_2":
            case "scene_3":
            case "scene_4":
            case "scene_5":
                HurdleRace();
                break;
            case "WaterScene_1":
            case "WaterScene_2":
            case "WaterScene_3":
            case "WaterScene_4":
            case "WaterScene_5":
                TimerRace();
                break;
        }
    }

    /// <summary>
    /// The tag is set before AddComponent because a script's Awake runs inside AddComponent while
    /// the new object is active.
    /// </summary>
    static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.tag = tag;
        return gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Deactivating after the add keeps the image out of GameObject.Find and FindObjectOfType until
    /// a script activates it.
    /// </summary>
    static Image Hidden(string name)
    {
        Image image = Add<Image>(name);
        image.gameObject.SetActive(false);
        return image;
    }

    static void Sound()
    {
        // SoundManager's Awake runs inside Add, before ButtonClickSound is set, so only code that
        // runs after this method sees the AudioSource.
        SoundManager sound = Add<SoundManager>("SoundManager");
        sound.ButtonClickSound = sound.gameObject.AddComponent<AudioSource>();
    }

    static void LevelButtons()
    {
        // All five level buttons start locked; HurdleLevelList expects the list's script to unlock
        // them from the saved progress.
        for (int i = 1; i <= 5; i++)
        {
            Add<Button>("Level_" + i).interactable = false;
        }
        Sound();
    }

    /// <summary>
    /// Every field is set after GamePlay_Ui's Awake has already run inside Add, so only its Start
    /// and later calls see them; Objective expects ObjectiveTexts to be copied into ObjectiveText.
    /// </summary>
    static void Ui(string objective)
    {
        GamePlay_Ui ui = Add<GamePlay_Ui>("GamePlay_Ui");
        ui.MoveJoystick = Hidden("MoveJoystick").gameObject;
        ui.PauseImage = Hidden("PauseImage");
        ui.LevelCompleteImage = Hidden("LevelCompleteImage");
        ui.LevelCompleteImage2 = Hidden("LevelCompleteImage2");
        ui.LevelFailImage = Hidden("LevelFailImage");
        ui.ObjectiveImage = Hidden("ObjectiveImage");
        ui.loadingImage = Hidden("loadingImage");
        ui.HurdleImage = Add<Image>("HurdleImage");
        ui.TimerImage = Add<Image>("TimerImage");
        ui.HurdleText = Add<Text>("HurdleText");
        ui.ObjectiveText = Add<Text>("ObjectiveText");
        ui.TimerText = Add<Text>("TimerText");
        ui.LevelCompleteText = Add<Text>("LevelCompleteText");
        ui.LevelFailText = Add<Text>("LevelFailText");
        ui.ObjectiveTexts = objective;
    }

    static void RiderAndHorse()
    {
        GameObject rider = Add<Rider3rdPerson>("Rider").gameObject;
        rider.AddComponent<RiderCombat>();
        rider.AddComponent<CharacterEmptyScript>();
        GameObject horse = Add<HorseEmptyScript>("PlayerHorse", "Player").gameObject;
        // A disabled Animal gets no Start or Update from RunFrame until a script enables it, which
        // RaceStart expects after the countdown.
        horse.AddComponent<Animal>().enabled = false;
        horse.AddComponent<BoxCollider>();
    }

    static void HurdleRace()
    {
        Ui("Clear every fence and finish in the first three");
        GamePlayManager manager = Add<GamePlayManager>("GamePlayManager");
        manager.CountDown = Hidden("CountDown").gameObject;
        // Set before the loop below, which builds one fence per hurdle, so the count and the
        // objects agree: 3 gives Fence_1 to Fence_3.
        manager.NumberOfHurdles = 3;
        RiderAndHorse();
        GameObject horse = Add<HorseEmptyScript>("AiHorse", "Ai_Horse").gameObject;
        horse.AddComponent<Animal>().enabled = false;
        horse.AddComponent<CapsuleCollider>();
        horse.AddComponent<AnimalAIControl>();
        horse.AddComponent<WaypointManager>();
        MWayPoint first = Add<MWayPoint>("Waypoint_1", "Waypoint");
        MWayPoint second = Add<MWayPoint>("Waypoint_2", "Waypoint");
        // The two waypoints point at each other and form a loop; AiHorses expects that entering
        // Waypoint_2 aims the AI at Waypoint_1.
        first.NextWaypoint = second.transform;
        second.NextWaypoint = first.transform;
        first.gameObject.AddComponent<BoxCollider>();
        second.gameObject.AddComponent<BoxCollider>();
        for (int i = 1; i <= manager.NumberOfHurdles; i++)
        {
            Add<OnTriggerScript>("Fence_" + i, "Fence");
        }
        Add<OnTriggerScript>("FinishLine", "FinishLine");
        Add<ActivateJump>("JumpTrigger");
        Add<BulletCollision>("Target").gameObject.AddComponent<BulletHit_Manager>();
    }

    static void TimerRace()
    {
        Ui("Reach the finish before the clock runs out");
        Add<TimerGameManager>("TimerGameManager").CountDown = Hidden("CountDown").gameObject;
        // Minute is assigned after TimeManager's Awake has run; Clock expects 01 : 59 once the
        // race is under way.
        Add<TimeManager>("TimeManager").Minute = 1;
        RiderAndHorse();
        // TimerFinish expects touching FinisherCube to complete the level and touching Terrain to
        // fail it.
        Add<TimeOnTriggerScript>("FinisherCube", "FinisherCube");
        Add<TimeOnTriggerScript>("Terrain", "Terrain");
    }
}
