using UnityEngine;
using UnityEngine.SceneManagement;

public class TaptoPlayScript : MonoBehaviour
{
    /// <summary>
    /// Must match a scene name the loader can find.
    /// </summary>
    public string NextLevelName = "2 - MainMenu";
    public GameObject loading;

    public GameObject privacyPanl;

    void Start()
    {
        // DailyBouns in the menu reads "LastBonusClick" as a number, so a first run seeds it.
        if (!PlayerPrefs.HasKey("LastBonusClick"))
        {
            PlayerPrefManager.SetLastBonusClick("0");
        }
        // Runs at startup, so the menu loads without waiting for a tap.
        LoadMenuScene();
    }

    public void PrivacyPolicyBtn()
    {
        Application.OpenURL("https://studio.example/privacy-policy");
    }

    public void LoadMenuScene()
    {
        loading.SetActive(true);
        bl_SceneLoader.instence.LoadLevel(NextLevelName);
    }

    private void ResetPref()
    {
        PlayerPrefs.DeleteAll(); 
    }
}
