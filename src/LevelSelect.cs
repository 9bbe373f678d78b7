/*
 * Builds the level map for the saved episode. On Start it activates only that episode's panel,
 * fills a skull bar worth three per level, grants at most one pending milestone reward, and opens
 * the objective panel for the saved current level while levels remain. LevelStatus then unlocks
 * buttons up to the completed count and scrolls the panel, and CheckStar lights the earned stars.
 * Choosing a level stores its rank and its cash and gold rewards in prefs. PlayLevel loads that
 * stored level's scene through the scene loader and flags an open-world session.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts;

[Serializable]
public class Images
{
    public Image AchiverPoint;
    public Image Check;
}

public class LevelSelect : MonoBehaviour
{
    /// <summary>
    /// When false, every level button is unlocked whatever the progress (see LevelStatus).
    /// </summary>
    public bool Locked;
    public int CurrentPlace = -270;
    public Episods[] episods;
    public GameObject Lockpanal;
    public ObjectivePanal objectivePanal;
    public RectTransform levelPanal;
    /// <summary>
    /// Starting x of the level panel, captured in Start; LevelStatus moves it left by 290 for each
    /// completed level.
    /// </summary>
    public float TempPlace;

    [Header("Skull")]
    [Space(2)]
    public Slider FillImage;
    public Text SkullCount;
    public Sprite GoldGray;
    public Sprite GoldColor;
    public Sprite MoneyGray;
    public Sprite MoneyColor;

    public Images FirstReward;
    public Images SecondReward;
    public Images ThirdReward;
    public GameObject noFuelPanal;
    public GameObject tutorialWindow;
    public GameObject level2btn;
    public GameObject objectiveExitbtn;

    public GameObject Load_Screen;

    bool IsSFXAvailable = false;
    GameObject SFX;

    /// <summary>
    /// Slot keys passed to the reward-granted prefs: 1 to 3 for the first to third milestone.
    /// </summary>
    int i_firstReward = 1;
    int i_secondReward = 2;
    int i_thirdReward = 3;
    public Text[] gold;
    public Text[] money;

    private void OnEnable()
    {
        // The lookup runs while SFX is still null; IsSFXAvailable then lets playButton use the
        // shared click sound.
        if (SFX == null)
        {
            SFX = GameObject.Find("ButtonSFX");
            IsSFXAvailable = true;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Sets the time scale to 1 so time-scaled updates on this screen run at normal speed.
        Time.timeScale = 1;
        // Read before LevelStatus runs, because LevelStatus offsets it by the completed count.
        TempPlace = levelPanal.anchoredPosition.x;
        FillImage.value = 0;
        PlayerPrefManager.SetEpisodLength(episods.Length);
        for (int i = 0; i < episods.Length; i++)
        {
            if (PlayerPrefManager.GetEpisod() == i)
            {
                // Three skulls per level, e.g. 5 levels give a bar with a maximum of 15.
                FillImage.maxValue = episods[i].levels.Length * 3;               
                episods[i].Episod.SetActive(true);
                PlayerPrefManager.SetCurrentEpLevelLength(i.ToString(), episods[i].levels.Length);
                // The skull bar and milestone rewards are set up on every visit; the objective panel
                // opens only while some level of the episode is still uncompleted.
                int SkullCounter = PlayerPrefManager.GetSkullCounting(i.ToString());
                SetRewardImages(i);
                // Adds one per earned skull, and the Slider clamps the value at maxValue. The
                // count text is written only when at least one skull exists; otherwise it keeps
                // its scene value.
                for (int j = 0; j < SkullCounter; j++)
                {
                    FillImage.value++;
                    SkullCount.text = FillImage.value.ToString();
                }
                int _firstGranted = PlayerPrefManager.GetRewardSkull(i.ToString(), i_firstReward.ToString());
                int _secondGranted = PlayerPrefManager.GetRewardSkull(i.ToString(), i_secondReward.ToString());
                int _thirdGranted = PlayerPrefManager.GetRewardSkull(i.ToString(), i_thirdReward.ToString());
                
                // For n levels the thresholds are 2n+2, 2n+1 and 2n skulls for the first, second
                // and third slot, so n = 5 gives 12, 11 and 10. The chain checks the first slot
                // first, so at most one slot is granted per Start. The granted flag is saved
                // before SetBoldRewardImages adds the currency, so that slot is skipped on later
                // visits.
                if (SkullCounter >= episods[i].levels.Length * 3 - (episods[i].levels.Length - 2) && _firstGranted == 0)
                {
                    PlayerPrefManager.SetRewardSkull(1, i.ToString(), i_firstReward.ToString());
                    SetBoldRewardImages(i, episods[i].levels.Length * 3 - (episods[i].levels.Length - 2));
                }
                else if (SkullCounter >= episods[i].levels.Length * 3 - (episods[i].levels.Length - 1) && _secondGranted == 0)
                {
                    PlayerPrefManager.SetRewardSkull(1, i.ToString(), i_secondReward.ToString());
                    SetBoldRewardImages(i, episods[i].levels.Length * 3 - (episods[i].levels.Length - 1));
                }
                else if (SkullCounter >= episods[i].levels.Length * 3 - episods[i].levels.Length && _thirdGranted == 0)
                {
                    PlayerPrefManager.SetRewardSkull(1, i.ToString(), i_thirdReward.ToString());
                    SetBoldRewardImages(i, episods[i].levels.Length * 3 - (episods[i].levels.Length - 0));
                }
                // Compares the completed count with the episode level count stored just above.
                // While it is smaller, the objective panel opens for the saved current level.
                if (PlayerPrefManager.GetCompletedLevel() < PlayerPrefManager.GetCurrentEpLevelLength(i.ToString()))
                {
                    int CurrentLevel = PlayerPrefManager.GetCurrentLevel(i.ToString());
                    OnlevelClick(CurrentLevel);
                }
              
            }
            else
            {
                episods[i].Episod.SetActive(false);
                PlayerPrefManager.SetCurrentEpLevelLength(i.ToString(), episods[i].levels.Length);
            }
        }
        LevelStatus();
        CheckStar();
        setPriceAndGold();
        GooglePlayerServices.IncrimentalAchivement("YOUR_FIRST_STEP_ACHIEVEMENT_ID", 1);
    }

    /// <summary>
    /// Resets each slot to its grey gold or money sprite according to its reward type;
    /// SetBoldRewardImages may then colour one slot.
    /// </summary>
    private void SetRewardImages(int Ep)
    {
        if (episods[Ep].FirstReward == RewardType.Gold)
        {
            FirstReward.AchiverPoint.sprite = GoldGray;
        }
        else if (episods[Ep].FirstReward == RewardType.Money)
        {
            FirstReward.AchiverPoint.sprite = MoneyGray;
        }
        if (episods[Ep].SecondReward == RewardType.Gold)
        {
            SecondReward.AchiverPoint.sprite = GoldGray;
        }
        else if (episods[Ep].SecondReward == RewardType.Money)
        {
            SecondReward.AchiverPoint.sprite = MoneyGray;
        }
        if (episods[Ep].ThirdReward == RewardType.Gold)
        {
            ThirdReward.AchiverPoint.sprite = GoldGray;
        }
        else if (episods[Ep].ThirdReward == RewardType.Money)
        {
            ThirdReward.AchiverPoint.sprite = MoneyGray;
        }
    }

    /// <summary>
    /// Colors and checks the reward slot whose milestone threshold is boldImageCounter, once the
    /// saved skull count reaches it, and adds 1 gold or 500 money to the saved balance for it.
    /// Later slots also turn on the checks of earlier ones.
    /// </summary>
    void SetBoldRewardImages(int Ep, int boldImageCounter)
    {
        int _skull = PlayerPrefManager.GetSkullCounting(Ep.ToString());
        // With n = 4 the slots match at 10, 9 and 8. boldImageCounter equals only one of these
        // values, so only that slot's block can pay out.
        int n = episods[Ep].levels.Length;
        if (episods[Ep].FirstReward == RewardType.Gold)
        {
            if (_skull >= boldImageCounter && boldImageCounter == n * 3 - (n - 2))
            {
                FirstReward.AchiverPoint.sprite = GoldColor;
                FirstReward.Check.gameObject.SetActive(true);
                PlayerPrefManager.SetGold(PlayerPrefManager.GetGold() + 1);
            }

        }
        else if (episods[Ep].FirstReward == RewardType.Money)
        {
            if (_skull >= boldImageCounter && boldImageCounter == n * 3 - (n - 2))
            {
                FirstReward.AchiverPoint.sprite = MoneyColor;
                FirstReward.Check.gameObject.SetActive(true);
                PlayerPrefManager.SetMoney(PlayerPrefManager.GetMoney() + 500);
            }
        }

        if (episods[Ep].SecondReward == RewardType.Gold)
        {
            if (_skull >= boldImageCounter && boldImageCounter == n * 3 - (n - 1))
            {
                // Reaching the second slot also shows the first slot's check again.
                FirstReward.Check.gameObject.SetActive(true);
                SecondReward.AchiverPoint.sprite = GoldColor;
                SecondReward.Check.gameObject.SetActive(true);
                PlayerPrefManager.SetGold(PlayerPrefManager.GetGold() + 1);
            }
        }
        else if (episods[Ep].SecondReward == RewardType.Money)
        {
            if (_skull >= boldImageCounter && boldImageCounter == n * 3 - (n - 1))
            {
                FirstReward.Check.gameObject.SetActive(true);
                SecondReward.AchiverPoint.sprite = MoneyColor;
                SecondReward.Check.gameObject.SetActive(true);
                PlayerPrefManager.SetMoney(PlayerPrefManager.GetMoney() + 500);
            }
        }

        if (episods[Ep].ThirdReward == RewardType.Gold)
        {
            if (_skull >= boldImageCounter && boldImageCounter == n * 3 - n)
            {
                FirstReward.Check.gameObject.SetActive(true);
                SecondReward.Check.gameObject.SetActive(true);
                ThirdReward.AchiverPoint.sprite = GoldColor;
                ThirdReward.Check.gameObject.SetActive(true);
                PlayerPrefManager.SetGold(PlayerPrefManager.GetGold() + 1);
            }
        }
        else if (episods[Ep].ThirdReward == RewardType.Money)
        {
            if (_skull >= boldImageCounter && boldImageCounter == n * 3 - n)
            {
                FirstReward.Check.gameObject.SetActive(true);
                SecondReward.Check.gameObject.SetActive(true);
                ThirdReward.AchiverPoint.sprite = MoneyColor;
                ThirdReward.Check.gameObject.SetActive(true);
                PlayerPrefManager.SetMoney(PlayerPrefManager.GetMoney() + 500);
            }
        }
    }

    /// <summary>
    /// Saves 1 for the music setting and mutes all audio at once through the global listener
    /// volume.
    /// </summary>
    public void DisableSound()
    {
        playButton();
        PlayerPrefManager.SetBgMusic(1);
        AudioListener.volume = 0f;
    }
    /// <summary>
    /// Saves 0 for the music setting and restores the listener volume to full.
    /// </summary>
    public void EnableSound()
    {
        playButton();
        PlayerPrefManager.SetBgMusic(0);
        AudioListener.volume = 1f;
    }
    /// <summary>
    /// Acts only on the saved episode, and x indexes its levels with no range check. It saves x as
    /// the current level, shows the rank for that level and stores it, and stores the cash and gold
    /// rewards only when the episode enables them.
    /// </summary>
    public void OnlevelClick(int x)
    {
        for (int i = 0; i < episods.Length; i++)
        {
            if (PlayerPrefManager.GetEpisod() == i)
            {
                episods[i].levels[x].LevelButton.GetComponent<Animator>().SetTrigger("Play");
                PlayerPrefManager.SetCurrentLevel(x, i.ToString());
                // Every rank image is hidden first so that only the one matching this level stays
                // on.
                for (int j = 0; j < objectivePanal.rank.Length; j++)
                {
                    objectivePanal.rank[j].gameObject.SetActive(false);
                }
                objectivePanal.objectivepanal.SetActive(true);
                // Bronze, Sliver and Golden map to image 0, 1 and 2 and to saved rank 1, 2 and 3.
                if (episods[i].levels[x].rank == Rank.Bronze)
                {
                    objectivePanal.rank[0].gameObject.SetActive(true);
                    PlayerPrefManager.SetRank(1);
                }
                else if (episods[i].levels[x].rank == Rank.Sliver)
                {
                    objectivePanal.rank[1].gameObject.SetActive(true);
                    PlayerPrefManager.SetRank(2);
                }
                else if (episods[i].levels[x].rank == Rank.Golden)
                {
                    objectivePanal.rank[2].gameObject.SetActive(true);
                    PlayerPrefManager.SetRank(3);
                }
                if (episods[i].isCash)
                {
                    objectivePanal.cash.text = episods[i].levels[x].cash.ToString();
                    PlayerPrefManager.SetCurrentLevelMoney(episods[i].levels[x].cash);
                }
                if (episods[i].isGold)
                {
                    objectivePanal.Gold.text = episods[i].levels[x].Gold.ToString();
                    PlayerPrefManager.SetCurrentLevelGold(episods[i].levels[x].Gold);
                }
                // The panel transition and the typed mission text run only for episodes with
                // mission statements; an empty statement skips the typer.
                if (episods[i].isMissionStatment)
                {
                    TransitionIn.instence.TransitionInButton(objectivePanal.objectivepanal);
                    if (episods[i].levels[x].missionStatment.ToString() != "")
                    {
                        TextTyper.instence.UpdateText(episods[i].levels[x].missionStatment.ToString());
                    }
 
                }
            }
        }
    }

    /// <summary>
    /// Child 0 of each level button is its lock icon.
    /// </summary>
    void LevelStatus()
    {
        for (int i = 0; i < episods.Length; i++)
        {
            if (PlayerPrefManager.GetEpisod() == i)
            {
                int _completed = PlayerPrefManager.GetCompletedLevel();
                for (int j = 0; j < episods[i].levels.Length; j++)
                {
                    if (Locked == false)
                    {
                        episods[i].levels[j].LevelButton.interactable = true;
                        episods[i].levels[j].LevelButton.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        // Levels up to and including the completed count are open. With 2
                        // completed, levels 0, 1 and 2 can be played and the rest stay locked.
                        if (j <= _completed)
                        {
                            episods[i].levels[j].LevelButton.interactable = true;
                            episods[i].levels[j].LevelButton.transform.GetChild(0).gameObject.SetActive(false);
                        }
                        else
                        {
                            episods[i].levels[j].LevelButton.interactable = false;
                            episods[i].levels[j].LevelButton.transform.GetChild(0).gameObject.SetActive(true);
                        }
                    }
                }
                // Moves the panel left 290 per completed level; 3 completed moves a panel starting
                // at x = 0 to -870.
                for (int j = 0; j < _completed; j++)
                {
                    TempPlace -= 290; ;
                }
                levelPanal.anchoredPosition = new Vector2(TempPlace, 0);
            }
        }
    }

    /// <summary>
    /// Star images are children 1 to 3 of each level button. A saved value of 2 lights the first
    /// two and hides the third, and 3 lights all of them. Any other value leaves the stars as set
    /// in the scene. Only completed levels are checked.
    /// </summary>
    void CheckStar()
    {
        for (int i = 0; i < episods.Length; i++)
        {
            if (PlayerPrefManager.GetEpisod() == i)
            {
                for (int j = 0; j < PlayerPrefManager.GetCompletedLevel(); j++)
                {
                    if (PlayerPrefManager.GetLevelStar(i.ToString(), j.ToString()) == 2)
                    {
                        episods[i].levels[j].LevelButton.transform.GetChild(1).GetComponent<Image>().enabled = true;
                        episods[i].levels[j].LevelButton.transform.GetChild(2).GetComponent<Image>().enabled = true;
                        episods[i].levels[j].LevelButton.transform.GetChild(3).GetComponent<Image>().enabled = false;
                    }
                    else if (PlayerPrefManager.GetLevelStar(i.ToString(), j.ToString()) == 3)
                    {
                        episods[i].levels[j].LevelButton.transform.GetChild(1).GetComponent<Image>().enabled = true;
                        episods[i].levels[j].LevelButton.transform.GetChild(2).GetComponent<Image>().enabled = true;
                        episods[i].levels[j].LevelButton.transform.GetChild(3).GetComponent<Image>().enabled = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads the saved current level of the saved episode. The mission typer is stopped afterwards
    /// even when no episode matches.
    /// </summary>
    public void PlayLevel()
    {
        for (int i = 0; i < episods.Length; i++)
        {
            if (PlayerPrefManager.GetEpisod() == i)
            {
                int _levelNumber = PlayerPrefManager.GetCurrentLevel(i.ToString());
                MoveToGamePlayer(episods[i].levels[_levelNumber].LevelSceneName, _levelNumber);
                GameManager.Instance.SessionStatus = GameManager.eTypes.OpenWorld;
            }
        }
        TextTyper.instence.StopTyping();
    }
    /// <summary>
    /// Stores the level index on the game manager before the scene load starts.
    /// </summary>
    void MoveToGamePlayer(string SceneName, int LevelNumber)
    {

        GameManager.Instance.CurrentLevel = LevelNumber;
        GameManager.Instance.SessionStatus = GameManager.eTypes.OpenWorld;
        Load_Screen.SetActive(true);
        bl_SceneLoader.instence.LoadLevel(SceneName);
    }

    /// <summary>
    /// Shows the loading screen and an interstitial, then loads the main menu scene.
    /// </summary>
    public void BackBtn()
    {
        playButton();
        Load_Screen.SetActive(true);
        UnityAds.instance.ShowIntertitial();
        bl_SceneLoader.instence.LoadLevel("2 - MainMenu");
    }

    public void GameQuit()
    {
        Application.Quit();
    }
    public void PrivacyPolicyBtn()
    {
        playButton();
        Application.OpenURL("https://privacy.example/privacy-policy");
    }
    /// <summary>
    /// Plays the clicked button's animation and brings in the locked-level panel.
    /// </summary>
    public void LevelLockedPanal(GameObject Parent)
    {
        Parent.GetComponent<Animator>().SetTrigger("Play");
        TransitionIn.instence.TransitionInButton(Lockpanal);
        Lockpanal.SetActive(true);
    }

    void playButton()
    {
        if (IsSFXAvailable)
        {
            ButtonClick.Instance.PlayButtonSound();
        }
    }

    /// <summary>
    /// The same label refresh as on the gun screen, so money needs at least as many entries as
    /// gold.
    /// </summary>
    public void setPriceAndGold()
    {

        for (int i = 0; i < gold.Length; i++)
        {
            gold[i].text = PlayerPrefManager.GetGold().ToString();
            money[i].text = PlayerPrefManager.GetMoney().ToString();
        }


    }
}
