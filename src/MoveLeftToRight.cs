using UnityEngine;

public enum CurrentSide
{
    left,
    mid,
    right
}

/// <summary>
/// Keeps its object at the place of its side: Places holds the left, mid and right positions.
/// </summary>
public class MoveLeftToRight : MonoBehaviour
{
    public CurrentSide CurrentSide;
    public Vector3[] Places;

    void Update()
    {
        transform.localPosition = Places[(int)CurrentSide];
    }
}
