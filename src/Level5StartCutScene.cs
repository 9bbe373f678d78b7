/*
 * Re-activates the player and destroys this object when DisableCam is called.
 */
using UnityEngine;

public class Level5StartCutScene : MonoBehaviour
{
        public GameObject player;

    public void DisableCam ()

    {
    player.SetActive(true);
	    Destroy(gameObject);
    }
	
}
