/*
 * Drives the splash screen and main menu through the harness's text commands and checks the
 * screens, saved prefs and wheel prizes that result. Do runs scripted steps such as load, wait and
 * click and returns what they print, while Line fetches one object's printed state or null when it
 * is not shown. StartGame and Spin bring the menu to a known point before the checks. Several
 * tests read or write PlayerPrefs, so each one sets the keys it depends on instead of relying on
 * an earlier test.
 */
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class MenuTests : Harness
{
    /// <summary>
    /// Loads the splash and waits one second, which is enough for it to hand over to the main menu
    /// scene.
    /// </summary>
    void StartGame()
    {
        Do("load 1 - Splash", "wait 1");
    }

    [Fact]
    public void SplashShowsLoadingAndOpensTheMenu()
    {
        Do("load 1 - Splash");
        // The privacy button is checked before the splash moves on, while it is still on screen.
        Assert.Contains("privacy-policy", Do("click PrivacyButton"));
        Do("wait 0.1");
        Assert.NotNull(Line("Loading"));
        Assert.Contains("-- scene 2 - MainMenu", Do("wait 1"));
        // Reaching the menu for the first time stores "0" as the last bonus click, so the bonus
        // starts out claimable.
        Assert.Equal("0", PlayerPrefs.GetString("LastBonusClick"));
        Assert.NotNull(Line("PlayServices"));
        Do("click PlayButton", "wait 1", "click BackButton", "wait 1");
        Assert.Equal("2 - MainMenu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        // Going to the play screen and back must not leave a second daily reward object behind.
        Assert.Single(UnityEngine.Object.FindObjectsOfType<DailyRewad>());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void DailyBonusIsClaimedThenCountsDown()
    {
        StartGame();
        Assert.EndsWith("[tap]", Line("BonusButton"));
        Assert.NotNull(Line("BonusDot"));
        Do("click BonusButton", "wait 0.1");
        Assert.EndsWith("[locked]", Line("BonusButton"));
        Assert.Null(Line("BonusDot"));
        Assert.NotNull(Line("BonusPanel"));
        Assert.Contains("can't be tapped", Do("click BonusButton"));
        string first = Line("BonusTimer");
        // The bonus wait is 100 seconds, so straight after the claim the timer reads 1m 40s, or 1m
        // 39s if a second has already passed.
        Assert.Matches("\"0h 01m (40|39)s \"", first);
        // A real sleep is used because the countdown follows the wall clock, not the game's wait
        // command.
        Thread.Sleep(1100);
        Do("wait 0.1");
        Assert.NotEqual(first, Line("BonusTimer"));
        Do("click BonusClaimButton");
        Assert.Null(Line("BonusPanel"));

        // Backdating the last claim by 101 seconds, one more than the 100-second wait, must make
        // the button tappable again after a reload.
        PlayerPrefs.SetString("LastBonusClick", DateTime.Now.AddSeconds(-101).Ticks.ToString());
        Do("load 2 - MainMenu", "wait 0.1");
        Assert.EndsWith("[tap]", Line("BonusButton"));
    }

    [Fact]
    public void BonusTimerSplitsHoursMinutesAndSeconds()
    {
        StartGame();
        // 3725200 ms is 3725.2 s, which is 1 h (3600), 2 min (120) and 5 s, with the fraction
        // dropped.
        GameObject.Find("DailyBonus").GetComponent<DailyBouns>().msToWait = 3725200;
        Do("click BonusButton", "wait 0.1");
        Assert.Contains("\"1h 02m 05s \"", Line("BonusTimer"));
    }

    /// <summary>
    /// Resets the spin cooldown, spins and returns the single prize panel that appears; Single
    /// fails if none or more than one is shown.
    /// </summary>
    string Spin()
    {
        PlayerPrefs.SetString("LastSpinClick", "0");
        Do("load 2 - MainMenu", "click SpinButton", "wait 4.9");
        // At 4.9 s the wheel is still turning, and by 6.6 s the prize must be showing.
        Assert.Null(Line("PrizePanel"));
        Do("wait 1.7");
        string shown = Do("show");
        return new[] { "Gold1Panel", "MoneyPanel", "Gold2Panel" }.Single(p => shown.Contains(p));
    }

    [Fact]
    public void DailySpinGivesItsPrizesInOrder()
    {
        StartGame();
        Do("click SpinButton", "wait 0.1");
        Assert.EndsWith("[locked]", Line("SpinButton"));
        // The cooldown is 40 minutes; the Replace allows for a reading that rounds to "39 m 60".
        Assert.Contains("\"0 h 40 m 00 s \"", Line("SpinTimer").Replace("39 m 60", "40 m 00"));
        Do("wait 5");
        Assert.Contains("pos=(-6574, 17, 0)", Line("WheelStrip"));
        Do("wait 1.5", "click Gold1Claim");
        // Prizes run Gold1 (+1 gold), then Money (750), then Gold2 (+2, taking gold from 1 to 3).
        Assert.Equal(1, PlayerPrefManager.GetGold());
        Assert.Null(Line("PrizePanel"));
        Assert.Equal("MoneyPanel", Spin());
        Do("click MoneyClaim");
        Assert.Equal(750, PlayerPrefManager.GetMoney());
        Assert.Equal("Gold2Panel", Spin());
        Do("click Gold2Claim");
        Assert.Equal(3, PlayerPrefManager.GetGold());
    }

    [Fact]
    public void SpinOrderWrapsAfterThree()
    {
        // With the counter at 3 the next spin wraps back to the first prize and leaves the counter
        // at 1.
        PlayerPrefManager.SetSpin(3);
        Assert.Equal("Gold1Panel", Spin());
        Assert.Equal(1, PlayerPrefManager.GetSpin());
    }

    [Fact]
    public void ExitDialogOpensTheUrlOfTheImageShown()
    {
        StartGame();
        // Repeats the check over eight openings so that each image shown maps to a link containing
        // its own lowercased name.
        for (int i = 0; i < 8; i++)
        {
            Do("click ExitButton");
            string image = Line("AdImage").Replace("AdImage image=Promo", "").ToLower();
            Assert.Contains("games.example/" + image, Do("click AdButton"));
            Do("click ExitNo");
        }
    }

    [Fact]
    public void MenuArtMovesAndLoops()
    {
        StartGame();
        Do("wait 0.3");
        string logo = Line("Logo");
        Do("wait 3");
        // After 3.3 s the glow is back at rest scale with its tween removed, while the logo is
        // still being tweened.
        Assert.Equal("PlayGlow scale=(1.3, 1.3, 1.3)", Line("PlayGlow"));
        Assert.Null(GameObject.Find("PlayGlow").GetComponent<iTween>());
        Assert.Contains("scale=(1.5, 1.5, 1.5)", Line("MenuGun"));
        Do("wait 0.2");
        Assert.NotEqual(logo, Line("Logo"));
        Assert.NotNull(GameObject.Find("Logo").GetComponent<iTween>());
        Assert.Equal("PlayGlow scale=(1.3, 1.3, 1.3)", Line("PlayGlow"));
    }

    [Fact]
    public void AchievementCallsRunOffline()
    {
        StartGame();
        string said = Do("click AchievementsButton", "click LeaderboardButton");
        // These calls must finish without logging errors even with no sign-in.
        GooglePlayerServices.UnlockAchivement("first");
        GooglePlayerServices.IncrimentalAchivement("steps", 2);
        GooglePlayerServices.AddScoreToLeaderBoard("board", 10);
        // The clicks print nothing beyond their own echoed commands.
        Assert.Equal("> click AchievementsButton\n> click LeaderboardButton", said);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PrefsKeepEpisodesAndLevelsApart()
    {
        // Keys ("1","11") and ("11","1") must stay apart, as would a plain join of episode and
        // level.
        PlayerPrefManager.SetLevelStar(3, "1", "11");
        PlayerPrefManager.SetLevelStar(2, "11", "1");
        PlayerPrefManager.SetCurrentLevel(4, "0");
        PlayerPrefManager.SetCurrentLevel(1, "1");
        Assert.Equal(3, PlayerPrefManager.GetLevelStar("1", "11"));
        Assert.Equal(4, PlayerPrefManager.GetCurrentLevel("0"));
        Assert.Equal(1, PlayerPrefManager.GetCurrentLevel("1"));
    }
}
