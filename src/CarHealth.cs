/*
 * Passes hits on a car part to a DamageManager that Start looks up once under the root when none
 * is assigned. A collision with an object tagged OpponentDamage, while hp is not negative, only
 * refreshes the health bar and spawns a hit-sound object that is destroyed after 3 seconds; it
 * applies no damage here. Bullet hits scale the bullet's damage by DamageMult and pass force,
 * distance and Suffix on.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarHealth :AS_BulletHiter
{
	public Slider HealthBar;
	public DamageManager damageManage;
	public int damage=5;
	public float DamageMult=1;
	public bool useCustomDamgaer=true;
	void Start(){
		if (damageManage==null&&transform.root) {
			damageManage=transform.root.GetComponentInChildren<DamageManager>();
		}
	}
	void OnCollisionEnter(Collision collision)
	{
		if (useCustomDamgaer&&collision.gameObject.CompareTag("OpponentDamage")&& damageManage.hp>=0) {
			
			HealthBar.value=damageManage.hp;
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
			// The cast truncates, so Damage 7 with DamageMult 1.5 gives 10.
			int dmg = (int)(bullet.Damage*(DamageMult));
			damageManage.ApplyDamage (dmg, bullet.transform.forward*bullet.HitForce, gameObject,distance,Suffix);
		}

		AddAudio(hit.point);
		base.OnHit(hit,bullet);
	}
}
