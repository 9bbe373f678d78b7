/*
 * When an object tagged "Action" enters the trigger, both gangs are activated three seconds later,
 * and three seconds after that Run sets their "Run" animator flag and starts their spline paths,
 * six seconds after entry in all.
 */
using UnityEngine;

public class Mission12 : MonoBehaviour
{
    public GameObject gang1;
    public GameObject gang2;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Action"))
        {
            Invoke("EnableBreafcase", 3);
        }
    }

    void EnableBreafcase()
    {
        gang1.SetActive(true);
        gang2.SetActive(true);
        Invoke("Run", 3);
    }
         
    public void Run()
    {
        gang1.GetComponent<Animator>().SetBool("Run", true);
        gang2.GetComponent<Animator>().SetBool("Run", true);
        gang1.GetComponent<SWS.splineMove>().StartMove();
        gang2.GetComponent<SWS.splineMove>().StartMove();
    }
}
