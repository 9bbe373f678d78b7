// Stand-in for the shooting kit's hit receiver, bullet and hit sound (AS_BulletHiter, AS_Bullet, AS_SoundOnHit).
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
    public string Suffix;
    public AudioClip[] Sounds;
    public GameObject ParticleHit;

    public void AddAudio(Vector3 point)
    {
        GameObject sound = new GameObject("SoundHit");
        sound.transform.position = point;
        sound.AddComponent<AS_SoundOnHit>().Sounds = Sounds;
        Destroy(sound, 3);
    }

    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        if (ParticleHit)
        {
            Destroy(Instantiate(ParticleHit, hit.point, Quaternion.identity), 3);
        }
    }
}

public class AS_Bullet : MonoBehaviour
{
    public int Damage;
    public float HitForce;
    public Vector3 pointShoot;
}

public class AS_SoundOnHit : MonoBehaviour
{
    public AudioClip[] Sounds;

    void Start()
    {
        if (Sounds != null && Sounds.Length > 0)
        {
            AudioSource source = gameObject.AddComponent<AudioSource>();
            source.clip = Sounds[Random.Range(0, Sounds.Length)];
            source.Play();
        }
    }
}
