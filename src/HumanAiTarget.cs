/*
 * Chases the object tagged target2 with a NavMeshAgent. From 2 seconds after Start, CheckPlayer
 * runs every 0.3 seconds and searches only while no target is held. Update then steers toward the
 * target each frame, stops the move animation and faces it once within attackDistence, and plays
 * the idle animation while there is none.
 */
using UnityEngine;

public class HumanAiTarget : MonoBehaviour {
	public bool FollowTarget=true;
	public float attackDistence=.3f;
	GameObject target;
	UnityEngine.AI.NavMeshAgent agent;
	Animator anim;
	bool IsPlayerFind=false;
	void Start () {
		agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
		anim = GetComponent<Animator>();
		if (!IsPlayerFind) {
			InvokeRepeating ("CheckPlayer", 2f, 0.3f);
		}
	}
	
	void Update(){
		if (!FollowTarget) {
			return;
		}
		if (target != null) {
			anim.SetBool ("IsMove", true);
			agent.destination = target.transform.position;
			if (agent.remainingDistance != Mathf.Infinity && agent.remainingDistance <= attackDistence) {
				anim.SetBool("IsMove",false);
				transform.LookAt(target.transform.position);
			}
			else
			{
				anim.SetBool ("IsMove", true);
			}
		} else {
			anim.Play("Zombie_Idle");
		}
	}

	void CheckPlayer(){
		if (target == null) {
			target = GameObject.FindGameObjectWithTag ("target2");
			IsPlayerFind = false;
		} else {
			IsPlayerFind = true;
		}
	}
	void Check(){
		target = GameObject.FindGameObjectWithTag ("target2");
	}
}
