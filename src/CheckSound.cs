using UnityEngine;

/// <summary>
/// Plays the AudioSource of its object unless sound is saved as off.
/// </summary>
public class CheckSound : MonoBehaviour
{
    public void Play()
    {
        if (PlayerPrefManager.GetBgMusic() != 1)
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
