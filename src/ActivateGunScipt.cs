/*
 * On enable, activates one entry of guns: the saved current gun in open-world sessions, GunNumber
 * in any other.
 */
using UnityEngine;
public class ActivateGunScipt : MonoBehaviour {
	public int GunNumber;
	public GameObject[] guns;
	void OnEnable () {
		if (GameManager.Instance.SessionStatus != GameManager.eTypes.OpenWorld) {
			guns[GunNumber].SetActive(true);
		} else {
			guns[PlayerPrefManager.GetCurrentGun()].SetActive(true);
		}
	}
}
