using UnityEngine;

public class GunHanddle : MonoBehaviour {
	public int AmmoMax = 30;
	public int Ammo;
	public float Damage = 7.5f;
	public float HitForce = 100f;

	public void Reload () {
		Ammo = AmmoMax;
	}

	// Fires one round from the player along its aim while the gun holds any.
	public void Shoot () {
		if (Ammo <= 0) {
			return;
		}
		Ammo--;
		GameObject obj = new GameObject ("Bullet");
		obj.transform.position = transform.position;
		obj.transform.rotation = transform.rotation;
		AS_Bullet bullet = obj.AddComponent<AS_Bullet> ();
		bullet.Damage = Damage;
		bullet.HitForce = HitForce;
	}
}
