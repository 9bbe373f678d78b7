/*
 * When a collider tagged "TakeAim" enters, the gangster's "Shoot" trigger fires and the particle
 * object, hidden at Start, is shown and played.
 */
using UnityEngine;

public class ShootCivilian : MonoBehaviour
{
    public GameObject gangstar;
    public GameObject Particle;
    Animator anim;

    void Start()
    {
        Particle.SetActive(false);
        anim = gangstar.GetComponent<Animator>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("TakeAim"))
        {
            anim.SetTrigger("Shoot");
            Particle.SetActive(true);
            Particle.GetComponent<ParticleSystem>().Play();
        }
    }
}
