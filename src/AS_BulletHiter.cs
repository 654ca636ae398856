/*
 * Receives the hits AS_Bullet reports: the base OnHit only destroys the bullet, and AddAudio plays
 * Sound at a point when one is set.
 */
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour {
	public GameObject RootObject;
	public AudioClip Sound;

	public void AddAudio (Vector3 point) {
		if (Sound) {
			AudioSource.PlayClipAtPoint (Sound, point);
		}
	}

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet) {
		// The bullet ends where it hits.
		Destroy (bullet.gameObject);
	}
}
