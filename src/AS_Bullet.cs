using UnityEngine;

public class AS_Bullet : MonoBehaviour {
	public Vector3 pointShoot;
	public float Damage;
	public float HitForce;

	void Start () {
		// The flight is the bullet's line from where it was shot: the first collider on it is hit.
		pointShoot = transform.position;
		RaycastHit hit;
		AS_BulletHiter hiter = null;
		if (Physics.Raycast (new Ray (pointShoot, transform.forward), out hit)) {
			hiter = hit.transform.GetComponent<AS_BulletHiter> ();
		}
		if (hiter) {
			hiter.OnHit (hit, this);
		} else {
			Destroy (gameObject);
		}
	}
}
