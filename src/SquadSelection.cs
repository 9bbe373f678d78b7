/*
 * Drives a companion selection screen: LeftFun and RightFun step a wrapping index through the
 * companions, refresh the lock, price and spec panels, and rotate a carousel object to that
 * companion's angle, after which ScaleCompaniaon enlarges the chosen one and re-enables the
 * arrows. Ownership is stored in PlayerPrefs as "Companion" plus a 1-based number; BuyButton pays
 * for it with gold, and SelectVehicle moves on to the next scene only once it is owned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SquadSelection : MonoBehaviour
{
    public GameObject Loading;

    public GameObject[] buses;
    public GameObject[] specs;
    public int[] prices;

    public GameObject lockImage;
    public GameObject buyButton;
    public Text totalEarning;
    public Text price;

    /// <summary>
    /// 1-based companion number (activeObjectIdx + 1) used to build PlayerPrefs keys and to index
    /// prices and specs; being static, it is shared by all instances and outlives this component.
    /// </summary>
    public static int companionNo = 1;

    public int activeObjectIdx = 0;
    public Vector3 cameraOffset;

    public GameObject leftButton, RightButton;
    public GameObject cylender;

    public GameObject[] InsideCompanion;

    public Text gold;
    public Text money;
    public Text totalphone;

    public GameObject NoInterComPanal;

    public GameObject companions;

    public GameObject leftBtn;
    public GameObject rightBtn;

    public GameObject tutorialWindow;

    public GameObject hireBtn;

    /// <summary>
    /// Runs as the carousel rotation's oncomplete callback: every companion is scaled to 1.1, the
    /// arrows come back, and the active one is then scaled to 1.2 over 0.2 seconds.
    /// </summary>
    void ScaleCompaniaon()
    {
        for (int i = 0; i < InsideCompanion.Length; i++)
        {
            iTween.ScaleTo(InsideCompanion[i], iTween.Hash("x", 1.1f, "y", 1.1f, "z", 1.1f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
        }
        leftBtn.SetActive(true);
        rightBtn.SetActive(true);

        iTween.ScaleTo(InsideCompanion[activeObjectIdx], iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1.2f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
    }

    public void DisableSound()
    {
        // AudioListener.volume is global, so this mutes all game audio until EnableSound restores
        // it to 1.
        AudioListener.volume = 0;
    }

    public void EnableSound()
    {
        AudioListener.volume = 1;
    }

    private void OnEnable()
    {
        gold.text = PlayerPrefManager.GetGold().ToString();
        money.text = PlayerPrefManager.GetMoney().ToString();

        // The static companionNo may hold an earlier value, so it is rebuilt from the current
        // index before SetLock reads it.
        companionNo = activeObjectIdx + 1;
        SetLock();
    }

    private void SetLock()
    {
        // GetInt returns 0 for a missing key, so companions never bought take the second branch;
        // any value other than 0 or 1 leaves the lock UI unchanged.
        if (PlayerPrefs.GetInt("Companion" + companionNo) == 1)
        {
            lockImage.SetActive(false);
            buyButton.SetActive(false);
            price.text = "Owned";
        }
        else if (PlayerPrefs.GetInt("Companion" + companionNo) == 0)
        {
            price.text = string.Empty + prices[companionNo - 1].ToString();
            lockImage.SetActive(true);
            buyButton.SetActive(true);
        }

        totalEarning.text = string.Empty + PlayerPrefManager.GetGold().ToString();
    }

    private void SetSpecsAndGUn()
    {
        for (int i = 0; i < buses.Length; i++)
        {
            // The loop runs to buses.Length, so specs needs at least that many entries.
            specs[i].SetActive(false);
        }

        specs[companionNo - 1].SetActive(true);
    }

    public void BackButton()
    {
        Loading.SetActive(true);
        // The loading panel is shown before the ad and the scene load are started.
        UnityAds.instance.ShowIntertitial();
        bl_SceneLoader.instence.LoadLevel("2 - MainMenu");
    }

    /// <summary>
    /// Companions are bought with gold, the total this screen shows.
    /// </summary>
    public void BuyButton()
    {
        // Example: 300 gold and a 250 price leave 50 gold, save the key as 1, and SetLock then
        // shows "Owned".
        if (PlayerPrefManager.GetGold() >= prices[companionNo - 1])
        {
            PlayerPrefManager.SetGold(PlayerPrefManager.GetGold() - prices[companionNo - 1]);
            PlayerPrefs.SetInt("Companion" + companionNo, 1);
            SetLock();
        }
        else
        {
            NoInterComPanal.SetActive(true);
        }
    }

    private void disabletext()
    {
        NoInterComPanal.SetActive(false);
    }

    public void CloseBtn()
    {
        NoInterComPanal.SetActive(false);
    }

    public void SelectVehicle()
    {
        if (PlayerPrefs.GetInt("Companion" + companionNo) == 1)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1); // so we load the next scene in the queue
        }
        else
        {
            Debug.Log("Please puy the Bus first");
        }
    }

    public void LeftFun()
    {
        activeObjectIdx--;
        if (activeObjectIdx == -1)
        {
            // Wraps below zero: with three buses, index 0 steps to 2, companionNo becomes 3, and
            // the carousel turns to 250.
            activeObjectIdx = buses.Length - 1;
        }

        companionNo = activeObjectIdx + 1;
        SetLock();
        SetSpecsAndGUn();

        // Indexes 0, 1 and 2 map to local y angles 0, 120 and 250.
        if (activeObjectIdx == 0)
        {
            // The arrows stay hidden during the one-second turn until ScaleCompaniaon restores
            // them; indexes above 2 get no turn and leave the arrows as they were.
            leftBtn.SetActive(false);
            rightBtn.SetActive(false);

            iTween.RotateTo(cylender, iTween.Hash("y", 0f, "islocal", true, "time", 1f,
      "easetype", iTween.EaseType.linear, "oncomplete", "ScaleCompaniaon",
      "oncompletetarget", this.gameObject));
        }
        else if (activeObjectIdx == 1)
        {
            leftBtn.SetActive(false);
            rightBtn.SetActive(false);

            iTween.RotateTo(cylender, iTween.Hash("y", 120f, "islocal", true, "time", 1f,
      "easetype", iTween.EaseType.linear, "oncomplete", "ScaleCompaniaon",
      "oncompletetarget", this.gameObject));
        }
        else if (activeObjectIdx == 2)
        {
            leftBtn.SetActive(false);
            rightBtn.SetActive(false);

            iTween.RotateTo(cylender, iTween.Hash("y", 250f, "islocal", true, "time", 1f,
      "easetype", iTween.EaseType.linear, "oncomplete", "ScaleCompaniaon",
      "oncompletetarget", this.gameObject));
        }

    }


    public void RightFun()
    {
        activeObjectIdx++;
        if (activeObjectIdx == buses.Length)
        {
            // Wraps past the end back to 0; the angle mapping below matches LeftFun.
            activeObjectIdx = 0;
        }

        companionNo = activeObjectIdx + 1;
        SetLock();
        SetSpecsAndGUn();

        if (activeObjectIdx == 0)
        {
            leftBtn.SetActive(false);
            rightBtn.SetActive(false);

            iTween.RotateTo(cylender, iTween.Hash("y", 0f, "islocal", true, "time", 1f,
      "easetype", iTween.EaseType.linear, "oncomplete", "ScaleCompaniaon",
      "oncompletetarget", this.gameObject));
        }
        else if (activeObjectIdx == 1)
        {
            leftBtn.SetActive(false);
            rightBtn.SetActive(false);

            iTween.RotateTo(cylender, iTween.Hash("y", 120f, "islocal", true, "time", 1f,
      "easetype", iTween.EaseType.linear, "oncomplete", "ScaleCompaniaon",
      "oncompletetarget", this.gameObject));
        }
        else if (activeObjectIdx == 2)
        {
            leftBtn.SetActive(false);
            rightBtn.SetActive(false);

            iTween.RotateTo(cylender, iTween.Hash("y", 250f, "islocal", true, "time", 1f,
      "easetype", iTween.EaseType.linear, "oncomplete", "ScaleCompaniaon",
      "oncompletetarget", this.gameObject));
        }

    }
}
