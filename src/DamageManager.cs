/*
 * Keeps an enemy's hit points: the body and head receivers both subtract the damage as given and
 * log what is left, and the object is destroyed when it reaches zero.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour {
	public int HP = 100;

	public void ApplyDamageBody (int damage, Vector3 force, float distance, int suffix) {
		ApplyDamage (damage);
	}

	public void ApplyDamageHead (int damage, Vector3 force, float distance, int suffix) {
		ApplyDamage (damage);
	}

	void ApplyDamage (int damage) {
		// Once dead, later hits neither log nor destroy again.
		if (HP <= 0) {
			return;
		}
		HP -= damage;
		Debug.Log (gameObject.name + " takes " + damage + " damage, " + HP + " left");
		// At none left the enemy dies, once, and leaves play.
		if (HP <= 0) {
			Debug.Log (gameObject.name + " dies");
			Destroy (gameObject);
		}
	}
}
