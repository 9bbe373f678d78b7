using UnityEngine;

public class DeadTriiger : MonoBehaviour {
	public GameObject Civilian;
	private Animator anim;
	void Start(){
		anim =Civilian.GetComponent<Animator>();
	}
	/// <summary>
	/// Any "Action" collider starts the sequence: the death animation plays after 2 seconds, and
	/// the level fails 2 seconds after that.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Action")) {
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
