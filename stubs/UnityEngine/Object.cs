// Stand-in for Unity's UnityEngine.Object: cloning, destroying and keeping objects across scene loads.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Clones the object that original is or sits on into the scene and returns the clone as the
		/// type it was given.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = source.Clone();
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Enter(clone);
			if (original is GameObject)
			{
				return clone;
			}
			return clone.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.inScene = false;
				Engine.scene.Remove(go);
				return;
			}
			Component component = (Component)obj;
			component.destroyed = true;
			component.gameObject.components.Remove(component);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.Schedule(null, t, () => Destroy(obj));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}

		/// <summary>
		/// The live scene objects of type T, or the components of that type on them.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.scene)
			{
				if (go is T self)
				{
					found.Add(self);
				}
				foreach (Component component in go.components)
				{
					if (component is T match)
					{
						found.Add(match);
					}
				}
			}
			return found.ToArray();
		}
	}
}
