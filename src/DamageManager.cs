using UnityEngine;

/// <summary>
/// Health of a target. Bullets and contact both lower hp; the bullet that takes hp to 0 or below
/// kills, once, and a kill by a "Head" part is a headshot that pays HeadShotReward.
/// </summary>
public class DamageManager : MonoBehaviour
{
    public int hp = 100;
    public int HeadShotReward = 20;
    bool dead;

    public void ApplyDamage(int damage, GameObject part)
    {
        hp -= damage;
    }

    public void ApplyDamage(int damage, Vector3 force, GameObject part, float distance, string suffix)
    {
        hp -= damage;
        if (hp > 0 || dead)
        {
            return;
        }
        dead = true;
        TargetDeath death = GetComponent<TargetDeath>();
        if (death)
        {
            death.enabled = true;
        }
        if (suffix == "Head")
        {
            LevelManager._instance.HeadShootSFX.Play();
            LevelManager._instance.HeadShot();
            PlayerPrefManager.SetEarnMoney(PlayerPrefManager.GetEarnMoney() + HeadShotReward);
        }
        LevelManager._instance.Objectives--;
        LevelManager._instance.OnLevelCheck();
    }
}
