// Plays the engine's part for one stage: builds the objects a stage scene holds, with the project's own
// scripts, runs about 15 s of frames, reports a landing and a tap, and prints what came of it.
// Start: dotnet run --project example [SpawnerClass]   (RowSpawner when none is named)
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static TextWriter report;
	static readonly HashSet<GameObject> seen = new HashSet<GameObject>();

	static int Main(string[] args)
	{
		string spawnerName = args.Length > 0 ? args[0] : "RowSpawner";
		Type spawnerType = typeof(GetPrefs).Assembly.GetType(spawnerName);
		if (spawnerType == null || !spawnerType.IsSubclassOf(typeof(MonoBehaviour)))
		{
			Console.Error.WriteLine("No script named " + spawnerName);
			return 1;
		}

		new GameObject("Canvas");
		GameObject ground = new GameObject("Ground");
		ground.tag = "ground";
		GameObject player = Prefab("Player");
		player.AddComponent<PlayerControll>();
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		GetPrefs prefs = new GameObject("GetPrefs").AddComponent<GetPrefs>();
		prefs.player1 = player.transform;
		HealthText lives = Label("Lives");
		lives.isLife = true;
		HealthText stars = Label("Stars");
		stars.isStar = true;
		HealthText slows = Label("Slow");
		slows.isSlow = true;
		new GameObject("Buttons").AddComponent<ButtonsVoid>();
		counter count = new GameObject("Counter").AddComponent<counter>();
		count.three = Countdown("three");
		count.two = Countdown("two");
		count.one = Countdown("one");
		GameObject music = new GameObject("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<MusicScript>();
		GameObject spawnerObject = new GameObject(spawnerName);
		object spawner = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(spawnerType).Invoke(spawnerObject, null);
		// Prefab fields that a scene sets point at the Resources asset of the field's name.
		foreach (FieldInfo field in spawnerType.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.FieldType == typeof(Transform) && field.GetValue(spawner) == null)
			{
				field.SetValue(spawner, Prefab(field.Name).transform);
			}
		}

		// Debug.Log output of the scripts is dropped; errors still go to standard error.
		report = Console.Out;
		Console.SetOut(TextWriter.Null);
		report.WriteLine("Stage with " + spawnerName + ":");
		Frames(1f);
		GameObject hero = GameObject.Find("Player(Clone)");
		hero.SendMessage("OnCollisionEnter2D", new Collision2D(ground));
		report.WriteLine("{0:F2} s  the player lands on the ground", Time.timeSinceLevelLoad);
		Frames(6f);
		Engine.Tap(new Vector3(260, 100, 0));
		report.WriteLine("{0:F2} s  tap at (260, 100)", Time.timeSinceLevelLoad);
		Frames(0.22f);
		report.WriteLine("{0:F2} s  player velocity after the sideways push: {1}", Time.timeSinceLevelLoad, hero.GetComponent<Rigidbody2D>().velocity);
		Frames(7.78f);
		report.WriteLine("HUD: lives \"{0}\", stars \"{1}\", slow \"{2}\"", lives.GetComponent<Text>().text, stars.GetComponent<Text>().text, slows.GetComponent<Text>().text);
		return 0;
	}

	/// <summary>
	/// Runs frames one at a time and prints each object as it is spawned.
	/// </summary>
	static void Frames(float seconds)
	{
		for (int i = 0; i < (int)Math.Round(seconds / 0.02f); i++)
		{
			Engine.Run(0.02f);
			foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
			{
				if (go.name.EndsWith("(Clone)") && seen.Add(go))
				{
					report.WriteLine("{0:F2} s  {1} at {2}", Time.timeSinceLevelLoad, go.name, go.transform.position);
				}
			}
		}
	}

	static GameObject Prefab(string name)
	{
		return (GameObject)Resources.Load(name, typeof(GameObject));
	}

	static HealthText Label(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Text>();
		return go.AddComponent<HealthText>();
	}

	static Transform Countdown(string name)
	{
		GameObject prefab = Prefab(name);
		prefab.AddComponent<Text>();
		prefab.AddComponent<CountDown>();
		return prefab.transform;
	}
}
