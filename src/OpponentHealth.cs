/*
 * Keeps a ragdoll opponent alive until trigger hits from objects tagged OpponentDamage use up its
 * hp. Start makes every child Rigidbody kinematic so the Animator drives the body. Each hit takes
 * 10; if the opponent survives, blood is spawned and removed after 3 seconds. On death, the bodies
 * turn physical, the Animator is disabled and the object is destroyed after 5 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class OpponentHealth : MonoBehaviour {
	public bool IsTakingDamge=true;
	public GameObject Blood;
	private int hp;
	public int maxHp = 10;
	private Animator anim;

	void Start(){
		anim = GetComponent<Animator> ();
		SetKinematic (true);
		hp = maxHp;
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag("OpponentDamage")&& IsTakingDamge) {
			// The hit that brings hp to 0 kills. With maxHp 10, the first hit kills.
			hp = hp - 10;
			if (hp <= 0) {
				Die();
			} else {
			GameObject blood = Instantiate (Blood, transform.position, Quaternion.identity);
			StartCoroutine (DestroyBlood (blood));
			}
		}
	}
	void Die(){
		anim.SetTrigger ("IsDie");
		SetKinematic (false);
		GetComponent<Animator> ().enabled = false;
		Destroy (this.gameObject,5f);
	}
	private void SetKinematic(bool newValue){
		Rigidbody[] bodies = GetComponentsInChildren<Rigidbody> ();
		foreach (Rigidbody rb in bodies) {
			rb.isKinematic = newValue;
		}
	}
	IEnumerator DestroyBlood(GameObject go){
		yield return new WaitForSeconds (3f);
		Destroy (go);
	}
}
