/*
 * Drives a gun selection screen. The shown gun index is kept in the static CurrentGun and mirrored
 * in activeObjectIdx. Every way of moving (left, right, direct click) sets both, refreshes the
 * lock, price and stat widgets from saved prefs, and then shows only the chosen gun model. Buying
 * takes the price from saved money, marks the gun unlocked and makes it the saved current gun,
 * while selecting saves an already unlocked gun as current. The navigation buttons play a click
 * sound, show an interstitial and load another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts;

public class BusSelection : MonoBehaviour
{
    public Image m_Lock;
    public Guns[] guns;
    public DisplayGunsSpecification GunSpec;
    public RawImage GunRedrer;
    public GameObject buyButton;
    public Text price;
    /// <summary>
    /// Static, so the last shown index can be read through the class itself; OnEnable reloads it
    /// from the saved current gun each time the screen is enabled.
    /// </summary>
    public static int CurrentGun;
    /// <summary>
    /// Cursor that left and right navigation wrap around; each navigation method sets CurrentGun
    /// equal to it afterwards.
    /// </summary>
    public int activeObjectIdx = 0;
    public Vector3 cameraOffset;
    public GameObject leftButton;
    public GameObject RightButton;
    public Text[] gold;
    public Text[] money;
    public GameObject nocashPanal;
    public Text requiredmoney;
    public GameObject TutorialWindow;
    public GameObject gunSelct;
    public GameObject buyBtn;
    public GameObject backBtn;

    public GameObject Loading;

    /// <summary>
    /// Becomes true once OnEnable has run its lookup; until then playButton makes no sound.
    /// </summary>
    bool IsSFXAvailable = false;
    GameObject SFX;

    private void OnEnable()
    {
        CurrentGun = PlayerPrefManager.GetCurrentGun();
        activeObjectIdx = CurrentGun;

        // Grows the lock icon back to full scale over 0.2 s; IconSize shrinks it to 0.9 during
        // navigation.
        iTween.ScaleTo(m_Lock.gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));

        // Writes 1 as the saved lock value for the current gun before the check below reads that
        // value back.
        PlayerPrefManager.SetGunsLock(1, CurrentGun.ToString());
        if (PlayerPrefManager.GetGunsLock(CurrentGun.ToString()) == 1)
        {
            m_Lock.gameObject.SetActive(false);
            buyButton.SetActive(false);
            guns[CurrentGun].m_Gun.SetActive(true);
            price.text = "Purchased";
            // Puts the model at the middle position of its MoveLeftToRight component before it is
            // handed to the rotating render view.
            guns[CurrentGun].m_Gun.GetComponent<MoveLeftToRight>().CurrentSide = CurrentSide.mid;
            SetSpecsAndGUn(CurrentGun);
            GunRedrer.GetComponent<RotateObject>().SetWhatToRotate(guns[CurrentGun].m_Gun.transform);
        }
        else
        {
            m_Lock.gameObject.SetActive(true);
        }
        // The lookup runs while SFX is still null, so it repeats on later enables if the named
        // object was not found.
        if(SFX == null)
        {
            SFX = GameObject.Find("ButtonSFX");
            IsSFXAvailable = true;
        }

        setPriceAndGold();
    }


    /// <summary>
    /// A saved value of 0 shows the lock, the buy button and the price. A value of 1 hides both and
    /// shows Purchased. Any other value leaves the widgets unchanged.
    /// </summary>
    void SetLock()
    {
        if (PlayerPrefManager.GetGunsLock(CurrentGun.ToString()) == 1)
        {
            m_Lock.gameObject.SetActive(false);
            buyButton.SetActive(false);
            price.text = "Purchased";
        }
        else if (PlayerPrefManager.GetGunsLock(CurrentGun.ToString()) == 0)
        {
            price.text = guns[CurrentGun].Price.ToString();
            m_Lock.gameObject.SetActive(true);
            buyButton.SetActive(true);
        }
    }

    /// <summary>
    /// Both branches copy the same seven stats and differ only in the price text. The lock is read
    /// for CurrentGun while the stats come from SelectedGunIndex, so every caller here passes
    /// CurrentGun to keep them matched. A lock value other than 0 or 1 updates nothing.
    /// </summary>
    void SetSpecsAndGUn(int SelectedGunIndex)
    {
        if (PlayerPrefManager.GetGunsLock(CurrentGun.ToString()) == 1)
        {
            GunSpec.GunName.text = guns[SelectedGunIndex].Name;
            price.text = "Purchased";
            GunSpec.Damage.value = guns[SelectedGunIndex].Damage;
            GunSpec.range.value = guns[SelectedGunIndex].Rang;
            GunSpec.Stability.value = guns[SelectedGunIndex].Stability;
            GunSpec.MaxZoom.value = guns[SelectedGunIndex].MaxZoom;
            GunSpec.MagSize.value = guns[SelectedGunIndex].MagSize;
            GunSpec.FireRate.value = guns[SelectedGunIndex].FireRate;
            GunSpec.Reloading.value = guns[SelectedGunIndex].Reloading;
        }
        else if (PlayerPrefManager.GetGunsLock(CurrentGun.ToString()) == 0)
        {
            GunSpec.GunName.text = guns[SelectedGunIndex].Name;
            price.text = guns[SelectedGunIndex].Price.ToString();
            GunSpec.Damage.value = guns[SelectedGunIndex].Damage;
            GunSpec.range.value = guns[SelectedGunIndex].Rang;
            GunSpec.Stability.value = guns[SelectedGunIndex].Stability;
            GunSpec.MaxZoom.value = guns[SelectedGunIndex].MaxZoom;
            GunSpec.MagSize.value = guns[SelectedGunIndex].MagSize;
            GunSpec.FireRate.value = guns[SelectedGunIndex].FireRate;
            GunSpec.Reloading.value = guns[SelectedGunIndex].Reloading;
        }
    }
    public void BackButton()
    {
        playButton();
        Loading.SetActive(true);

        UnityAds.instance.ShowIntertitial();
        bl_SceneLoader.instence.LoadLevel("2 - MainMenu");
    }
    /// <summary>
    /// A purchase needs enough money and a gun that is still locked. If either check fails,
    /// including for a gun that is already owned, the no-cash panel opens and shows the price.
    /// </summary>
    public void BuyButton()
    {
        playButton();
        if (PlayerPrefManager.GetMoney() >= guns[CurrentGun].Price && PlayerPrefManager.GetGunsLock(CurrentGun.ToString()) == 0)
        {
            buyButton.SetActive(false);
            // Example: with 1200 saved and a price of 1000, 200 is saved back.
            PlayerPrefManager.SetMoney(PlayerPrefManager.GetMoney() - guns[CurrentGun].Price);
            // The unlock is saved before SetLock runs, so SetLock reads 1 and hides the lock and
            // buy button.
            PlayerPrefManager.SetGunsLock(1, CurrentGun.ToString());
            setPriceAndGold();
            PlayerPrefManager.SetCurrentGun(CurrentGun);
            SetLock();
        }
        else
        {
            nocashPanal.SetActive(true);
            TransitionIn.instence.TransitionInButton(nocashPanal);
            requiredmoney.text = guns[CurrentGun].Price.ToString();
        }
    }

    /// <summary>
    /// Only an unlocked gun becomes the saved current gun; for a locked gun this just plays the
    /// click sound.
    /// </summary>
    public void SelectGun()
    {
        if (PlayerPrefManager.GetGunsLock(CurrentGun.ToString()) == 1)
        {
            PlayerPrefManager.SetCurrentGun(CurrentGun);
            price.text = "EQUIPIED";
        }
        playButton();
    }

    public void LeftFun()
    {
        activeObjectIdx--;
        // Wraps below zero to the last gun, e.g. from index 0 to index 4 when there are five guns.
        if (activeObjectIdx < 0)
        {
            activeObjectIdx = guns.Length - 1;
        }
        CurrentGun = activeObjectIdx;
        SetLock();
        SetSpecsAndGUn(CurrentGun);
        // Hides every model and then shows only the chosen one, so just one gun from the array
        // stays visible.
        for (int i = 0; i < guns.Length; i++)
        {
            guns[i].m_Gun.SetActive(false);
        }
        GunRedrer.GetComponent<RotateObject>().SetWhatToRotate(guns[CurrentGun].m_Gun.transform);
        guns[CurrentGun].m_Gun.SetActive(true);
        IconSize();
        playButton();
    }

    public void RightFun()
    {
        activeObjectIdx++;
        // Wraps past the last gun back to index 0.
        if (activeObjectIdx > guns.Length - 1)
        {
            activeObjectIdx = 0;
        }
       
        CurrentGun = activeObjectIdx;
         SetLock();
        SetSpecsAndGUn(CurrentGun);
        for (int i = 0; i < guns.Length; i++)
        {
            guns[i].m_Gun.SetActive(false);
        }
        GunRedrer.GetComponent<RotateObject>().SetWhatToRotate(guns[CurrentGun].m_Gun.transform);
        guns[CurrentGun].m_Gun.SetActive(true);
        IconSize();
        playButton();
    }
  
    /// <summary>
    /// Jumps straight to index val, which is used as given with no range check. Unlike left and
    /// right navigation, it does not hand the model to the rotating render view.
    /// </summary>
    public void GunClick(int val)
    {
        playButton();
        IconSize();
        activeObjectIdx = val;
        CurrentGun = val;
        SetLock();
        SetSpecsAndGUn(val);
        for (int i = 0; i < guns.Length; i++)
        {
            guns[i].m_Gun.SetActive(false);
        }
        guns[activeObjectIdx].m_Gun.SetActive(true);
    }

    /// <summary>
    /// Shrinks the lock icon to 0.9 scale over 0.2 s; OnEnable restores it to 1.
    /// </summary>
    void IconSize()
    {
        iTween.ScaleTo(m_Lock.gameObject, iTween.Hash("x", 0.9f, "y", 0.9f, "z", 0.9f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
    }

    public void closePanal(GameObject go)
    {
        TransitionIn.instence.TransitionOutButton(go);
    }

    public void OnMissionClick()
    {
        playButton();
        Loading.SetActive(true);

        UnityAds.instance.ShowIntertitial();
        bl_SceneLoader.instence.LoadLevel("2 - MainMenu");
    }
    public void OnInventryClick()
    {
        playButton();
        Loading.SetActive(true);
        UnityAds.instance.ShowIntertitial();
        bl_SceneLoader.instence.LoadLevel("6 - Inventry");
    }
    public void OnShopClick()
    {
        playButton();
        UnityAds.instance.ShowIntertitial();
        Loading.SetActive(true);
        bl_SceneLoader.instence.LoadLevel("7 - Shop");
    }

    public void PrivacyPolicyBtn()
    {
        playButton();
        Application.OpenURL("https://privacy.example/privacy-policy");
    }

    /// <summary>
    /// Plays the shared click sound only after OnEnable has set IsSFXAvailable.
    /// </summary>
    void playButton()
    {
        if (IsSFXAvailable)
        {
            ButtonClick.Instance.PlayButtonSound();
        }
    } 

    /// <summary>
    /// Both arrays are indexed by the same counter, so money needs at least as many entries as
    /// gold. Each pair of labels gets the saved gold and money totals.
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
