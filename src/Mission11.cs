/*
 * Runs a delayed ambush: when an object tagged "Action" enters this trigger, gang2 is retagged
 * "Enemy" three seconds later, set running in its Animator and started along its spline path. In
 * the editor, gizmos outline the trigger volume.
 */
using UnityEngine;

public class Mission11 : MonoBehaviour
{
    public GameObject gang1;
    public GameObject gang2;

    public Color color1 = new Color(1f, 0f, 1f, 0.5f);
    public Color color2 = new Color(1f, 0f, 1f, 0.5f);
    public Color color3 = new Color(1f, 0f, 1f, 0.5f);

    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Action"))
        {
            // Invoke looks EnableBreafcase up by name, so renaming that method breaks this call;
            // each new entry by an "Action" object schedules another run.
            Invoke("EnableBreafcase", 3);
        }
    }

    void EnableBreafcase()
    {
        gang2.gameObject.tag = "Enemy";
        gang2.GetComponent<Animator>().SetBool("Run", true);
        gang2.GetComponent<SWS.splineMove>().StartMove();
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = color1;
        Gizmos.DrawWireCube(transform.position, new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z) * GetHandleSize(transform.position) * 1.5f);

        Gizmos.color = color2;
        Gizmos.DrawWireCube(transform.position, transform.localScale);

        Gizmos.color = color3;
        Gizmos.DrawCube(transform.position, transform.localScale);
    }
    public virtual float GetHandleSize(Vector3 pos)
    {
        return 1f;
    }
}
