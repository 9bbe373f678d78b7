/*
 * Plays a bomb sequence: Start hides the bomb and caches the gangster's Animator, and when an
 * "Action"-tagged object enters the trigger the gangster stops running; two seconds later the bomb
 * appears, the game status becomes "Loose" and the level manager runs its level check.
 */
using UnityEngine;

public class Mission9 : MonoBehaviour
{
    public GameObject Bomb;
    public GameObject Gangster;
    Animator anim;

    public Color color1 = new Color(1f, 0f, 1f, 0.5f);
    public Color color2 = new Color(1f, 0f, 1f, 0.5f);
    public Color color3 = new Color(1f, 0f, 1f, 0.5f);

    void Start()
    {
        Bomb.SetActive(false);
        // The Animator is cached once here, so Gangster must carry one before any trigger fires.
        anim = Gangster.GetComponent<Animator>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Action"))
        {
            anim.SetBool("Run", false);
            Invoke("EnableBreafcase", 2);
        }
    }

    void EnableBreafcase()
    {
        Bomb.SetActive(true);
        // The status is written first, so it already reads "Loose" when OnLevelCheck runs.
        GameManager.Instance.GameStatus = "Loose";
        LevelManager._instance.OnLevelCheck();
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = color1;
        Gizmos.DrawWireCube(transform.position, new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z) *
        GetHandleSize(transform.position) * 1.5f);

        Gizmos.color = color2;
        Gizmos.DrawWireCube(transform.position, transform.localScale);

        Gizmos.color = color3;
        Gizmos.DrawCube(transform.position, transform.localScale);
    }
    public virtual float GetHandleSize(Vector3 pos)
    {
        return 1f;
    }
}
