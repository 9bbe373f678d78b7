using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The mission's sound sources.
/// </summary>
[Serializable]
public class SFX_Objects
{
    public AudioSource Background_SFX;
    public AudioSource LevelCompleteSFX;
    public AudioSource LevelFailedSFX;
    public AudioSource HeadShootSFX;
    public AudioSource ImpactSFX;
    public AudioSource CoundDownSFX;
}

/// <summary>
/// The mission's result and pause panels, input panels, timer and loading screen.
/// </summary>
[Serializable]
public class Game_Dialogues
{
    public GameObject LevelPausePanal;
    public GameObject LevelCompleteFirst;
    public GameObject LevelCompleteSecond;
    public GameObject LevelCompleteButton;
    public GameObject LevelFailedFirst;
    public GameObject LevelFailedSecond;
    public GameObject LevelFailedButton;
    public GameObject[] InputPanal;
    public Text Timer_txt;
    public GameObject RankParticleEffetcParrent;
    public GameObject LevelCompleteFX;
    public GameObject LoadingScreen;
}
