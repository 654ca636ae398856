using UnityEngine;

public class GameController : MonoBehaviour {
	// Read by FPSInputController.Start: while false, the player aims by dragging on the screen.
	public static bool is_touch = false;
}
