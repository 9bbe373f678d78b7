/*
 * Gates a bonus button on a cooldown of msToWait milliseconds, counted from the tick count saved
 * at the last claim. While the button is disabled, Update re-enables it once the cooldown has
 * passed, or else shows the time left. A click saves the current ticks, disables the button and
 * opens the bonus panel through the transition helper.
 */
using UnityEngine;
using UnityEngine.UI;
using FlipWebApps.BeautifulTransitions.Scripts;
using FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts;


public class DailyBouns : MonoBehaviour {
	
	public Button bounsBtn;
	private ulong lastBonusGet;
	public Text bonustimer;
	public float msToWait = 100000;
	public GameObject bounspanal;
	public GameObject dot;
	void Start () {
		lastBonusGet = ulong.Parse(PlayerPrefs.GetString ("LastBonusClick"));
		
		if (!IsChestReady ()) {
			bounsBtn.interactable=false;
			dot.SetActive(false);
		}
	}
	
	void Update () {
		
		if (!bounsBtn.IsInteractable()) {
			// Check for Chest Ready
			if (IsChestReady()){
				bounsBtn.interactable = true;
			} else
				
			{
				// Ticks are 100 ns, so dividing by 10000 gives milliseconds. With 30000 ms elapsed
				// of 100000, 70 s remain, shown as "0h 01m 10s ".
				ulong ms = (ulong)(System.DateTime.Now.Ticks - (long)lastBonusGet)/10000;
				float secondsLeft = (msToWait - ms)/1000;
				string time = "";
				time +=((int)secondsLeft / 3600).ToString() + "h ";
				secondsLeft -= ((int)secondsLeft / 3600) * 3600;
				time +=((int)secondsLeft / 60).ToString("00") + "m ";
				time +=(secondsLeft % 60).ToString("00") + "s ";
				bonustimer.text = time;
				
				
			}
		}
	}
	
	public void BounusClick()
	{
		lastBonusGet = (ulong)System.DateTime.Now.Ticks;
		PlayerPrefManager.SetLastBonusClick (lastBonusGet.ToString());
		bounsBtn.interactable=false;
		dot.SetActive(false);
		FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts.TransitionIn.instence.TransitionInButton(bounspanal);
	}
	public void OnClaimbtnClick()
	{
		FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts.TransitionIn.instence.TransitionOutButton(bounspanal,true);
	}
	private bool IsChestReady(){
		ulong ms = (ulong)(System.DateTime.Now.Ticks - (long)lastBonusGet)/10000;
		float secondsLeft = (msToWait - ms)/1000;
		// Showing the dot is a side effect of the check, so Start hides it only when the bonus is
		// not ready.
		if (secondsLeft<0) {
			dot.SetActive(true);
			return true;
		}
		else
		{
		return false;
		}
	}
}
