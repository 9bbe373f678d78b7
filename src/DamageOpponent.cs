/*
 * On a collision with a CustomDamager whose parent DamageManager has no hp left, clears the
 * IsAttack flag on this object's parent Animator.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class DamageOpponent : MonoBehaviour {
	public int Damage=10;
	public int HitForce=3000;
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.GetComponent<CustomDamager> () != null) {
			if (collision.gameObject.GetComponentInParent<DamageManager>().hp <= 0) {
				this.GetComponentInParent<Animator> ().SetBool ("IsAttack", false);
			}
		}
	}
}
