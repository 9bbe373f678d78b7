/*
 * Keeps this object facing the MainCamera-tagged object each physics step, unless the shared
 * static Died or LevelManager.LevelEnd is set.
 */
using UnityEngine;

public class LockAtPlayer : MonoBehaviour
{
    public GameObject camra;
    public static bool Died;

    void OnEnable()
    {
        camra = GameObject.FindGameObjectWithTag("MainCamera");
        Died = false;
    }

    void FixedUpdate()
    {
        if (camra && !Died && !LevelManager.LevelEnd)
        {
            transform.LookAt(camra.transform);
        }
    }
}
