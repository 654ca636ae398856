/*
 * Turns a bullet hit on a head collider into head damage on the root's DamageManager, tripling
 * bullet damage by default.
 */
using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class Hit_Head : AS_BulletHiter
{
    public DamageManager damageManage;
    public int Suffix = 2;

    public float DamageMult = 3;

    void Start()
    {
        if (damageManage == null)
        {
            damageManage = RootObject.GetComponent<DamageManager>();
        }
    }

    /// <summary>
    /// With the default multiplier, 25 damage gives 75; non-integer products are truncated, e.g. 25
    /// × 2.5 = 62.5 gives 62.
    /// </summary>
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        // Distance from the shot origin to the impact point is passed to the damage manager along
        // with a push of bullet direction times HitForce.
        float distance = Vector3.Distance(bullet.pointShoot, hit.point);

        if (damageManage)
        {
            int damage = (int)(bullet.Damage * DamageMult);

            damageManage.ApplyDamageHead(damage, bullet.transform.forward * bullet.HitForce, distance, Suffix);
        }
        
        AddAudio(hit.point);

        base.OnHit(hit, bullet);
    }
}
