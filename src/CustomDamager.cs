/*
 * Applies damage to a DamageManager that Start looks up once under the root when none is assigned.
 * A collision with an object tagged OpponentDamage, while hp is not negative, applies the fixed
 * damage. It also spawns a hit particle and a hit-sound object, each parented here and destroyed
 * after 3 seconds. Bullet hits scale the bullet's damage by DamageMult and forward force, distance
 * and Suffix.
 */
using UnityEngine;

public class CustomDamager :AS_BulletHiter
{
	public DamageManager damageManage;
	public int damage=20;
	public float DamageMult=1;
	public bool useCustomDamgaer =true;
	void Start(){
		if (damageManage==null&&transform.root) {
			damageManage=transform.root.GetComponentInChildren<DamageManager>();
		}
	}
	void OnCollisionEnter(Collision collision)
	{
		// A manager at exactly 0 hp still passes this check and takes damage.
		if (useCustomDamgaer&&collision.gameObject.CompareTag("OpponentDamage")&& damageManage.hp>=0) {
			damageManage.ApplyDamage (damage, gameObject);
			GameObject particle=Instantiate(ParticleHit, collision.transform.position, Quaternion.identity);
			particle.gameObject.transform.parent =gameObject.transform;
			Destroy(particle,3);
			// A fresh empty "SoundHit" object is created here on every collision as the template
			// that Instantiate copies; the template is destroyed once copied.
			GameObject GO = new GameObject ("SoundHit");
			GO.AddComponent <AS_SoundOnHit>();
			GameObject sound= Instantiate(GO, collision.transform.position, Quaternion.identity);
			Destroy(GO);
			sound.GetComponent<AS_SoundOnHit>().Sounds=Sounds;
			sound.gameObject.transform.parent =gameObject.transform;
			Destroy(sound,3);
		}
	}
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		float distance = Vector3.Distance(bullet.pointShoot,hit.point);

		if (damageManage)
		{
			// The cast truncates: Damage 15 with DamageMult 0.5 gives 7.5, then 7.
			int dmg = (int)(bullet.Damage*(DamageMult));
			damageManage.ApplyDamage (dmg, bullet.transform.forward*bullet.HitForce, gameObject,distance,Suffix);
		}

		AddAudio(hit.point);
		base.OnHit(hit,bullet);
	}
}
