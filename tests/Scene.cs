using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The engine stand-in holds static state, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: a new, empty engine for each test, and the objects that a stage scene holds.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Reset();
	}

	protected static GameObject Prefab(string path)
	{
		return (GameObject)Resources.Load(path, typeof(GameObject));
	}

	protected static T Make<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// AddComponent for a script type named at run time.
	/// </summary>
	protected static object Add(GameObject go, System.Type type)
	{
		return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
	}

	protected static GameObject Tagged(string name, string tag)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.AddComponent<Collider2D>();
		return go;
	}

	/// <summary>
	/// The "Player" prefab as the hero prefabs hold it: PlayerControll, body, animator, sound and
	/// collider; its FinishWin is the "prefab/FinishWindow" asset.
	/// </summary>
	protected static Transform PlayerPrefab()
	{
		GameObject prefab = Prefab("Player");
		if (prefab.GetComponent<PlayerControll>() == null)
		{
			prefab.AddComponent<PlayerControll>().FinishWin = Prefab("prefab/FinishWindow").transform;
			prefab.AddComponent<Rigidbody2D>();
			prefab.AddComponent<Animator>();
			prefab.AddComponent<AudioSource>();
			prefab.AddComponent<CircleCollider2D>();
		}
		return prefab.transform;
	}

	/// <summary>
	/// A stage's GetPrefs with the player prefab, run until the spawned player has read its prefs.
	/// </summary>
	protected static PlayerControll Player()
	{
		Make<GetPrefs>("GetPrefs").player1 = PlayerPrefab();
		Engine.Run(0.6f);
		return GameObject.Find("Player(Clone)").GetComponent<PlayerControll>();
	}

	/// <summary>
	/// Runs until the level has run more than 6 s, when taps count.
	/// </summary>
	protected static void RunPastStart()
	{
		Engine.Run(6.1f - Time.timeSinceLevelLoad);
	}

	protected static void Land(PlayerControll player)
	{
		player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Tagged("Ground", "ground")));
	}

	protected static GameObject[] Live(string name)
	{
		return Object.FindObjectsOfType<GameObject>().Where(go => go.name == name).ToArray();
	}

	/// <summary>
	/// The live objects of that name that are not in before.
	/// </summary>
	protected static List<GameObject> New(string name, ICollection<GameObject> before)
	{
		return Live(name).Where(go => !before.Contains(go)).ToList();
	}
}
