// The start: builds the game's scene as its scene file would, then runs the engine's loop at 60
// frames a second on host events read from standard input, one a line. After each line it prints
// each object that has an Animation: its name, position and the clip playing.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Build();
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try { Handle(line); }
			catch (Exception e) { Console.WriteLine("Error: " + e.GetBaseException().Message); }
			foreach (GameObject o in Engine.objects.Where(o => o.animation))
				Console.WriteLine(o.name + " " + o.transform.position + " " + o.animation.playing);
		}
	}

	// wait SECONDS | tap X Y | drag X1 Y1 X2 Y2 | send OBJECT METHOD [ARG] | pref KEY N
	public static void Handle(string line)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] n = a.Skip(1).Select(s => float.TryParse(s, out float f) ? f : 0).ToArray();
		switch (a.FirstOrDefault())
		{
			case "wait": Engine.Run(n[0]); break;
			case "tap": Engine.Tap(n[0], n[1]); break;
			case "drag": Engine.Drag(n[0], n[1], n[2], n[3]); break;
			case "pref": PlayerPrefs.SetInt(a[1], (int)n[1]); break;
			case "send":
				object arg = a.Length < 4 ? null : int.TryParse(a[3], out int i) ? i : bool.TryParse(a[3], out bool b) ? b : a[3];
				(GameObject.Find(a[1]) ?? throw new ArgumentException("no object named " + a[1])).SendMessage(a[2], arg);
				Engine.Frame();
				break;
			case null: break;
			default: Console.WriteLine("Unknown event: " + line); break;
		}
	}

	// Scene 0 on a 1200x800 screen. The player at (0, 1, 0) looks along z at the standing enemy;
	// the camera at (100, 0, 0) sees the models, a row for each level, ten units ahead.
	public static void Build()
	{
		Screen.width = 1200;
		Screen.height = 800;
		Application.loadedLevel = 0;
		GameObject player = Place("Player", 0, 1, 0);
		player.tag = "Player";
		player.AddComponent<GunHanddle>();
		player.AddComponent<FPSInputController>();
		Place("Main Camera", 100, 0, 0).AddComponent<Camera>().gameObject.tag = "MainCamera";
		Enemy<EnemyAione>(-20);
		Enemy<EnemyAione1>(20);
		Enemy<EnemyAione2>(40);
		GameObject enemy = Place("EnemyAnimation", 0, 1, 10);
		enemy.AddComponent<Animation>();
		enemy.AddComponent<EnemyAnimation>();
		enemy.AddComponent<DamageManager>();
		Hiter<Hit_Body>(1, 0.5f, enemy);
		Hiter<Hit_Head>(1.9f, 0.3f, enemy);
		GameObject controller = Place("ObjAnimationController", 100, 0, 0);
		controller.AddComponent<Animation>();
		controller.AddComponent<ObjAnimationController>();
		TouchEvent touchEvent = Place("TouchEvent", 0, 0, 0).AddComponent<TouchEvent>();
		touchEvent.obj_animation_controller = controller;
		touchEvent.btn_sounds = touchEvent.gameObject.AddComponent<AudioSource>();
		touchEvent.btn_sounds.clip = new AudioClip { name = "click" };
		for (int level = 1; level <= 5; level++)
			for (int slot = 1; slot <= 5; slot++)
				Place((level == 1 ? "" : "L" + level) + "obj" + slot, 94 + 2 * slot, 6 - 2 * level, 10).AddComponent<CapsuleCollider>();
		Place("AdCaller", 0, 0, 0).AddComponent<AdCaller>();
		Place("ButtonAds", 0, 0, 0).AddComponent<ButtonAds>();
	}

	// A patrolling Terror_L1 that starts five units short of its first waypoint.
	static void Enemy<T>(float x) where T : MonoBehaviour, new()
	{
		GameObject go = Place("Terror_L1", x, 0, 30);
		go.AddComponent<Animation>();
		go.AddComponent<AudioSource>();
		dynamic enemy = go.AddComponent<T>();
		enemy.stop = 1f;
		enemy.Points = new[] { Place("Point", x, 0, 35), Place("Point", x, 0, 45) };
		if (enemy is EnemyAione)
		{
			enemy.spark = Place("spark", x, 1, 30);
			enemy.FireSound = new AudioClip { name = "FireSound" };
		}
	}

	static void Hiter<T>(float y, float radius, GameObject root) where T : AS_BulletHiter, new()
	{
		T hiter = Place(typeof(T).Name, 0, y, 10).AddComponent<T>();
		hiter.RootObject = root;
		hiter.Sound = new AudioClip { name = "HitSound" };
		hiter.GetComponent<CapsuleCollider>().radius = radius;
	}

	static GameObject Place(string name, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}
}
