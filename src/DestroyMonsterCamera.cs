/*
 * Plays a boss sequence when enabled. It hides disableObject and the player UI, turns off the
 * camera and starts two timers. After timeForWalk the agent walks to destination; after time, the
 * camera and disableObject come back and mianObject is destroyed. On arrival, Update starts the
 * jump, swaps the NavMeshAgent for a Rigidbody and turns off root motion one second later. The
 * public methods enable later pieces and restore the UI.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.AI;
public class DestroyMonsterCamera: MonoBehaviour {
	public float time;
	public float timeForWalk;
	public GameObject camera; 
	public GameObject disableObject; 
	public GameObject mianObject;
	public Animator anim;
	public NavMeshAgent agent;
	public Transform destination;
	private bool IsStop=false;
	private bool IsWalk=false;
	public GameObject boss;
	public GameObject boss2;
	public GameObject cam2;
	public CanvasGroup PlayerUi;
	void OnEnable () {
		disableObject.SetActive (false);
		camera.GetComponent<Camera> ().enabled=false;
		StartCoroutine (wait ());
		StartCoroutine (StartWalk ());
		// The UI stays invisible and ignores input until EnableUi restores all three settings.
		PlayerUi.alpha=0;
		PlayerUi.interactable=false;
		PlayerUi.blocksRaycasts=false;
	}
	IEnumerator StartWalk(){
		yield return new WaitForSeconds(timeForWalk);
		agent.SetDestination (destination.position);
		anim.SetBool ("IsWalk", true);
		IsWalk=true;
	}
	IEnumerator wait(){
		yield return new WaitForSeconds (time);
		camera.GetComponent<Camera> ().enabled=true;
		disableObject.SetActive (true);
		Destroy (mianObject);
	}
	void Update () {
	if (IsWalk) {
			// The check runs only after SetDestination, and waits for the path: before it is
			// computed, remainingDistance can read 0 and would end the walk at once.
			if (!agent.pathPending && agent.remainingDistance <= agent.stoppingDistance) {
				Debug.Log("Boss Reached");
				IsWalk=false;
				IsStop=true;
				anim.SetBool ("IsJump", true);
				// From here physics, not the agent, moves the agent's object.
				agent.gameObject.AddComponent<Rigidbody>();
				Destroy(agent);
				Invoke("WaitForDownForce",1f);
			
			}
		}
	}
	void WaitForDownForce(){
		boss.GetComponent<Animator>().applyRootMotion=false;
	}
	public void DisableThisCam(){
		Debug.Log ("bossssssssssssssssssssssssss");
		GetComponent<Camera> ().enabled = false;
		boss.gameObject.SetActive (false);
	}
	public void EnableBoss2(){
		boss2.SetActive (true);
	}
	public void EnableSecondCam(){
		cam2.SetActive (true);
		Invoke ("EnablePartical",0.5f);
	}
	void EnablePartical(){
		
		// Expects cam2 to have at least one child, whose first child is the one enabled.
		cam2.transform.GetChild (0).gameObject.SetActive (true);
	}
	public void EnableParticalmouth(){
		boss.transform.GetChild (0).gameObject.SetActive (true);
	}
	public void EnableUi(){
		PlayerUi.alpha=1;
		PlayerUi.interactable=true;
		PlayerUi.blocksRaycasts=true;
	}
}
