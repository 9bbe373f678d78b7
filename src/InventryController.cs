/*
 * Drives a gun inventory screen from saved preferences. Start shows each gun as unlocked or locked
 * by its saved lock flag. It marks the saved current gun Equiped and the other unlocked guns
 * Equipe. A click on a gun swaps these markers and saves the choice. Navigation buttons show
 * Loading, some show an interstitial ad, and each loads a scene by name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using FlipWebApps.BeautifulTransitions.Scripts;
using FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts;

/// <summary>
/// One inventory slot: its image, the sprites for its unlocked and locked states, and the two state
/// markers.
/// </summary>
[Serializable]
public class InventoryItem
{
	public string Name;
	public Image SlotImage;
	public Sprite image;
	public Sprite lockImage;
	public GameObject Equipe;
	public GameObject Equiped;

}
public class InventryController : MonoBehaviour {
	public InventoryItem[] Gun;
	public Text[] gold;
	public Text[] money;
	public GameObject Loading;
	bool IsSFXAvailable=false;
	GameObject SFX;
	void OnEnable(){
		if (SFX == null) {
			SFX = GameObject.Find("ButtonSFX");
			IsSFXAvailable=true;
		}
		setPriceAndGold ();
	}
	// Use this for initialization
	void Start () {
		for (int i=0;i<Gun.Length;i++)
		{
			// Any saved value other than 1 leaves the gun locked.
			if(PlayerPrefManager.GetGunsLock(i.ToString())==1)
			{
				Gun[i].SlotImage.sprite=Gun[i].image;
				Gun[i].SlotImage.gameObject.GetComponent<Button>().interactable=true;
				if(PlayerPrefManager.GetCurrentGun()==i)
				{
					Gun[i].Equipe.SetActive(false);
					Gun[i].Equiped.SetActive(true);
				}
				else{
					Gun[i].Equipe.SetActive(true);
					Gun[i].Equiped.SetActive(false);
				}
			}
			else
			{
				Gun[i].SlotImage.sprite=Gun[i].lockImage;
				Gun[i].SlotImage.gameObject.GetComponent<Button>().interactable=false;
				Gun[i].Equipe.SetActive(false);
				Gun[i].Equiped.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Order matters: the previously saved gun is reset before the new one is marked, so a tap on
	/// the gun already current still leaves it showing Equiped.
	/// </summary>
	public void onBtnClickGun(int x){
		playButton ();
		Gun[PlayerPrefManager.GetCurrentGun()].Equipe.SetActive(true);
		Gun[PlayerPrefManager.GetCurrentGun()].Equiped.SetActive(false);
		Gun [x].Equipe.SetActive (false);
		Gun [x].Equiped.SetActive (true);
		PlayerPrefManager.SetCurrentGun (x);
	}
	
	public void OnBAckBtnClick(){
		playButton ();
		Loading.SetActive (true);
		bl_SceneLoader.instence.LoadLevel ("2 - MainMenu");
	}
	public void OnMissionClick(){
		playButton ();
		Loading.SetActive (true);
		UnityAds.instance.ShowIntertitial ();
		bl_SceneLoader.instence.LoadLevel ("2 - MainMenu");
	}
	public void OnGunSelectionClick(){
		playButton ();
		Loading.SetActive (true);
		UnityAds.instance.ShowIntertitial ();
		bl_SceneLoader.instence.LoadLevel ("5 - GunSelection");
	}
	public void OnShopClick(){
		playButton ();
		Loading.SetActive (true);
		UnityAds.instance.ShowIntertitial ();
		bl_SceneLoader.instence.LoadLevel ("7 - Shop");
	}
	public void PrivacyPolicyBtn(){
		playButton ();
		Application.OpenURL ("https://privacy.example/privacy-policy");
	}
	void playButton(){
		if (IsSFXAvailable) {
			ButtonClick.Instance.PlayButtonSound ();	
		}
	}
	public void setPriceAndGold(){
		// Indexes money with the gold count, so money needs at least as many entries as gold.
		for (int i=0; i<gold.Length; i++) {
			gold [i].text = PlayerPrefManager.GetGold ().ToString ();
			money [i].text = PlayerPrefManager.GetMoney ().ToString ();
		}
	}
}
