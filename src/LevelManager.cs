/*
 * Runs one mission scene. Awake keeps a single static instance and picks the level and gun. Start
 * wires the sound players, shows the chosen level and may start a once-a-second countdown. Timer
 * and mission scripts report to OnLevelCheck, which decides win or loss from Objectives and
 * GameManager.GameStatus. OnLevelStatus then closes the scope, awards stars on a first clear and
 * shows the result panels, and two seconds later the saved gold and money totals grow. The file
 * also holds a Google Play Games helper that signs in and reports achievements and scores.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class LevelManager : MonoBehaviour
{
    [Header("For Debuging Debug")]
    [Space(2)]
    public bool EnableSound = true;
    /// <summary>
    /// Counted from one. Outside OpenWorld sessions it becomes GameManager's current level and
    /// selects Levels[StartLevel - 1].
    /// </summary>
    public int StartLevel = 1;

    /// <summary>
    /// Start sets it to false and OnLevelStatus sets it to true once a result panel is on screen.
    /// Being static, it is one value shared across the class.
    /// </summary>
    public static bool LevelEnd;
    /// <summary>
    /// Nothing in this class sets it; caustionimageCheck only reads it to show or hide
    /// cautionImage.
    /// </summary>
    public static bool caution;
    /// <summary>
    /// ActivateLevel sets it on the OpenWorld path and ResumeGame sets it; PauseGame clears it.
    /// </summary>
    public static bool enableCrossHair;

    public GameObject cautionImage;
    [HideInInspector]
    public CheckSound Background_SFX, FXAudioSource, LevelCompleteSFX, LevelFailedSFX, HeadShootSFX, ImpactSFX, CoundDownSFX;

    [Header("SFX Objects")]
    public SFX_Objects SFX_Elements;

    [Header("Game Levels")]
    public Level_Data[] Levels;

    [Header("Input Panal")]
    public int zoom_Max_Value;
    public Slider zoomSlider;
    public GameObject fireButton;
    public GameObject zoomButton, holdButton;
    public GameObject reloadButton;
    public Image ScopImage;
    public GameObject HeadShootImage, MoneyReaward;
    /// <summary>
    /// ZoomButtonCheck is true while the scope is open. ZoomButton flips it, and
    /// DisableZoomingScopeImage clears it.
    /// </summary>
    bool HoldBreathCheck, ZoomButtonCheck;

    [Header("Game Dialogues")]
    public Game_Dialogues Game_Elements;


    /// <summary>
    /// GameManager's level as read in Awake. UpdateLevel compares it with the saved Preferences
    /// level.
    /// </summary>
    private int Current;
    /// <summary>
    /// ActivateLevel sets it from the level data. Start reads it only after calling ActivateLevel.
    /// </summary>
    private bool isTimerEnabled;
    GameObject player;
    AudioSource[] allAudioSource;

    [Header("Rank Metrial")]
    public Material goldRank;
    [Header("Rank Metrial")]
    public Material silverRank;
    [Header("Rank Metrial")]
    public Material brownRank;

    /// <summary>
    /// The first LevelManager to wake keeps this reference and later ones destroy their GameObject.
    /// level5Mission reaches OnLevelCheck through it.
    /// </summary>
    public static LevelManager _instance;

    /// <summary>
    /// Seconds left, copied from the level data and counted down by GameTimer.
    /// </summary>
    public float LevelTime;
    public int CurrentGun;
    [HideInInspector]
    public int Objectives;
    /// <summary>
    /// Set only when OnEnable runs its ButtonSFX lookup. playButton plays the click sound only
    /// while this is true.
    /// </summary>
    bool IsSFXAvailable;
    GameObject SFX;
    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;

        }
        else
        {
            Destroy(this.gameObject);
        }
        // Outside OpenWorld, the inspector's StartLevel overrides the session level. OpenWorld
        // keeps the level GameManager already holds.
        if (GameManager.Instance.SessionStatus != GameManager.eTypes.OpenWorld)
        {
            GameManager.Instance.CurrentLevel = StartLevel;
        }

        Current = GameManager.Instance.CurrentLevel;

        // BusSelection receives the index plus one, so CurrentGun 0 gives 1. The saved gun keeps
        // the raw index.
        BusSelection.CurrentGun = CurrentGun + 1;
        PlayerPrefManager.SetGun(CurrentGun);

        // Time.timeScale lasts across scene loads, and PauseGame and ShowInstruction set it to 0.
        // It goes back to normal speed here.
        Time.timeScale = 1;

        // Clears two static flags on OnEnableAndDisableCutScene for the new scene.
        OnEnableAndDisableCutScene.IsFirst = false;
        OnEnableAndDisableCutScene.IsCompanionFirst = false;


    }

    private void OnEnable()
    {
        // OnEnable runs before Start and again on each re-enable. The lookup below repeats on each
        // enable while SFX is still null.
        Game_Elements.LevelPausePanal.SetActive(false);
        if (SFX == null)
        {
            SFX = GameObject.Find("ButtonSFX");
            IsSFXAvailable = true;
        }
        // Fills the gold and money labels from the saved totals.
        setPriceAndGold();
    }

    void Start()
    {
        LevelEnd = false;
        Game_Elements.LevelCompleteSecond.SetActive(false);
        Game_Elements.LevelCompleteButton.SetActive(false);
        Game_Elements.LevelCompleteFirst.SetActive(false);
        // Clears any earlier result, so OnLevelCheck and GameTimer start with neither Win nor
        // Loose.
        GameManager.Instance.GameStatus = null;
        Background_SFX = SFX_Elements.Background_SFX.GetComponent<CheckSound>();
        LevelCompleteSFX = SFX_Elements.LevelCompleteSFX.GetComponent<CheckSound>();
        LevelFailedSFX = SFX_Elements.LevelFailedSFX.GetComponent<CheckSound>();
        HeadShootSFX = SFX_Elements.HeadShootSFX.GetComponent<CheckSound>();
        ImpactSFX = SFX_Elements.ImpactSFX.GetComponent<CheckSound>();
        CoundDownSFX = SFX_Elements.CoundDownSFX.GetComponent<CheckSound>();

        Background_SFX.Play();
        // Money earned in this mission starts at zero. PlayLevelCompleteFx and PlayLevelFailedFx
        // later add it to the saved money.
        PlayerPrefManager.SetEarnMoney(0);
        zoomSlider.maxValue = zoom_Max_Value;
        zoomSlider.gameObject.SetActive(false);
        ScopImage.gameObject.SetActive(false);
        zoomButton.gameObject.SetActive(true);
        reloadButton.gameObject.SetActive(true);

        // Cached for RetryLevel and NextLevelNew, which check this episode's saved level against
        // Levels.Length.
        CurrentEpForNextlevel = PlayerPrefManager.GetEpisod();
        // Must come before the timer check, because ActivateLevel sets isTimerEnabled and
        // LevelTime.
        ActivateLevel();
        if (isTimerEnabled)
        {
            // First tick after one second, then one every second. Both use scaled time, so ticks
            // stop while the game is paused.
            InvokeRepeating("GameTimer", 1f, 1f);
        }
        for (int i = 0; i < Game_Elements.InputPanal.Length; i++)
        {
            Game_Elements.InputPanal[i].SetActive(true);
        }
    }

    /// <summary>
    /// Direct starts use StartLevel counted from one, so index StartLevel - 1; menu starts read a
    /// zero-based index stored for the saved episode, and only that path turns on the crosshair.
    /// </summary>
    void ActivateLevel()
    {
        if (GameManager.Instance.SessionStatus != GameManager.eTypes.OpenWorld)
        {
            int level = StartLevel - 1;


            Levels[level].LevelObject.SetActive(true);
            Levels[level].Player.SetActive(true);
            // Objectives, time and timer flag come from the chosen Level_Data, so GameTimer and
            // OnLevelCheck use per-level values.
            Objectives = Levels[level].Objective;
            LevelTime = Levels[level].LevelTime;
            isTimerEnabled = Levels[level].isTimeBased;

        }
        else
        {
            // The level chosen in the saved episode, the one the result code reads.
            int level = PlayerPrefManager.GetCurrentLevel((PlayerPrefManager.GetEpisod()).ToString());

            Levels[level].LevelObject.SetActive(true);
            Levels[level].Player.SetActive(true);
            enableCrossHair = true;
            Objectives = Levels[level].Objective;
            LevelTime = Levels[level].LevelTime;
            isTimerEnabled = Levels[level].isTimeBased;

        }
    }

    /// <summary>
    /// Freezes game time and all audio, but only when the saved episode index is from 0 to
    /// GetEpisodLength - 1. HideInstruction undoes both.
    /// </summary>
    public void ShowInstruction()
    {
        for (int i = 0; i < PlayerPrefManager.GetEpisodLength(); i++)
        {
            if (PlayerPrefManager.GetEpisod() == i)
            {
                AudioListener.pause = true;
                Time.timeScale = 0;
            }
        }
     
    }

    public void HideInstruction()
    {
        AudioListener.pause = false;
        Time.timeScale = 1;
    }

    private void GameTimer()
    {

        // Counts down only while no loss is recorded and objectives remain, so a won level freezes
        // the clock. For example, 75 becomes 74 and shows as 01:14.
        if (LevelTime >= 0f && GameManager.Instance.GameStatus != "Loose" && Objectives > 0)
        {
            LevelTime -= 1f;
        }
        int minutes = (int)LevelTime / 60;
        int seconds = (int)LevelTime % 60;

        //Time Formatting
        Game_Elements.Timer_txt.text = string.Format("{0:00}:{1:00}", minutes, seconds);

        // Each tick from 15 down to 1 turns the text red and replays the countdown sound. For
        // example, 16 counts to 15 and goes red.
        if (LevelTime <= 15 && LevelTime > 0)
        {
            Game_Elements.Timer_txt.color = Color.red;
            CoundDownSFX.Play();

        }
        else if (LevelTime == 0 && GameManager.Instance.GameStatus != "Loose" && Objectives > 0)
        {
            // Records the loss before OnLevelCheck, which needs Loose to take its failure branch.
            GameManager.Instance.GameStatus = "Loose";
            CoundDownSFX.GetComponent<AudioSource>().Stop();
            OnLevelCheck();
        }
    }

    public void OnLevelCheck()
    {
        // A win needs no objectives left and no earlier Loose. A loss needs objectives left and
        // GameStatus already set to Loose by the caller. With objectives left and no Loose, the
        // call does nothing.
        if (Objectives <= 0)
        {
            if (GameManager.Instance.GameStatus != "Loose")
            {
                GameManager.Instance.GameStatus = "Win";
                SFX_Elements.Background_SFX.Stop();
                // Every AudioSource is stopped before the result sound starts, so that sound is
                // not cut off.
                StopAllSounds();
                LevelCompleteSFX.Play();
                StartCoroutine(OnLevelStatus());
            }
        }
        else
        {
            if (GameManager.Instance.GameStatus == "Loose")
            {
                SFX_Elements.Background_SFX.Stop();
                StopAllSounds();
                LevelFailedSFX.Play();
                StartCoroutine(OnLevelStatus());
            }
        }
    }

    IEnumerator OnLevelStatus()
    {
        // WaitForSeconds uses scaled time, so this stalls while Time.timeScale is 0.
        yield return new WaitForSeconds(1f);
        // With no arguments, CancelInvoke stops every pending Invoke on this component, including
        // the repeating GameTimer. Invokes made later in this method still run.
        CancelInvoke();
        CoundDownSFX.GetComponent<AudioSource>().Stop();
        // ZoomButton toggles, so it is called only to close an open scope.
        if (ZoomButtonCheck)
        {
            ZoomButton();
        }

        // Ranks 1, 2 and 3 give the brown, silver and gold particle material. Any other value
        // leaves the material as it is.
        int ranK = PlayerPrefManager.GetRank();
        if (ranK == 1)
        {
            Game_Elements.RankParticleEffetcParrent.GetComponent<ParticleSystemRenderer>().material = brownRank;
        }
        else if (ranK == 2)
        {
            Game_Elements.RankParticleEffetcParrent.GetComponent<ParticleSystemRenderer>().material = silverRank;
        }
        else if (ranK == 3)
        {
            Game_Elements.RankParticleEffetcParrent.GetComponent<ParticleSystemRenderer>().material = goldRank;
        }
       if (GameManager.Instance.GameStatus == "Loose")
        {
            LevelEnd = true;
            Game_Elements.LevelFailedSecond.SetActive(true);
            Game_Elements.LevelFailedButton.SetActive(true);
            // Outside OpenWorld the whole level object is hidden; in OpenWorld only that level's
            // player is. Both paths turn the second panel and button off again, leaving the first
            // panel on screen until the Invoke two seconds later.
            if (GameManager.Instance.SessionStatus != GameManager.eTypes.OpenWorld)
            {
                for (int i = 0; i < Game_Elements.InputPanal.Length; i++)
                {
                    Game_Elements.InputPanal[i].SetActive(false);
                }
                int level = StartLevel - 1;

                
                Levels[level].LevelObject.SetActive(false);
                Game_Elements.LevelFailedSecond.SetActive(false);
                Game_Elements.LevelFailedButton.SetActive(false);
                Game_Elements.LevelFailedFirst.SetActive(true);
                ImpactSFX.Play();
                Invoke("EnableSecondLevalFailedPanal", 2);
                Game_Elements.LevelCompleteFX.SetActive(true);

            }
            else
            {
                for (int i = 0; i < Game_Elements.InputPanal.Length; i++)
                {
                    Game_Elements.InputPanal[i].SetActive(false);
                }
                int level = PlayerPrefManager.GetCurrentLevel(((PlayerPrefManager.GetEpisod()).ToString()));
                Levels[level].Player.SetActive(false);
                Game_Elements.LevelFailedSecond.SetActive(false);
                Game_Elements.LevelFailedButton.SetActive(false);
                Game_Elements.LevelFailedFirst.SetActive(true);
                ImpactSFX.Play();
                Invoke("EnableSecondLevalFailedPanal", 2);
                Game_Elements.LevelCompleteFX.SetActive(true);
            }
        }
        else
        {
            // Rewards go only to the saved episode, and only when the level just played equals the
            // completed count, that is, the next uncleared level. Level 0 gives 3 stars and 3
            // skulls, any later level 2 of each. Then the count grows by one, so a replay no
            // longer matches. For example, current 2 and completed 2 give 2 stars, 2 more skulls
            // and a completed count of 3.
            for (int i = 0; i < PlayerPrefManager.GetEpisodLength(); i++)
            {
                if (PlayerPrefManager.GetEpisod() == i)
                {
                    int currentlevel =  PlayerPrefManager.GetCurrentLevel((i).ToString());
                    int length = PlayerPrefManager.GetCurrentEpLevelLength(i.ToString());

                    if ((currentlevel) < length && currentlevel == PlayerPrefManager.GetCompletedLevel())
                    {
                        if (currentlevel == 0)
                        {
                            PlayerPrefManager.SetLevelStar(3, i.ToString(), (currentlevel).ToString());
                            PlayerPrefManager.SetSkullCounting(PlayerPrefManager.GetSkullCounting(i.ToString()) + 3, i.ToString());

                        }
                        else
                        {
                            PlayerPrefManager.SetLevelStar(2, i.ToString(), (currentlevel).ToString());
                            PlayerPrefManager.SetSkullCounting(PlayerPrefManager.GetSkullCounting(i.ToString()) + 2, i.ToString());
                            
                        }
                        PlayerPrefManager.SetCompletedLevel(PlayerPrefManager.GetCompletedLevel() + 1);
                    }
                }
            }
            // Same panel order as a loss: the first complete panel now, the second after two
            // seconds.
            if (GameManager.Instance.SessionStatus != GameManager.eTypes.OpenWorld)
            {
                for (int i = 0; i < Game_Elements.InputPanal.Length; i++)
                {
                    Game_Elements.InputPanal[i].SetActive(false);
                }
                int level = StartLevel - 1;

                Levels[level].LevelObject.SetActive(false);
                LevelEnd = true;
                Game_Elements.LevelCompleteSecond.SetActive(false);
                Game_Elements.LevelCompleteButton.SetActive(false);
                Game_Elements.LevelCompleteFirst.SetActive(true);
                ImpactSFX.Play();
                Invoke("EnableSecondCompletePanal", 2);
                Game_Elements.LevelCompleteFX.SetActive(true);

            }
            else
            {
                for (int i = 0; i < Game_Elements.InputPanal.Length; i++)
                {
                    Game_Elements.InputPanal[i].SetActive(false);
                }
                int level = PlayerPrefManager.GetCurrentLevel(((PlayerPrefManager.GetEpisod()).ToString()));
                Levels[level].Player.SetActive(false);
                LevelEnd = true;
                Game_Elements.LevelCompleteSecond.SetActive(false);
                Game_Elements.LevelCompleteButton.SetActive(false);
                Game_Elements.LevelCompleteFirst.SetActive(true);
                ImpactSFX.Play();
                Invoke("EnableSecondCompletePanal", 2);
                Game_Elements.LevelCompleteFX.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Runs two seconds after a loss. It swaps the first failed panel for the second panel and its
    /// button, then pays out.
    /// </summary>
    void EnableSecondLevalFailedPanal()
    {
        Game_Elements.LevelFailedFirst.SetActive(false);
        Game_Elements.LevelFailedSecond.SetActive(true);
        Game_Elements.LevelFailedButton.SetActive(true);
        PlayLevelFailedFx();
    }

    /// <summary>
    /// A loss pays no gold: the gold total is written back unchanged and only the money earned
    /// during the mission is added. MissionComplete's cameras and background are turned on
    /// directly, without its play call.
    /// </summary>
    void PlayLevelFailedFx()
    {
        if (GameManager.Instance.SessionStatus != GameManager.eTypes.OpenWorld)
        {
            int level = StartLevel - 1;
            PlayerPrefManager.SetEarnMoney(PlayerPrefManager.GetEarnMoney());
            int money = PlayerPrefManager.GetEarnMoney();
            Levels[level].LevelObject.SetActive(false);
            Game_Elements.LevelCompleteFX.GetComponent<MissionComplete>().EarnGold = 0;
            Game_Elements.LevelCompleteFX.GetComponent<MissionComplete>().EarnMoney = money;
            PlayerPrefManager.SetGold(PlayerPrefManager.GetGold());
            PlayerPrefManager.SetMoney(PlayerPrefManager.GetMoney() + money);
            MissionComplete.missionComplete.mainCamra.SetActive(true);
            MissionComplete.missionComplete.Fxcamra.SetActive(true);
            MissionComplete.missionComplete.CanvasBg.SetActive(true);
        }
        else
        {
            int level = PlayerPrefManager.GetCurrentLevel(((PlayerPrefManager.GetEpisod()).ToString()));
            int money = PlayerPrefManager.GetEarnMoney();
            Levels[level].LevelObject.SetActive(false);
           Game_Elements.LevelCompleteFX.GetComponent<MissionComplete>().EarnGold = 0;
            Game_Elements.LevelCompleteFX.GetComponent<MissionComplete>().EarnMoney = money;
            PlayerPrefManager.SetGold(PlayerPrefManager.GetGold());
            PlayerPrefManager.SetMoney(PlayerPrefManager.GetMoney() + money);
            MissionComplete.missionComplete.mainCamra.SetActive(true);
            MissionComplete.missionComplete.Fxcamra.SetActive(true);
            MissionComplete.missionComplete.CanvasBg.SetActive(true);
        }
    }

    /// <summary>
    /// Runs two seconds after a win. It swaps in the second complete panel and its button, then
    /// pays out.
    /// </summary>
    void EnableSecondCompletePanal()
    {
        Game_Elements.LevelCompleteFirst.SetActive(false);
        Game_Elements.LevelCompleteSecond.SetActive(true);
        Game_Elements.LevelCompleteButton.SetActive(true);
        PlayLevelCompleteFx();
    }

    /// <summary>
    /// Adds the level's money reward to what was earned in the mission, shows both rewards on
    /// MissionComplete and adds them to the saved totals. For example, 150 earned plus a Money
    /// reward of 500 shows 650, and saved money grows by 650. Outside OpenWorld the rewards come
    /// from the Levels entry; in OpenWorld they come from PlayerPrefManager's current-level values.
    /// </summary>
    void PlayLevelCompleteFx()
    {
        if (GameManager.Instance.SessionStatus != GameManager.eTypes.OpenWorld)
        {
            int level = StartLevel - 1;
            PlayerPrefManager.SetEarnMoney(PlayerPrefManager.GetEarnMoney() + Levels[level].Money);
            int money = PlayerPrefManager.GetEarnMoney();
            Levels[level].LevelObject.SetActive(false);
            int gold = Levels[level].gold;
            Game_Elements.LevelCompleteFX.GetComponent<MissionComplete>().EarnGold = gold;
            Game_Elements.LevelCompleteFX.GetComponent<MissionComplete>().EarnMoney = money;
            PlayerPrefManager.SetGold(PlayerPrefManager.GetGold() + gold);
            PlayerPrefManager.SetMoney(PlayerPrefManager.GetMoney() + money);
            MissionComplete.missionComplete.play();
        }
        else
        {
            int level = PlayerPrefManager.GetCurrentLevel(((PlayerPrefManager.GetEpisod()).ToString()));
            PlayerPrefManager.SetEarnMoney(PlayerPrefManager.GetEarnMoney() + PlayerPrefManager.GetCurrentLevelMoney());
            int money = PlayerPrefManager.GetEarnMoney();
            Levels[level].LevelObject.SetActive(false);
            int gold = PlayerPrefManager.GetCurrentLevelGold();
            Game_Elements.LevelCompleteFX.GetComponent<MissionComplete>().EarnGold = gold;
            Game_Elements.LevelCompleteFX.GetComponent<MissionComplete>().EarnMoney = money;
            PlayerPrefManager.SetGold(PlayerPrefManager.GetGold() + gold);
            PlayerPrefManager.SetMoney(PlayerPrefManager.GetMoney() + money);
            MissionComplete.missionComplete.play();
        }
    }
    void UpdateLevel()
    {
        // Moves the saved level up by one only when this mission is the highest one unlocked and
        // another level is left. For example, Current 3, saved 3 and 5 Levels give a saved level
        // of 4.
        if (Current == Preferences.Instance.Level && Current < Levels.Length)
        {
            Preferences.Instance.Level++;
        }
    }

    public void PauseGame()
    {
        playButton();
        enableCrossHair = false;
        UnityAds.instance.ShowIntertitial();

        // At time scale 0, Invoke timers, InvokeRepeating and WaitForSeconds all stop until
        // ResumeGame sets the scale back to 1.
        Time.timeScale = 0;
    }

    public void ResumeGame()
    {
        playButton();
        enableCrossHair = true;
        Time.timeScale = 1;
    }

    /// <summary>
    /// Loads level select and leaves the saved current level as it is, unlike NextLevelNew. It does
    /// so only when that level is below Levels.Length and the saved episode index is in range.
    /// </summary>
    public void RetryLevel()
    {
        playButton();

        // CurrentEpForNextlevel is the saved episode, set when the mission starts.
        if (PlayerPrefManager.GetCurrentLevel(CurrentEpForNextlevel.ToString()) < Levels.Length)
        {
            for (int i = 0; i < PlayerPrefManager.GetEpisodLength(); i++)
            {
                if (PlayerPrefManager.GetEpisod() == i)
                {
                    Game_Elements.LoadingScreen.SetActive(true);
                    UnityAds.instance.ShowIntertitial();
                    bl_SceneLoader.instence.LoadLevel("3 - LevelSelect");

                }
            }
        }
    }

    int CurrentEpForNextlevel;
    /// <summary>
    /// Moves the saved episode's current level up by one and loads level select. When the saved
    /// level already equals Levels.Length, it loads the main menu instead. For example, with 10
    /// Levels, level 4 becomes 5, while level 10 goes to the menu.
    /// </summary>
    public void NextLevelNew()
    {
        playButton();
        if (PlayerPrefManager.GetCurrentLevel(CurrentEpForNextlevel.ToString()) < Levels.Length)
        {
            for (int i = 0; i < PlayerPrefManager.GetEpisodLength(); i++)
            {

                if (PlayerPrefManager.GetEpisod() == i)
                {
                    PlayerPrefManager.SetCurrentLevel((PlayerPrefManager.GetCurrentLevel((i).ToString()) + 1), i.ToString());
                    Game_Elements.LoadingScreen.SetActive(true);
                    for (int j = 0; j < Game_Elements.InputPanal.Length; j++)
                    {
                        Game_Elements.InputPanal[j].SetActive(false);
                    }
                    UnityAds.instance.ShowIntertitial();
                    bl_SceneLoader.instence.LoadLevel("3 - LevelSelect");
                }
            }
        }
        else
        {
            if (PlayerPrefManager.GetCurrentLevel(CurrentEpForNextlevel.ToString()) == Levels.Length)
            {
                Game_Elements.LoadingScreen.SetActive(true);
                for (int j = 0; j < Game_Elements.InputPanal.Length; j++)
                {
                    Game_Elements.InputPanal[j].SetActive(false);
                }
                UnityAds.instance.ShowIntertitial();
                bl_SceneLoader.instence.LoadLevel("2 - MainMenu");

            }
        }
    }

    public void LevelCompleteMianMenu()
    {
        playButton();
        // After this, the next Awake keeps GameManager's level and ActivateLevel reads the saved
        // episode's level instead of StartLevel.
        GameManager.Instance.SessionStatus = GameManager.eTypes.OpenWorld;
        // Silences the result screen's audio before the scene changes.
        Game_Elements.LevelCompleteFX.GetComponent<AudioSource>().enabled = false;
        for (int i = 0; i < Game_Elements.InputPanal.Length; i++)
        {
            Game_Elements.InputPanal[i].SetActive(false);
        }
        Game_Elements.LoadingScreen.SetActive(true);
        UnityAds.instance.ShowIntertitial();
        bl_SceneLoader.instence.LoadLevel("2 - MainMenu");

    }

    /// <summary>
    /// Same as LevelCompleteMianMenu, except that the session status is left as it is.
    /// </summary>
    public void MainMenu()
    {
        playButton();
        Game_Elements.LevelCompleteFX.GetComponent<AudioSource>().enabled = false;
        for (int i = 0; i < Game_Elements.InputPanal.Length; i++)
        {
            Game_Elements.InputPanal[i].SetActive(false);
        }
        Game_Elements.LoadingScreen.SetActive(true);
        UnityAds.instance.ShowIntertitial();
        bl_SceneLoader.instence.LoadLevel("2 - MainMenu");

    }

    void StopAllSounds()
    {
        // Found again on each call, so sources created since the last call are stopped too.
        allAudioSource = FindObjectsOfType<AudioSource>();
        for (int i = 0; i < allAudioSource.Length; i++)
        {
            allAudioSource[i].Stop();
        }
    }

    /// <summary>
    /// Opens or closes the scope. Either way the slider and the controller's zoom go back to 0, so
    /// the scope always opens unzoomed.
    /// </summary>
    public void ZoomButton()
    {

        if (ZoomButtonCheck == true)
        {
            ZoomButtonCheck = false;
            zoomSlider.gameObject.SetActive(false);
            ScopImage.gameObject.SetActive(false);
        }
        else
        {
            ZoomButtonCheck = true;
            zoomSlider.gameObject.SetActive(true);
            ScopImage.gameObject.SetActive(true);

            // Puts the scope slightly left of and below screen centre. For example, on a 1920 by
            // 1080 screen it sits at (950, 481).
            ScopImage.rectTransform.position = new Vector3((Screen.width / 2f) - 10, (Screen.height / 2f) - 59, 0);
        }

        zoomSlider.value = 0;
        FPSInputController.instence.ZoomSlider(0);

    }

    public void ZoomSlider()
    {
        // The slider value is cut to an int, so 2.7 becomes 2.
        FPSInputController.instence.ZoomSlider((int)zoomSlider.value);
    }

    /// <summary>
    /// Closes the scope and hides the zoom button until EnableZoomButton shows it again. Clearing
    /// the flag means the next ZoomButton press opens the scope.
    /// </summary>
    public void DisableZoomingScopeImage()
    {
        zoomSlider.gameObject.SetActive(false);
        ScopImage.gameObject.SetActive(false);
        zoomButton.SetActive(false);

        ZoomButtonCheck = false;
    }

    /// <summary>
    /// Turning the images off first restarts them when a second headshot comes before the 1.5
    /// second hide; the earlier pending hide is cancelled, so the newer display gets its full time.
    /// </summary>
    public void HeadShot()
    {
        if (HeadShootImage.activeSelf == true)
        {
            HeadShootImage.SetActive(false);
        }

        if (MoneyReaward.activeSelf == true)
        {
            MoneyReaward.SetActive(false);
        }
        HeadShootImage.SetActive(true);
        MoneyReaward.SetActive(true);
        CancelInvoke("DisableHeadShot");
        Invoke("DisableHeadShot", 1.5f);
    }
    /// <summary>
    /// Scheduled by HeadShot 1.5 seconds after the images appear.
    /// </summary>
    public void DisableHeadShot()
    {
        HeadShootImage.SetActive(false);
        MoneyReaward.SetActive(false);
    }

    public void caustionimageCheck()
    {
        if (LevelManager.caution == true)
        {
            cautionImage.SetActive(true);
        }
        else
        {
            cautionImage.SetActive(false);
        }
    }

    public void EnableZoomButton()
    {
        zoomButton.SetActive(true);
    }



    /// <summary>
    /// Used by every button handler here, so clicks stay silent until OnEnable has run its
    /// ButtonSFX lookup.
    /// </summary>
    void playButton()
    {
        if (IsSFXAvailable)
        {
            ButtonClick.Instance.PlayButtonSound();

        }
    }

    /// <summary>
    /// The gold and money arrays share one index, so money needs at least as many entries as gold.
    /// </summary>
    public void setPriceAndGold()
    {
        for (int i = 0; i < gold.Length; i++)
        {
            gold[i].text = ("" + PlayerPrefManager.GetGold());
            money[i].text = ("" + PlayerPrefManager.GetMoney());
        }
    }
    public Text[] gold;
    public Text[] money;
}
/// <summary>
/// Google Play Games wrapper. Awake keeps the first instance, activates the platform and tries to
/// sign in. The static helpers report achievements and scores through Unity's Social API with empty
/// callbacks, so results are not checked.
/// </summary>
public class GooglePlayerServices : MonoBehaviour
{
    public static GooglePlayerServices instence { get; private set; }

    private void Awake()
    {
        if (instence == null)
        {
            instence = this;

        }
        else
        {
            Destroy(this.gameObject);
        }
        ImplementPlayerServices();
    }
    void Initialization()
    {
        new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes Play Games the active Social platform, so the Social calls below go to
        // it.
        PlayGamesPlatform.Activate();
    }

    void SignIn()
    {
        // Sign-in is tried only when the device reports carrier data or local network
        // reachability. Offline, no attempt is made here.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
           Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            if (Social.localUser.authenticated)
            {

            }
            else
            {
                Social.localUser.Authenticate((bool success) =>
                {


                });
            }
        }
    }
    public void ImplementPlayerServices()
    {
        Initialization();
        SignIn();
    }

    public static void UnlockAchivement(string Achivement_Id)
    {
        // A progress of 100 marks the achievement as fully unlocked.
        Social.ReportProgress(Achivement_Id, 100f, (bool success) =>
        {

        });
    }

    public static void IncrimentalAchivement(string Achivement_Id, int Increment)
    {
        // Step-based achievements go through PlayGamesPlatform directly, adding Increment steps.
        PlayGamesPlatform.Instance.IncrementAchievement(Achivement_Id, Increment, (bool sucess) =>
        {

        });
    }

    public static void ShowAchiveMentUI()
    {
        Social.ShowAchievementsUI();
    }

    public static void AddScoreToLeaderBoard(string LeaderBoard_Id, long Score)
    {
        // Social.ReportScore takes the score first and the leaderboard id second.
        Social.ReportScore(Score, LeaderBoard_Id, (bool sccess) =>
        {

        });
    }

    public static void ShowLeaderBoardUI()
    {
        Social.ShowLeaderboardUI();
    }
}
