/*
 * Feeds drag input into FPSController aiming and forwards shoot requests to GunHanddle. Awake
 * caches both components and reloads the gun; Start resets the zoom flags, caps the frame rate at
 * 60 and, only when GameController.is_touch is false, builds the drag areas that Update reads.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour {
	private GunHanddle gunHanddle;
	private FPSController FPSmotor;
	public static bool zoomactive = false;

	private TouchScreenVal touchMove;
	private TouchScreenVal touchAim;
	private TouchScreenVal touchShoot;
	private TouchScreenVal touchZoom;

	public Touch touch;

	private static bool zoomplus;

	private void Start () {
		zoomactive = false;
		zoomplus = false;
		Application.targetFrameRate = 60;
		if (!GameController.is_touch) {
			// Spans the full height and the left part of the width, for example 1000 of 1200
			// pixels.
			touchMove = new TouchScreenVal (new Rect (0, 0, Screen.width /1.2f, Screen.height));
			touchAim = new TouchScreenVal (new Rect (Screen.width / 2, Screen.height / 2, Screen.width , Screen.height));
		}
	}

	private void Awake () {
		FPSmotor = GetComponent<FPSController>();
		gunHanddle = GetComponent<GunHanddle>();
		gunHanddle.Reload();
	}

	private void Update () {
		
		// No drag areas while GameController.is_touch: nothing to aim by.
		if (touchMove == null) return;


		Vector2 FPSInput = touchMove.OnDragDirection(true);

		FPSmotor.Aim (FPSInput);


	}
	/// <summary>
	/// A false argument does nothing.
	/// </summary>
	public void Is_shooitng(bool is_shoot) {
		if (is_shoot) {
			gunHanddle.Shoot ();
		}
	}
	 
}
