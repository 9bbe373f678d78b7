/*
 * Wraps Unity's PlayerPrefs with one static getter and setter per saved value, and each pair reads
 * and writes the same key. A key that was never written reads back as 0 for ints, and as "0" for
 * the spin click string, whose getter passes that default. Other code updates a value by reading
 * it and writing it back. DamageManager adds HeadShotReward with GetEarnMoney then SetEarnMoney,
 * and CheckSound plays only while GetBgMusic is not 1.
 */
using UnityEngine;

/// <summary>
/// Saved game values. Values kept per episode, level, gun or reward join their parts with "_",
/// so episode "1" level "11" and episode "11" level "1" get different keys.
/// </summary>
public static class PlayerPrefManager
{
    public static int GetGold() { return PlayerPrefs.GetInt("Gold"); }
    public static void SetGold(int value) { PlayerPrefs.SetInt("Gold", value); }
    public static int GetMoney() { return PlayerPrefs.GetInt("Money"); }
    public static void SetMoney(int value) { PlayerPrefs.SetInt("Money", value); }
    public static int GetEarnMoney() { return PlayerPrefs.GetInt("EarnMoney"); }
    /// <summary>
    /// Only the running total is stored: each headshot kill adds its reward to the last saved
    /// value.
    /// </summary>
    public static void SetEarnMoney(int value) { PlayerPrefs.SetInt("EarnMoney", value); }

    public static int GetCurrentGun() { return PlayerPrefs.GetInt("CurrentGun"); }
    public static void SetCurrentGun(int value) { PlayerPrefs.SetInt("CurrentGun", value); }
    public static void SetGun(int value) { PlayerPrefs.SetInt("Gun", value); }
    /// <summary>
    /// The gun string goes after "GunsLock_", so gun "3" is saved under "GunsLock_3".
    /// </summary>
    public static int GetGunsLock(string gun) { return PlayerPrefs.GetInt("GunsLock_" + gun); }
    public static void SetGunsLock(int value, string gun) { PlayerPrefs.SetInt("GunsLock_" + gun, value); }

    // DailyBouns reads this key straight from PlayerPrefs.
    public static void SetLastBonusClick(string value) { PlayerPrefs.SetString("LastBonusClick", value); }
    /// <summary>
    /// Returns "0" rather than an empty string when no spin click has been saved.
    /// </summary>
    public static string GetLastSpinClick() { return PlayerPrefs.GetString("LastSpinClick", "0"); }
    public static void SetLastSpinClick(string value) { PlayerPrefs.SetString("LastSpinClick", value); }
    public static int GetSpin() { return PlayerPrefs.GetInt("Spin"); }
    public static void SetSpin(int value) { PlayerPrefs.SetInt("Spin", value); }

    /// <summary>
    /// 1 means sound off and 0 sound on.
    /// </summary>
    public static int GetBgMusic() { return PlayerPrefs.GetInt("BgMusic"); }
    /// <summary>
    /// CheckSound treats every value other than 1 as sound on, so only 1 silences it.
    /// </summary>
    public static void SetBgMusic(int value) { PlayerPrefs.SetInt("BgMusic", value); }

    public static int GetEpisod() { return PlayerPrefs.GetInt("Episod"); }
    public static int GetEpisodLength() { return PlayerPrefs.GetInt("EpisodLength"); }
    public static void SetEpisodLength(int value) { PlayerPrefs.SetInt("EpisodLength", value); }
    /// <summary>
    /// Each episode string has its own level count, for example "EpLevelLength_2" for episode "2".
    /// </summary>
    public static int GetCurrentEpLevelLength(string ep) { return PlayerPrefs.GetInt("EpLevelLength_" + ep); }
    public static void SetCurrentEpLevelLength(string ep, int value) { PlayerPrefs.SetInt("EpLevelLength_" + ep, value); }
    public static int GetCurrentLevel(string ep) { return PlayerPrefs.GetInt("CurrentLevel_" + ep); }
    /// <summary>
    /// This setter and the per-episode setters below take the value first and the episode after,
    /// the reverse of SetCurrentEpLevelLength.
    /// </summary>
    public static void SetCurrentLevel(int value, string ep) { PlayerPrefs.SetInt("CurrentLevel_" + ep, value); }
    public static int GetCompletedLevel() { return PlayerPrefs.GetInt("CompletedLevel"); }
    public static void SetCompletedLevel(int value) { PlayerPrefs.SetInt("CompletedLevel", value); }

    /// <summary>
    /// Episode "2" and level "5" give the key "LevelStar_2_5".
    /// </summary>
    public static int GetLevelStar(string ep, string level) { return PlayerPrefs.GetInt("LevelStar_" + ep + "_" + level); }
    public static void SetLevelStar(int value, string ep, string level) { PlayerPrefs.SetInt("LevelStar_" + ep + "_" + level, value); }
    public static int GetSkullCounting(string ep) { return PlayerPrefs.GetInt("SkullCounting_" + ep); }
    public static void SetSkullCounting(int value, string ep) { PlayerPrefs.SetInt("SkullCounting_" + ep, value); }
    /// <summary>
    /// Episode "1" and reward "3" give the key "RewardSkull_1_3".
    /// </summary>
    public static int GetRewardSkull(string ep, string reward) { return PlayerPrefs.GetInt("RewardSkull_" + ep + "_" + reward); }
    public static void SetRewardSkull(int value, string ep, string reward) { PlayerPrefs.SetInt("RewardSkull_" + ep + "_" + reward, value); }

    public static int GetRank() { return PlayerPrefs.GetInt("Rank"); }
    public static void SetRank(int value) { PlayerPrefs.SetInt("Rank", value); }
    public static int GetCurrentLevelMoney() { return PlayerPrefs.GetInt("CurrentLevelMoney"); }
    public static void SetCurrentLevelMoney(int value) { PlayerPrefs.SetInt("CurrentLevelMoney", value); }
    public static int GetCurrentLevelGold() { return PlayerPrefs.GetInt("CurrentLevelGold"); }
    public static void SetCurrentLevelGold(int value) { PlayerPrefs.SetInt("CurrentLevelGold", value); }
}
