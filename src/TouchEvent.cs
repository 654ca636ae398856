/*
 * Turns a tap on a scene object into an animation request and a saved selection, unless an active
 * object named "play_dialog" exists. Update checks only the first touch, on the frame it begins,
 * and casts a ray from the main camera into the 3D scene. Any collider hit plays the button sound
 * if the "sound" preference is 1. The "Levelup" preference (0 to 4) picks which set of object
 * names counts. A matching tap stores the object's number 1 to 5 under "Obj" and sends
 * "makeAnimationTransition" with that level's clip name to obj_animation_controller.
 */
using UnityEngine;

public class TouchEvent : MonoBehaviour {
	public GameObject obj_animation_controller;
	public AudioSource btn_sounds;
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// GameObject.Find returns only active objects, so taps are ignored while the dialog is
		// shown and handled again once it is hidden or destroyed.
		if (GameObject.Find ("play_dialog")) {
			return;
		}
		if (Input.touchCount > 0) {
			// Checking only the Began phase of touch 0 makes a held finger fire once, and any
			// later fingers are never read.
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				// Camera.main needs an enabled camera tagged MainCamera, or this line fails on
				// every tap.
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				// Physics.Raycast sees only 3D colliders, so tapped objects need a Collider rather
				// than a Collider2D.
				if (Physics.Raycast (ray, out hit)) {
					// GetInt returns 0 for a missing key, so sound stays off until "sound" is set
					// to 1. The sound plays for any collider hit, even one no branch below
					// matches.
					if (PlayerPrefs.GetInt ("sound") == 1) {
						btn_sounds.Play ();
					}
					// A missing "Levelup" key also reads as 0, so the level 1 names apply. Values
					// outside 0 to 4 match no branch, and a tap then only plays the sound.
					if (PlayerPrefs.GetInt ("Levelup") == 0) {
						Debug.Log (hit.transform.gameObject.name);
						// Each object may be hit either by its own collider or by its Cube. Only
						// this level accepts the plain "objN" names; the others need the "L"
						// prefix. For example, a hit on "obj3" sets Obj to 3 and requests
						// "L1obj3_anim".
						if (hit.transform.gameObject.name == "obj1" || hit.transform.gameObject.name == "L1obj1Cube") {
							Debug.Log (hit.transform.gameObject.name);
							PlayerPrefs.SetInt ("Obj", 1);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L1obj1_anim");
						} else if (hit.transform.gameObject.name == "obj2" || hit.transform.gameObject.name == "L1obj2Cube") {
							// SendMessage runs the receiver before returning, so here, unlike most
							// branches, a receiver that reads "Obj" sees the value from before
							// this tap.
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L1obj2_anim");
							PlayerPrefs.SetInt ("Obj", 2);
						} else if (hit.transform.gameObject.name == "obj3" || hit.transform.gameObject.name == "L1obj3Cube") {
							PlayerPrefs.SetInt ("Obj", 3);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L1obj3_anim");
						} else if (hit.transform.gameObject.name == "obj4" || hit.transform.gameObject.name == "L1obj4Cube") {
							PlayerPrefs.SetInt ("Obj", 4);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L1obj4_anim");
						} else if (hit.transform.gameObject.name == "obj5" || hit.transform.gameObject.name == "L1obj5Cube") {
							PlayerPrefs.SetInt ("Obj", 5);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L1obj5_anim");
						}
					}else if (PlayerPrefs.GetInt ("Levelup") == 1) {
						Debug.Log(hit.transform.gameObject.name);
						if (hit.transform.gameObject.name == "L2obj1" || hit.transform.gameObject.name == "L2obj1Cube") {
							PlayerPrefs.SetInt ("Obj", 1);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L2obj1_anim");
						} else if (hit.transform.gameObject.name == "L2obj2" || hit.transform.gameObject.name == "L2obj2Cube") {
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L2obj2_anim");
							PlayerPrefs.SetInt ("Obj", 2);
						} else if (hit.transform.gameObject.name == "L2obj3" || hit.transform.gameObject.name == "L2obj3Cube") {
							PlayerPrefs.SetInt ("Obj", 3);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L2obj3_anim");
						} else if (hit.transform.gameObject.name == "L2obj4" || hit.transform.gameObject.name == "L2obj4Cube") {
							PlayerPrefs.SetInt ("Obj", 4);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L2obj4_anim");
						} else if (hit.transform.gameObject.name == "L2obj5" || hit.transform.gameObject.name == "L2obj5Cube") {
							PlayerPrefs.SetInt ("Obj", 5);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L2obj5_anim");
						}
					} else if (PlayerPrefs.GetInt ("Levelup") == 2) {
						// For example, with Levelup 2, a hit on "L3obj4Cube" sets Obj to 4 and
						// requests "L3obj4_anim".
						if (hit.transform.gameObject.name == "L3obj1" || hit.transform.gameObject.name == "L3obj1Cube") {
							PlayerPrefs.SetInt ("Obj", 1);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L3obj1_anim");
						} else if (hit.transform.gameObject.name == "L3obj2" || hit.transform.gameObject.name == "L3obj2Cube") {
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L3obj2_anim");
							PlayerPrefs.SetInt ("Obj", 2);
						} else if (hit.transform.gameObject.name == "L3obj3" || hit.transform.gameObject.name == "L3obj3Cube") {
							PlayerPrefs.SetInt ("Obj", 3);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L3obj3_anim");
						} else if (hit.transform.gameObject.name == "L3obj4" || hit.transform.gameObject.name == "L3obj4Cube") {
							PlayerPrefs.SetInt ("Obj", 4);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L3obj4_anim");
						} else if (hit.transform.gameObject.name == "L3obj5" || hit.transform.gameObject.name == "L3obj5Cube") {
							PlayerPrefs.SetInt ("Obj", 5);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L3obj5_anim");
						}
					} else if (PlayerPrefs.GetInt ("Levelup") == 3) {
						if (hit.transform.gameObject.name == "L4obj1" || hit.transform.gameObject.name == "L4obj1Cube") {
							PlayerPrefs.SetInt ("Obj", 1);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L4obj1_anim");
						} else if (hit.transform.gameObject.name == "L4obj2" || hit.transform.gameObject.name == "L4obj2Cube") {
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L4obj2_anim");
							PlayerPrefs.SetInt ("Obj", 2);
						} else if (hit.transform.gameObject.name == "L4obj3" || hit.transform.gameObject.name == "L4obj3Cube") {
							PlayerPrefs.SetInt ("Obj", 3);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L4obj3_anim");
						} else if (hit.transform.gameObject.name == "L4obj4" || hit.transform.gameObject.name == "L4obj4Cube") {
							PlayerPrefs.SetInt ("Obj", 4);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L4obj4_anim");
						} else if (hit.transform.gameObject.name == "L4obj5" || hit.transform.gameObject.name == "L4obj5Cube") {
							PlayerPrefs.SetInt ("Obj", 5);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L4obj5_anim");
						}
					}else if (PlayerPrefs.GetInt ("Levelup") == 4) {
						// The last level follows the same pattern, and a hit on any object outside
						// these ten names changes nothing.
						if (hit.transform.gameObject.name == "L5obj1" || hit.transform.gameObject.name == "L5obj1Cube") {
							PlayerPrefs.SetInt ("Obj", 1);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L5obj1_anim");
						} else if (hit.transform.gameObject.name == "L5obj2" || hit.transform.gameObject.name == "L5obj2Cube") {
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L5obj2_anim");
							PlayerPrefs.SetInt ("Obj", 2);
						} else if (hit.transform.gameObject.name == "L5obj3" || hit.transform.gameObject.name == "L5obj3Cube") {
							PlayerPrefs.SetInt ("Obj", 3);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L5obj3_anim");
						} else if (hit.transform.gameObject.name == "L5obj4" || hit.transform.gameObject.name == "L5obj4Cube") {
							PlayerPrefs.SetInt ("Obj", 4);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L5obj4_anim");
						} else if (hit.transform.gameObject.name == "L5obj5" || hit.transform.gameObject.name == "L5obj5Cube") {
							PlayerPrefs.SetInt ("Obj", 5);
							obj_animation_controller.SendMessage ("makeAnimationTransition", "L5obj5_anim");
						}
					}//end if
				}// end if
			}//end if
		}// end if
	}
}
