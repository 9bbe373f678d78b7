/*
 * Fails the level when an object tagged Zombie, Car or Enemy enters its trigger, by setting
 * GameStatus to Loose and calling LevelManager's check. In the editor, it draws its box in three
 * colours.
 */
using UnityEngine;

public class GameFailedCaller : MonoBehaviour {
	public Color color1= new Color(1,0,1,.5f);
	public Color color2= new Color(1,0,1,.5f);
	public Color color3= new Color(1,0,1,.5f);

	void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag ("Zombie") || other.gameObject.CompareTag ("Car") || other.gameObject.CompareTag ("Enemy")) {
			GameManager.Instance.GameStatus="Loose";
			LevelManager._instance.OnLevelCheck();
		}
	}
	void OnDrawGizmos()
	{
		Gizmos.color = color1;
		Gizmos.DrawWireCube(transform.position,new Vector3(transform.localScale.x,transform.localScale.y,transform.localScale.z)*GetHandleSize(transform.position)*1.5f);
		Gizmos.color = color2;
		Gizmos.DrawWireCube(transform.position,transform.localScale);
		Gizmos.color = color3;
		Gizmos.DrawCube(transform.position,transform.localScale);
	}
	/// <summary>
	/// Returns 1, so the outer wire cube is 1.5 times the local scale unless a subclass overrides
	/// this.
	/// </summary>
	public virtual float GetHandleSize(Vector3 pos)
	{
		return 1;
	}
}
