/*
 * Gates the spin button on a cooldown of msToWait milliseconds, counted from the tick count of the
 * last spin read through PlayerPrefManager. While the button is disabled, Update re-enables it
 * once IsChestReady reports the time has passed, or else writes the hours, minutes and seconds
 * left to bonustimer. BounusClick saves the current ticks and disables the button again.
 */
using UnityEngine;
using UnityEngine.UI;
using FlipWebApps.BeautifulTransitions.Scripts;
using FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts;
public class DailySpinMain : MonoBehaviour {
	
	
	public Button bounsBtn;
	private ulong lastBonusGet;
	public Text bonustimer;
	public float msToWait = 2400000;
	public GameObject readyDot;
	public float secondsLeft;
	
	void Start () {
		lastBonusGet = ulong.Parse(PlayerPrefManager.GetLastSpinClick());
		
		if (!IsChestReady()) {
			readyDot.SetActive(false);
			bounsBtn.interactable = false;
		}
	}
	void Update () {
		if (!bounsBtn.IsInteractable()) {
			// Check for Chest Ready
			if (IsChestReady()) {
				bounsBtn.interactable = true;
			}
			else
				
			{
				// 2400000 ms is 40 minutes; with 100000 ms elapsed, 2300 s remain, shown as "0 h
				// 38 m 20 s ".
				ulong ms = (ulong)(System.DateTime.Now.Ticks - (long)lastBonusGet)/10000;
				// This local hides the secondsLeft field, which only IsChestReady updates.
				float secondsLeft = (msToWait - ms)/1000;
				string time = "";
				time +=((int)secondsLeft / 3600).ToString() + " h ";
				secondsLeft -= ((int)secondsLeft / 3600) * 3600;
				time +=((int)secondsLeft / 60).ToString("00") + " m ";
				time +=(secondsLeft % 60).ToString("00") + " s ";
				bonustimer.text = time;
				
				
			}
			
		}
		
	}
	
	public void BounusClick(){
		lastBonusGet = (ulong)System.DateTime.Now.Ticks;
		PlayerPrefManager.SetLastSpinClick (lastBonusGet.ToString());
		bounsBtn.interactable = false;
		readyDot.SetActive (false);
	}
	private bool IsChestReady(){
		ulong ms = (ulong)(System.DateTime.Now.Ticks - (long)lastBonusGet)/10000;
		secondsLeft = (msToWait - ms)/1000;

		if (secondsLeft<0) {
			readyDot.SetActive(true);
			return true;
		} else {
			return false;
		}
	}
}
