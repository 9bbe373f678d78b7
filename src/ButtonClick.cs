using UnityEngine;

/// <summary>
/// The click sound on the "ButtonSFX" object.
/// </summary>
public class ButtonClick : MonoBehaviour
{
    public static ButtonClick Instance;

    void Awake()
    {
        Instance = this;
    }

    public void PlayButtonSound()
    {
        GetComponent<AudioSource>().Play();
    }
}
