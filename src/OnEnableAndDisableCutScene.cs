using UnityEngine;

/// <summary>
/// Whether the player and companion cut scenes still play first.
/// </summary>
public class OnEnableAndDisableCutScene : MonoBehaviour
{
    public static bool IsFirst;
    public static bool IsCompanionFirst;
}
