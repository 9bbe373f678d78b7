/*
 * When an Action-tagged collider enters the trigger, the civilian goes idle. One second later it
 * plays its death, and two seconds after that the level fails by recording Loose and calling
 * OnLevelCheck.
 */
using UnityEngine;

public class level5Mission : MonoBehaviour
{
    public GameObject Civilian;
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = Civilian.GetComponent<Animator>();
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Action"))
        {
            anim.SetBool("Idle",true);
            Invoke("Enable", 1);
        }
    }
    void Enable()
    {
        anim.SetTrigger("Dead");
        Invoke("levelFailed", 2);

    }
    void levelFailed()
    {
        GameManager.Instance.GameStatus = "Loose";
        LevelManager._instance.OnLevelCheck();
    }
}
