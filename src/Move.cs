/*
 * Builds a small test scene in Awake, placing this object at the origin and creating a thin
 * cylinder target, a ground plane and a main-camera view, then Update moves the object toward the
 * target at speed units per second.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    public Transform target;
    public float speed = 1;

    void Awake()
    {
        transform.position = new Vector3(0, 0, 0);
        GameObject cylinder = GameObject.CreatePrimitive(PrimitiveType.Cylinder);

        Camera.main.transform.position = new Vector3(0.85f, 1f, -3f);

        target = cylinder.transform;
        target.transform.localScale = new Vector3(0.15f, 1f, 0.15f);
        target.transform.position = new Vector3(0.8f, 0, 0.8f);

        Camera.main.transform.position = new Vector3(0.85f, 1f, -3f);
        Camera.main.transform.localEulerAngles = new Vector3(15, -20, -0.5f);

        GameObject plane = GameObject.CreatePrimitive(PrimitiveType.Plane);
        plane.transform.position = new Vector3(0, -1, 0);
    }
    void Update()
    {
        var step = speed * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position, target.position, step);

        if (Vector3.Distance(transform.position, target.position) < 0.001f)
        {
            // Negating the target flips it through the origin, so the object shuttles between
            // (0.8,0,0.8) and (-0.8,0,-0.8).
            target.position *= -1.0f;
        }
    }
}
