using UnityEngine;

public class ObjAnimationController : MonoBehaviour {
	// TouchEvent sends the clip of the model tapped, such as "L1obj2_anim".
	public void makeAnimationTransition (string clip) {
		animation.Play (clip);
	}
}
