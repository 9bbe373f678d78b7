/*
 * Every frame, puts this object 2 units past its target on each axis and turns it to face the
 * target. The target is a Zombie-tagged object normally, or a target-tagged one when isfailed is
 * set. It is found once in Start, and while none exists the object stays put. For example, a
 * target at (10, 0, 5) places it at (12, 2, 7).
 */
using UnityEngine;

public class LookAtEnemey : MonoBehaviour
{
    public GameObject zombie;
    public bool isfailed;
    // Start is called before the first frame update
    void Start()
    {
        if (!isfailed)
        {
            zombie = GameObject.FindGameObjectWithTag("Zombie");
        }
        else
        {
            zombie = GameObject.FindGameObjectWithTag("target");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!isfailed)
        {
            if (zombie)
            {
                transform.position = new Vector3(zombie.transform.position.x + 2f, zombie.transform.position.y + 2f, zombie.transform.position.z + 2);
                transform.LookAt(zombie.transform);
            }

        }
        else
        {
            if (zombie)
            {
                transform.position = new Vector3(zombie.transform.position.x + 2f, zombie.transform.position.y + 2f, zombie.transform.position.z + 2);
                transform.LookAt(zombie.transform);
            }
        }
    }
}
