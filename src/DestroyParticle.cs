/*
 * Destroys its object 2 seconds after each enable.
 */
using UnityEngine;

public class DestroyParticle : MonoBehaviour {

	void OnEnable () {
		Destroy (gameObject,2f);
	}

}
