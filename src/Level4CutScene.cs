/*
 * Runs a timed cut-scene on enable: the player camera is hidden at once, then after time seconds
 * plus one more second the player's collider is disabled, the camera restored and mainCutObject
 * destroyed.
 */
using UnityEngine;
using System.Collections;

public class Level4CutScene : MonoBehaviour
{
    public float time;
    public GameObject playerCam;
    public GameObject player;
    public GameObject mainCutObject;
    public GameObject compainonFollowObj;
	// Use this for initialization
	void OnEnable ()
	{
	    playerCam.SetActive(false);
        StartCoroutine(waitForPhysicsAdd());
        iTween.MoveTo(compainonFollowObj, iTween.Hash("z",492f,"islocal",true,"time",0.1f,"easetype",iTween.EaseType.linear));
    }

    IEnumerator waitForPhysicsAdd()
    {
        yield return new WaitForSeconds(time);
        player.GetComponent<Animator>().applyRootMotion = false;
        // Chained so the collider and camera changes land one second after root motion stops.
        StartCoroutine(waitforDestroy());
    }

    IEnumerator waitforDestroy()
    {

        yield return new WaitForSeconds(1f);
        player.GetComponent<CapsuleCollider>().enabled = false;
        playerCam.SetActive(true);
        Destroy(mainCutObject);
    }

}
