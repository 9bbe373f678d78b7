// Stand-in for the bl_SceneLoader loading-screen package: LoadLevel loads the named scene after a
// short load, counted in frames, so it also ends while time is paused.
using UnityEngine;
using UnityEngine.SceneManagement;

public class bl_SceneLoader : MonoBehaviour
{
    public static bl_SceneLoader instence;
    public float loadTime = 0.5f;
    string scene;
    float waited;

    void Awake()
    {
        instence = this;
    }

    public void LoadLevel(string name)
    {
        scene = name;
        waited = 0f;
    }

    void Update()
    {
        if (scene == null) return;
        waited += Host.FrameTime;
        if (waited >= loadTime)
        {
            SceneManager.LoadScene(scene);
            scene = null;
        }
    }
}
