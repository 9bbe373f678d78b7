using UnityEngine;

/// <summary>
/// Session state kept across scene loads. It is made on first use. SessionStatus 1 (eTypes.OpenWorld)
/// means the mission was started from the menus.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static class eTypes
    {
        public const int OpenWorld = 1;
    }

    static GameManager instance;
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("GameManager").AddComponent<GameManager>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }

    public int SessionStatus;
    public int CurrentLevel;
    public string GameStatus;
}
