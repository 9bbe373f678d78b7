/*
 * Holds three skull object references set in the Inspector and has no behaviour.
 */
using UnityEngine;

public class LevelSkulls : MonoBehaviour
{
    public GameObject skull1;
    public GameObject skull2;
    public GameObject skull3;
}
