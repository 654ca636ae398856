using UnityEngine;

public class EnemyAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Replayed every frame, so this enemy holds the idle rifle pose.
		gameObject.animation.Play("Idle_Rifle");
	}
}
