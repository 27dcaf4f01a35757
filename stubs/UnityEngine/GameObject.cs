// Stand-in for Unity's GameObject: a named, tagged holder of components in the scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		internal bool keep;

		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = Attach(new Transform());
			if (inScene)
			{
				Engine.Enter(this);
			}
		}

		T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T match)
				{
					return match;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			T component = Attach((T)Activator.CreateInstance(typeof(T), true));
			if (inScene)
			{
				Engine.Awake(component);
			}
			return component;
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(go => go.name == name);
		}

		/// <summary>
		/// Calls the named method, with value when it takes one, on every script of this object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour behaviour)
				{
					Engine.Send(behaviour, methodName, value);
				}
			}
		}

		/// <summary>
		/// Copies this object and its components, out of the scene; fields that point at this object
		/// or its components point at the copy's.
		/// </summary>
		internal GameObject Clone()
		{
			GameObject clone = new GameObject(name + "(Clone)", false);
			clone.tag = tag;
			clone.components.Clear();
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			map[this] = clone;
			foreach (Component component in components)
			{
				Component copy = component.Copy();
				map[component] = copy;
				clone.components.Add(copy);
			}
			clone.transform = (Transform)map[transform];
			foreach (Component copy in clone.components)
			{
				for (Type type = copy.GetType(); type != typeof(Object); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(copy);
						if (value != null && map.TryGetValue(value, out object target))
						{
							field.SetValue(copy, target);
						}
					}
				}
			}
			clone.transform.parent = null;
			return clone;
		}
	}
}
