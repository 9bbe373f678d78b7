/*
 * Fires this object's own "TakeAim" animator trigger whenever a collider tagged "TakeAim" enters.
 */
using UnityEngine;

public class TakeAim : MonoBehaviour
{
    Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("TakeAim"))
        {
            anim.SetTrigger("TakeAim");
        }
    }
}
