using UnityEngine;

/// <summary>
/// The player's camera control. Each zoom level narrows the field of view by ZoomStep; level 0 is
/// the normal view.
/// </summary>
public class FPSInputController : MonoBehaviour
{
    public static FPSInputController instence;
    public Camera playerCamera;
    public float normalView = 60f;
    public float ZoomStep = 10f;

    void Awake()
    {
        instence = this;
    }

    public void ZoomSlider(int level)
    {
        playerCamera.fieldOfView = normalView - level * ZoomStep;
    }
}
