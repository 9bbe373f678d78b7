using UnityEngine;

/// <summary>
/// Turns the object it is given slowly about its vertical axis.
/// </summary>
public class RotateObject : MonoBehaviour
{
    public float speed = 30f;
    Transform target;

    public void SetWhatToRotate(Transform t)
    {
        target = t;
    }

    void Update()
    {
        if (target)
        {
            target.localEulerAngles += new Vector3(0f, speed * Time.deltaTime, 0f);
        }
    }
}
