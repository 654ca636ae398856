using UnityEngine;

public class TouchScreenVal {
	Rect area;
	int fingerId = -1;

	public TouchScreenVal (Rect area) {
		this.area = area;
	}

	// The movement this frame of the finger whose touch began inside the area; zero when there is
	// none, or while not active.
	public Vector2 OnDragDirection (bool active) {
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch (i);
			if (touch.phase == TouchPhase.Began && area.Contains (touch.position)) {
				fingerId = touch.fingerId;
			} else if (touch.fingerId == fingerId) {
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
					fingerId = -1;
				} else if (active) {
					return touch.deltaPosition;
				}
			}
		}
		return Vector2.zero;
	}
}
