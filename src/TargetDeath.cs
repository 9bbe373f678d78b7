using UnityEngine;
using System;
public class TargetDeath : MonoBehaviour {
	string[] DeathTriggerName = new string[]{
		"Death1","Death2","Death3","Death4","Death5","Death6","Death7"
	};
	private Animator anim;
	void OnEnable(){
		anim = GetComponent<Animator> ();
		// Integer Random.Range excludes the upper bound, so 7 lets all seven be chosen.
		anim.SetTrigger (DeathTriggerName[UnityEngine.Random.Range(0,7)]);
	}
}
