/*
 * At start, activates every object in TrafficLines, then deactivates every object in DisableLine,
 * so an object listed in both ends inactive.
 */
using UnityEngine;
public class ActiveTrafficLines : MonoBehaviour {
	public GameObject[] TrafficLines;
	public GameObject[] DisableLine;
	void Start () {
		for (int i=0; i<TrafficLines.Length; i++) {
			TrafficLines [i].SetActive (true);
		}
		for (int j=0; j<DisableLine.Length; j++) {
			DisableLine [j].SetActive (false);
		}
	}
}
