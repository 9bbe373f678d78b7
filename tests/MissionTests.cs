/*
 * Covers the level select screen and full missions, from unlock state, skull rewards and
 * objectives to winning, losing and the payouts that are saved. Progress is seeded through
 * PlayerPrefManager before a scene loads, then the tests drive it with load, wait, click, shoot
 * and enter commands and read what is printed and what is saved. FromMenu starts a given level the
 * way a player would from the menu; loading scene 8 directly starts gameplay without that route.
 * Payout checks add the mission's earnings to the amounts seeded beforehand, so a test only has to
 * set gold and money to expose a wrong total.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectTests : MissionHarness
{
    [Fact]
    public void LevelSelectShowsProgressAndStartsTheChosenLevel()
    {
        // Two completed levels unlock levels 1 to 3 and leave level 4 locked.
        PlayerPrefManager.SetCompletedLevel(2);
        PlayerPrefManager.SetLevelStar(3, "0", "0");
        PlayerPrefManager.SetLevelStar(2, "0", "1");
        // Nine skulls light the second milestone, which pays 500 money as the screen loads.
        PlayerPrefManager.SetSkullCounting(9, "0");
        Do("load 3 - LevelSelect", "wait 0.1");
        Assert.Contains("[tap]", Line("Level3"));
        Assert.Null(Line("Level3Lock"));
        Assert.Contains("[locked]", Line("Level4"));
        // The level panel sits at x = -580 on load; the rank starts at 1 and changes to the chosen
        // level's number.
        Assert.Equal("LevelPanel pos=(-580, 0, 0)", Line("LevelPanel"));
        Assert.Equal("Level1Star3 image=Star", Line("Level1Star3"));
        Assert.Equal("Level2Star2 image=Star", Line("Level2Star2"));
        Assert.EndsWith("(hidden)", Line("Level2Star3"));
        Assert.Equal("SkullCount \"9\"", Line("SkullCount"));
        Assert.Equal("Reward2 image=MoneyColor", Line("Reward2"));
        Assert.Equal(500, PlayerPrefManager.GetMoney());
        Assert.Equal("ObjectiveCash \"100\"", Line("ObjectiveCash"));
        Assert.NotNull(Line("RankBronze"));
        Assert.Equal(1, PlayerPrefManager.GetRank());

        Do("click Level3", "wait 3");
        Assert.Equal(3, PlayerPrefManager.GetRank());
        // Choosing level 3 sets its cash objective of 300, where the first level's objective shows
        // 100.
        Assert.Equal(300, PlayerPrefManager.GetCurrentLevelMoney());
        Assert.Equal("ObjectiveStatement \"Clear the street of raiders.\"", Line("ObjectiveStatement"));
        Assert.Contains("can't be tapped", Do("click Level4"));
        Do("click Level4Lock");
        Assert.NotNull(Line("LockPanel"));
        Do("click SoundOff");
        // Muting saves 1 as the music pref and sets the global listener volume to 0, and unmuting
        // sets the volume back to 1.
        Assert.Equal(1, PlayerPrefManager.GetBgMusic());
        Assert.Equal(0f, AudioListener.volume);
        Do("click SoundOn");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Contains("would quit", Do("click QuitButton"));
        Do("click PlayLevelButton", "wait 1");
        // Playing from level select marks the session as open world, while the level select
        // objects remain present.
        Assert.Equal(GameManager.eTypes.OpenWorld, GameManager.Instance.SessionStatus);
        Assert.NotNull(Line("Level3"));

        // Resetting the bonus claim first means the return to the main menu shows a claimable
        // bonus.
        PlayerPrefs.SetString("LastBonusClick", "0");
        Assert.Contains("-- scene 2 - MainMenu", Do("load 3 - LevelSelect", "click BackButton", "wait 1"));
    }

    [Fact]
    public void EachSkullMilestoneIsGrantedOnceAtItsThreshold()
    {
        // Seven skulls are below every milestone, so nothing is granted.
        PlayerPrefManager.SetSkullCounting(7, "0");
        Do("load 3 - LevelSelect", "wait 0.1");
        Assert.Equal(0, PlayerPrefManager.GetGold() + PlayerPrefManager.GetMoney());
        // Reaching eight lights the third reward in gold colour and pays 1 gold, while the first
        // reward stays grey.
        PlayerPrefManager.SetSkullCounting(8, "0");
        Do("load 3 - LevelSelect", "wait 0.1");
        Assert.Equal("Reward3 image=GoldColor", Line("Reward3"));
        Assert.Equal("Reward1 image=GoldGray", Line("Reward1"));
        Assert.Equal(1, PlayerPrefManager.GetGold());
        Assert.Equal(0, PlayerPrefManager.GetMoney());
        // Loading a third time must not pay the same milestone again.
        Do("load 3 - LevelSelect", "wait 0.1");
        Assert.Equal(1, PlayerPrefManager.GetGold());
        Assert.Equal(0, PlayerPrefManager.GetMoney());
    }

    [Fact]
    public void SkullBarAndMilestonesStillShowAfterTheLastLevel()
    {
        // With all four levels done, the skull bar still shows 9 of 12 and the 500 money is
        // granted, but no objective panel is shown.
        PlayerPrefManager.SetCompletedLevel(4);
        PlayerPrefManager.SetSkullCounting(9, "0");
        Do("load 3 - LevelSelect", "wait 0.1");
        Assert.Equal("SkullCount \"9\"", Line("SkullCount"));
        Assert.Equal("SkullBar slider=9/12", Line("SkullBar"));
        Assert.Equal("Reward2 image=MoneyColor", Line("Reward2"));
        Assert.Equal(500, PlayerPrefManager.GetMoney());
        Assert.Equal(0, PlayerPrefManager.GetGold());
        Assert.Null(Line("ObjectivePanel"));
    }
}

public class MissionTests : MissionHarness
{
    [Fact]
    public void DirectStartIsWonByShootingItsTargets()
    {
        PlayerPrefManager.SetGold(5);
        PlayerPrefManager.SetMoney(40);
        Do("load 8 - GamePlay", "wait 0.1");
        Assert.Equal("Gold \"5\"", Line("Gold"));
        Assert.Equal("Money \"40\"", Line("Money"));
        Assert.NotNull(Line("Player1Gun2"));
        Do("wait 1");
        // The limit is 20 s, so one second in, the timer shows 00:19.
        Assert.Equal("Timer \"00:19\"", Line("Timer"));

        // The zoom slider at 3 narrows the camera to 30° field of view, and leaving zoom puts it
        // back at 60° and hides the scope.
        Do("click ZoomButton", "slide ZoomSlider 3");
        Assert.Contains("fov=30", Line("Player1Cam"));
        Do("click ZoomButton");
        Assert.Null(Line("Scope"));
        Assert.Contains("fov=60", Line("Player1Cam"));

        // Pausing shows an interstitial and stops the clock: two seconds later the timer still
        // reads 00:19.
        Assert.Contains("interstitial", Do("click PauseButton", "wait 2"));
        Assert.Equal("Timer \"00:19\"", Line("Timer"));
        Do("click ResumeButton");
        Assert.Equal(1f, Time.timeScale);

        // Two headshots win the mission. The headshot marker stays up through 0.7 s and the first
        // result panel opens about 1.2 s after the last shot.
        Do("shoot Gangster1Head 100", "wait 1");
        Assert.NotNull(Line("HeadShotImage"));
        Do("shoot Gangster2Head 100", "wait 0.7");
        Assert.NotNull(Line("HeadShotImage"));
        Do("wait 0.5");
        Assert.NotNull(Line("CompleteFirst"));
        Assert.False(LevelManager._instance.ScopImage.gameObject.activeSelf);
        Do("wait 2");
        Assert.NotNull(Line("CompleteSecond"));
        Assert.Equal("EarnedMoney \"90\"", Line("EarnedMoney"));
        Assert.Equal("EarnedGold \"10\"", Line("EarnedGold"));
        // Payouts add to the seeded amounts: 40 + 90 = 130 money and 5 + 10 = 15 gold.
        Assert.Equal(130, PlayerPrefManager.GetMoney());
        Assert.Equal(15, PlayerPrefManager.GetGold());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FirstClearFromTheMenuSavesProgressOnce()
    {
        // The saved gun index is zero-based, so index 2 shows as the player's Gun3.
        PlayerPrefManager.SetCurrentGun(2);
        FromMenu(0);
        Assert.NotNull(Line("Player1Gun3"));
        Do("wait 0.6");
        Assert.Equal("Timer \"00:19\"", Line("Timer"));
        Do("click InstructionButton");
        // Opening the instructions freezes time until they are closed.
        Assert.Equal(0f, Time.timeScale);
        Do("click InstructionClose", "shoot Gangster1Body 100", "shoot Gangster2Body 100", "wait 3.1");
        // Clearing the first level by body shots saves 3 stars, 3 skulls, one completed level, 100
        // money earned and 1 gold.
        Assert.Equal(3, PlayerPrefManager.GetLevelStar("0", "0"));
        Assert.Equal(3, PlayerPrefManager.GetSkullCounting("0"));
        Assert.Equal(1, PlayerPrefManager.GetCompletedLevel());
        Assert.Equal("EarnedMoney \"100\"", Line("EarnedMoney"));
        Assert.Equal(1, PlayerPrefManager.GetGold());

        Do("click NextButton", "wait 1");
        Assert.Equal("ObjectiveCash \"200\"", Line("ObjectiveCash"));
        Assert.Contains("[tap]", Line("Level2"));

        // Replaying the cleared level must leave the completed count and skull total as they were.
        Do("click Level1", "click PlayLevelButton", "wait 1", "shoot Gangster1Body 100", "shoot Gangster2Body 100", "wait 3.1");
        Assert.Equal(1, PlayerPrefManager.GetCompletedLevel());
        Assert.Equal(3, PlayerPrefManager.GetSkullCounting("0"));
        Assert.Contains("-- scene 2 - MainMenu", Do("click CompleteMenuButton", "wait 1"));
    }

    [Fact]
    public void TimeOutLosesAndPaysOnlyMoneyEarned()
    {
        FromMenu(0);
        Do("shoot Gangster1Head 100", "wait 5.1");
        // With 15 s left, the timer turns red and the countdown sound starts.
        Assert.Equal("Timer \"00:15\" RGBA(1, 0, 0, 1)", Line("Timer"));
        Assert.NotNull(Line("CountDownSFX (sound playing)"));
        Do("wait 15.1");
        Assert.Equal("Loose", GameManager.Instance.GameStatus);
        Assert.Equal("Timer \"00:00\" RGBA(1, 0, 0, 1)", Line("Timer"));
        Do("wait 1.1");
        Assert.NotNull(Line("FailedFirst"));
        Do("wait 2");
        Assert.NotNull(Line("FailedSecond"));
        // After losing on time, the one kill still pays its 20 money, but no gold is given.
        Assert.Equal(20, Get<MissionComplete>("ResultFX").EarnMoney);
        Assert.Equal(20, PlayerPrefManager.GetMoney());
        Assert.Equal(0, PlayerPrefManager.GetGold());
        Assert.Contains("-- scene 3 - LevelSelect", Do("click RetryButton", "wait 1"));
    }

    [Fact]
    public void LevelWithoutTimeShowsNoCountdown()
    {
        FromMenu(1);
        Do("wait 3");
        // Level 1 has no time limit, so the timer text stays empty.
        Assert.Equal("Timer \"\"", Line("Timer"));
    }

    [Fact]
    public void SetLossIsNotOverturnedAndOnlyHostileTagsFail()
    {
        // Only hostile tags entering the fail zone end the mission; a bystander leaves the status
        // unset.
        Do("load 8 - GamePlay", "wait 0.1", "enter FailZone Bystander", "wait 0.1");
        Assert.Null(GameManager.Instance.GameStatus);
        // After a car triggers the loss, killing both targets must not turn it into a win.
        Do("enter FailZone RunningCar", "shoot Gangster1Body 100", "shoot Gangster2Body 100", "wait 1.1");
        Assert.Equal("Loose", GameManager.Instance.GameStatus);
        Assert.NotNull(Line("FailedFirst"));
        Assert.Contains("-- scene 2 - MainMenu", Do("wait 2", "click FailedMenuButton", "wait 1"));
    }
}
