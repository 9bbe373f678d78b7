/*
 * Stages a briefcase handover: Start shows gang1's briefcase and hides gang2's, and three seconds
 * after an "Action"-tagged object enters the trigger EnableBreafcase swaps them, retags both gang2
 * members "Enemy" and starts their spline paths. In the editor, gizmos draw the trigger volume.
 */
using UnityEngine;

public class Mission8 : MonoBehaviour
{
    public GameObject gang1;
    public GameObject gang1_Breafcase;
    public GameObject gang2_1, gang2_2;
    public GameObject gang2_Breafcase;

    public Color color1 = new Color(1f, 0f, 1f, 0.5f);
    public Color color2 = new Color(1f, 0f, 1f, 0.5f);
    public Color color3 = new Color(1f, 0f, 1f, 0.5f);

    void Start()
    {
        gang1_Breafcase.SetActive(true);
        gang2_Breafcase.SetActive(false);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Action"))
        {
            Invoke("EnableBreafcase", 3);
        }
    }

    void EnableBreafcase()
    {
        gang1_Breafcase.SetActive(false);
        gang2_Breafcase.SetActive(true);

        // Only gang2's two members are retagged; gang1 keeps its tag after its briefcase is
        // hidden.
        gang2_1.gameObject.tag = "Enemy";
        gang2_2.gameObject.tag = "Enemy";
        gang2_1.GetComponent<SWS.splineMove>().StartMove();
        gang2_2.GetComponent<SWS.splineMove>().StartMove();
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = color1;
        // With GetHandleSize returning 1, the outer box is 1.5 times the local scale, e.g. a scale
        // of (2,2,2) gives a (3,3,3) box.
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
