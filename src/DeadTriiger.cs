using UnityEngine;

public class DeadTriiger : MonoBehaviour {
	public GameObject Civilian;
	private Animator anim;
	private bool IsTriggered=false;
	void Start(){
		anim =Civilian.GetComponent<Animator>();
	}
	/// <summary>
	/// The first "Action" collider starts the sequence, once: the death animation plays after 2
	/// seconds, and the level fails 2 seconds after that.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Action") && !IsTriggered) {
			IsTriggered=true;
			Invoke("Enable",2f);
		}
	}
	void Enable(){
		anim.SetTrigger("Dead");
		Invoke ("levelFailed",2);
	}
	void levelFailed(){
		GameManager.Instance.GameStatus="Loose";
		LevelManager._instance.OnLevelCheck();
	}
}
