// Stand-in for Unity's runtime services: Time, Random, Debug, Input, Camera, Application,
// PlayerPrefs (kept in memory for the run), Resources (blank placeholder prefabs) and WaitForSeconds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		internal static double sinceLevel;

		public static float time
		{
			get { return (float)now; }
		}

		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1;

		public static float timeSinceLevelLoad
		{
			get { return (float)sinceLevel; }
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// A whole number from min up to, not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Input
	{
		internal static bool tapped;
		internal static bool down;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}
	}

	public class Camera
	{
		public static Camera main { get; } = new Camera();

		/// <summary>
		/// One screen pixel is one world unit, so the point is returned as it is.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Switches to the named level at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			values.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();

		/// <summary>
		/// The asset under path: made on first load as a blank GameObject, out of the scene, named
		/// after the path's last part.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!assets.TryGetValue(path, out GameObject asset))
			{
				asset = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
				assets[path] = asset;
			}
			return asset;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
