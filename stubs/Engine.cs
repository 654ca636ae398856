// Stand-in for the Unity engine's player loop and the device's touch screen: the host builds a scene,
// then steps frames on a simulated clock, as the engine does, and sets touches for a frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float due;
		}

		// A fresh launch: no scene, the clock at zero, no saved prefs, the ad SDKs as new.
		public static void Clear()
		{
			objects.Clear();
			routines.Clear();
			Time.frameCount = 0;
			Input.touches = new Touch[0];
			PlayerPrefs.DeleteAll();
			StartApp.StartAppWrapper.loaded = StartApp.StartAppWrapper.splashShown = HZVideoAd.available = false;
			Advertisements.Advertisement.shown = false;
		}

		// One frame: Awake then Start for new components of active objects, Update, the coroutines
		// that are due, OnGUI.
		public static void Frame()
		{
			Time.frameCount++;
			List<MonoBehaviour> live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in live) if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
			foreach (MonoBehaviour b in live) if (!b.started) { b.started = true; Call(b, "Start", null); }
			foreach (MonoBehaviour b in live) Call(b, "Update", null);
			foreach (Routine r in routines.ToArray()) if (r.due <= Time.time + 0.001f) Step(r);
			foreach (MonoBehaviour b in live) Call(b, "OnGUI", null);
		}

		public static void Run(float seconds)
		{
			for (int i = (int)System.Math.Round(seconds / Time.deltaTime); i > 0; i--) Frame();
		}

		public static void Tap(float x, float y)
		{
			Touch(TouchPhase.Began, x, y, 0, 0);
			Touch(TouchPhase.Ended, x, y, 0, 0);
		}

		public static void Drag(float x1, float y1, float x2, float y2)
		{
			Touch(TouchPhase.Began, x1, y1, 0, 0);
			Touch(TouchPhase.Moved, x2, y2, x2 - x1, y2 - y1);
			Touch(TouchPhase.Ended, x2, y2, 0, 0);
		}

		static void Touch(TouchPhase phase, float x, float y, float dx, float dy)
		{
			Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) } };
			Frame();
			Input.touches = new Touch[0];
		}

		// Calls a message method, public or not, on a live component of an active object; a method
		// that returns IEnumerator runs as a coroutine.
		internal static bool Call(Component c, string method, object value)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || !c || !c.gameObject.activeSelf) return false;
			object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			if (result is IEnumerator routine) StartCoroutine((MonoBehaviour)c, routine);
			return true;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			if (r.owner && r.steps.MoveNext()) r.due = Time.time + (r.steps.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime);
			else routines.Remove(r);
		}
	}
}
