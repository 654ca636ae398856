using UnityEngine;

public class FPSController : MonoBehaviour {
	// Degrees turned for each pixel of drag.
	public float Sensitivity = 0.1f;

	public void Aim (Vector2 delta) {
		// Yaw turns about the world's up and pitch about the player's own right, so no roll builds up.
		transform.rotation = Quaternion.Euler (0, delta.x * Sensitivity, 0) * transform.rotation * Quaternion.Euler (-delta.y * Sensitivity, 0, 0);
	}
}
