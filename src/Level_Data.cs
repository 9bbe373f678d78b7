/*
 * Serializable per-level settings: level and player objects, an objective count, gold and money
 * amounts, and an optional time limit.
 */
using UnityEngine;

[System.Serializable]
public class Level_Data
{

    public GameObject LevelObject;
    public GameObject Player;
    public int Objective;
    public int gold = 10;
    public int Money = 50;

    [Tooltip("Level Time will not be considered if this field is unchecked.")]
    public bool isTimeBased;
    public float LevelTime;
}
