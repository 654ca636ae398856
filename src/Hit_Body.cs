/*
 * Turns a bullet hit on a body collider into body damage on the DamageManager of the hit object's
 * root, then plays hit audio and the base handling.
 */
using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class Hit_Body : AS_BulletHiter
{
	public int Suffix;
	public DamageManager damageManage;
	public float DamageMult = 1;

	void Start () 
	{
		if (damageManage == null) 
        {
			damageManage = RootObject.GetComponent<DamageManager> ();
		}
	}
	

	/// <summary>
	/// Damage is truncated toward zero, e.g. 25 × 1.5 = 37.5 gives 37; audio and base handling run
	/// even without a DamageManager.
	/// </summary>
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        float distance = Vector3.Distance(bullet.pointShoot, hit.point);

        if (damageManage)
        {
            int damage = (int)(bullet.Damage * DamageMult);

            damageManage.ApplyDamageBody(damage, bullet.transform.forward * bullet.HitForce, distance, Suffix);
        }

        AddAudio(hit.point);

		base.OnHit(hit, bullet);
	}
}
