/*
 * Each enable spawns one enemy at every spawn point, cycling through the enemy prefabs.
 * enemyCounter carries over between enables, so with 3 prefabs and 2 points, successive enables
 * use prefabs 0, 1 and then 2, 0.
 */
using UnityEngine;

public class EnemyManger : MonoBehaviour {
	public static EnemyManger instence;
	private int enemyCounter;
	public GameObject[] enemy ;
	public Transform[] Spawnpoint;
	// Use this for initialization
	void Start () {
		if (instence == null) {
			instence = this;
		}
	}
	void OnEnable(){
		for (int i = 0; i < Spawnpoint.Length; i++) {
			if (enemyCounter >= enemy.Length) {
				enemyCounter=0;
			}
			Instantiate(enemy [enemyCounter], Spawnpoint [i].transform.position, Spawnpoint [i].transform.rotation);
			enemyCounter++;
		}
	}
}
