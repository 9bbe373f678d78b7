/*
 * Keeps a single instence across scene loads: a later copy destroys its own object, and the first
 * survives loads through DontDestroyOnLoad.
 */
using UnityEngine;
using UnityEngine.UI;
using FlipWebApps.BeautifulTransitions.Scripts;
using FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts;


public class DailyRewad : MonoBehaviour {
	public static DailyRewad instence;
	public static bool isRewarBoxActive;
	void Awake(){
		if (instence==null) {
			instence=this;
		} else {
			Destroy (gameObject);
		}
		DontDestroyOnLoad (gameObject);
	}
}
