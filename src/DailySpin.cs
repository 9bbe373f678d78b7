/*
 * Runs a three-step reward wheel whose result follows a fixed cycle rather than chance. SpinWheel
 * reads the saved spin count and picks a target x and a reward panel for that step. It then
 * increments the count and tweens the layout there over 5 seconds. When the tween completes,
 * OpenPanal waits 1.5 seconds and shows GetPanalInBonus. The Claim methods add their rewards to
 * the saved gold or money.
 */
using UnityEngine;
using UnityEngine.UI;
using FlipWebApps.BeautifulTransitions.Scripts;
using FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts;
public class DailySpin : MonoBehaviour {
	public GameObject layout;
	public Text gold;
	public Text money;
	public Text gold1;
	public Text money1;

	public GameObject gold1Panal;	
	public GameObject MoneyPanal;	
	public GameObject gold2Panal;	
	public GameObject GetPanalInBonus;
	private float x;
	public GameObject weaponBtn;
	public GameObject spinbtn;
	public void Claim2Gold(){
		PlayerPrefManager.SetGold (PlayerPrefManager.GetGold () + 2);
	}
	public void Claim1Gold(){
		PlayerPrefManager.SetGold (PlayerPrefManager.GetGold () + 1);
	}
	public void Clam1Fuel(){
		PlayerPrefManager.SetMoney (PlayerPrefManager.GetMoney () + 750);
	}
	void OnEnable(){
		// Resets the layout to its start position on each enable, so every spin tweens from the
		// same place.
		layout.transform.localPosition = new Vector3 (-336.75f, 17f, 0);
	}
	public void SpinWheel(){
		spinbtn.GetComponent<Button> ().interactable = false;
		// A saved count of 3 or more resets to 0, so the steps run 0, 1, 2, 0 and so on.
		if (PlayerPrefManager.GetSpin () >= 3) {
			PlayerPrefManager.SetSpin(0);
		}
		if (PlayerPrefManager.GetSpin() == 0) {
			Debug.Log("Gold1");
			x = -6574;
			MoneyPanal.SetActive(false);
			gold2Panal.SetActive(false);
			FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts.TransitionIn.instence.TransitionInButton(gold1Panal);

		}
		else if (PlayerPrefManager.GetSpin() == 1) {
			Debug.Log("Fuel1");
			x = -9862;
			FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts.TransitionIn.instence.TransitionInButton(MoneyPanal);
			gold2Panal.SetActive(false);
			gold1Panal.SetActive(false);
		}
		
		else if (PlayerPrefManager.GetSpin() == 2) {
			Debug.Log("Gold2");
			x = -10634;
			FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts.TransitionIn.instence.TransitionInButton(gold2Panal);
			MoneyPanal.SetActive(false);
			gold1Panal.SetActive(false);
		}
		
		PlayerPrefManager.SetSpin(PlayerPrefManager.GetSpin()+1);
		// When the move ends, iTween calls OpenPanal by name on this object.
		iTween.MoveTo(layout,iTween.Hash("x",x,"islocal",true,"time",5f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","OpenPanal","oncompletetarget",gameObject));
	}
	
	void OpenPanal(){
		Invoke ("waitForpanal",1.5f);
	}
	void waitForpanal(){
		FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts.TransitionIn.instence.TransitionInButton(GetPanalInBonus);
		}
}
