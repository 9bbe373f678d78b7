/*
 * When a TakeAim-tagged collider enters this trigger, the gangstar path appears at once and the
 * gangstar two seconds later through Invoke. Both start hidden.
 */
using UnityEngine;

public class Level2Happening : MonoBehaviour
{
    public GameObject gangstar;
    public GameObject gangstarPath;
    // Start is called before the first frame update
    void Start()
    {
        gangstar.SetActive(false);
        gangstarPath.SetActive(false);
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("TakeAim"))
        {
            gangstarPath.SetActive(true);
            Invoke("Enable", 2);


        }
    }

    void Enable()
    {
        gangstar.SetActive(true);
    }
}
