// Stand-in for the Unity 4 engine (UnityEngine): the types and members that the game's scripts call,
// plain and without a renderer. Sounds print a line; physics is only the ray test against capsules
// taken as spheres. The frame loop that the engine runs is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Like the engine's: a destroyed object, or a component of one, counts as false.
		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed && !(obj is Component c && c.gameObject.destroyed);

		/// <summary>
		/// Takes effect at once here and removes a GameObject from Engine.objects; Unity defers
		/// Destroy to the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go) Engine.objects.Remove(go);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public Animation animation => GetComponent<Animation>();
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Exists(required.type.IsInstanceOfType)) AddComponent(required.type);
			// Awake waits for the next Engine.Frame here; Unity runs Awake inside AddComponent
			// when the object is active.
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray()) received |= Engine.Call(c, methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);
		public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.activeSelf && o.tag == tag);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 forward => rotation * Vector3.forward;
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public float magnitude => (float)Math.Sqrt(Dot(this, this));
		public Vector3 normalized => this * (1 / magnitude);
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 t = new Vector3(q.y * v.z - q.z * v.y, q.z * v.x - q.x * v.z, q.x * v.y - q.y * v.x) * 2;
			return v + t * q.w + new Vector3(q.y * t.z - q.z * t.y, q.z * t.x - q.x * t.z, q.x * t.y - q.y * t.x);
		}

		// Degrees; z first, then x, then y, as the engine applies them.
		public static Quaternion Euler(float x, float y, float z) => Axis(0, y, 0) * Axis(x, 0, 0) * Axis(0, 0, z);

		static Quaternion Axis(float x, float y, float z)
		{
			double half = (x + y + z) * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(x == 0 ? 0 : s, y == 0 ? 0 : s, z == 0 ? 0 : s, (float)Math.Cos(half));
		}

		public static Quaternion LookRotation(Vector3 forward) => Euler(
			(float)(-Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) * 180 / Math.PI),
			(float)(Math.Atan2(forward.x, forward.z) * 180 / Math.PI), 0);

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = dot < 0 ? -1 : 1, wa = 1 - t, wb = t;
			double angle = Math.Acos(Math.Min(1, dot * sign));
			if (angle > 0.001)
			{
				wa = (float)(Math.Sin(wa * angle) / Math.Sin(angle));
				wb = (float)(Math.Sin(wb * angle) / Math.Sin(angle));
			}
			wb *= sign;
			return new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Time
	{
		/// <summary>
		/// Fixed here, so Time.time counts frames at 60 a second; Unity measures each frame's real
		/// length.
		/// </summary>
		public static float deltaTime = 1 / 60f;
		public static int frameCount;
		public static float time => frameCount * deltaTime;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory for this process only; Unity's PlayerPrefs persist on the device between
		/// runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public static class Application
	{
		public static int loadedLevel;
		public static int targetFrameRate;
	}

	public static class Screen
	{
		public static int width, height;
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

		public Ray ScreenPointToRay(Vector2 position)
		{
			float h = (float)Math.Tan(fieldOfView * Math.PI / 360);
			Vector3 view = new Vector3((position.x * 2 / Screen.width - 1) * h * Screen.width / Screen.height, (position.y * 2 / Screen.height - 1) * h, 1);
			return new Ray(transform.position, transform.rotation * view);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Transform transform;
	}

	public static class Physics
	{
		// The nearest collider of an active object whose sphere the ray enters or starts in.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject o in Engine.objects)
			{
				CapsuleCollider collider = o.GetComponent<CapsuleCollider>();
				// Only the radius is used: each capsule is a sphere around its position here,
				// while Unity tests the capsule's full height.
				if (!o.activeSelf || collider == null) continue;
				Vector3 offset = ray.origin - o.transform.position;
				float b = Vector3.Dot(offset, ray.direction), d = b * b - Vector3.Dot(offset, offset) + collider.radius * collider.radius;
				if (d < 0) continue;
				float t = -b - (float)Math.Sqrt(d);
				// A ray starting inside a sphere hits its far side here; Unity's Raycast does not
				// report colliders that the ray starts inside.
				if (t < 0) t = -b + (float)Math.Sqrt(d);
				if (t < 0 || t >= hit.distance) continue;
				hit = new RaycastHit { point = ray.origin + ray.direction * t, distance = t, transform = o.transform };
			}
			return hit.transform != null;
		}
	}

	public class CapsuleCollider : Component
	{
		public float radius = 0.5f;
	}

	public enum PlayMode { StopSameLayer, StopAll }

	public class Animation : Component
	{
		// The clip last played, which the host shows.
		public string playing;
		/// <summary>
		/// Only records the name and returns nothing; Unity's Play returns false for a clip that
		/// does not exist.
		/// </summary>
		public void Play(string animation, PlayMode mode = PlayMode.StopSameLayer) => playing = animation;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play() => Debug.Log(gameObject.name + " plays " + clip.name);
		public void PlayOneShot(AudioClip clip, float volumeScale) => Debug.Log(gameObject.name + " plays " + clip.name + " at volume " + volumeScale);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log(clip.name + " plays at " + position);
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) => this.type = type;
	}

	/// <summary>
	/// Empty here, with no path-finding or movement, unlike Unity's agent.
	/// </summary>
	public class NavMeshAgent : Component
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
	}
}
