/*
 * Serializable data types filled in the inspector for the level map. Each episode holds its
 * levels, three milestone reward kinds and switches for which objective fields apply. Each level
 * holds its scene name, rank, cash and gold rewards, and mission texts. The objective panel groups
 * the UI widgets that LevelSelect fills in.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[Serializable]
public class Level
{
    //this class is for each level
    public Button LevelButton;
    public string LevelSceneName;
    public FuelDeduct fuelDeduct;
    public Rank rank;
    public int cash;
    public int Gold;
    [TextArea(2, 5)]
    public string missionHeadline;
    [TextArea(2, 5)]
    public string missionStatment;
}

[Serializable]
public class ObjectivePanal
{
    public GameObject objectivepanal;
    public Image[] rank;
    public Text cash;
    public Text Gold;
    public Text missionStatment;
}

[Serializable]
public class Episods
{
    public string Name;
    public bool isGold;
    public bool isCash;
    public bool isMissionStatment;
    public GameObject Episod;
    public int TotalLevel;
    public RewardType FirstReward;
    public RewardType SecondReward;
    public RewardType ThirdReward;
    public Level[] levels;
}

/// <summary>
/// Decides, for each milestone slot, whether LevelSelect shows gold or money sprites and adds 1
/// gold or 500 money.
/// </summary>
public enum RewardType
{
    Gold,
    Money
}

/// <summary>
/// OnlevelClick maps Bronze, Sliver and Golden to rank images 0 to 2 and saved ranks 1 to 3.
/// </summary>
public enum Rank
{
    Bronze,
    Sliver,
    Golden
}

public enum FuelDeduct
{
}
