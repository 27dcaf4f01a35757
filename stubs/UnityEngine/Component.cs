// Stand-in for Unity's Component, Transform and MonoBehaviour: what sits on a GameObject, and the
// script base with Invoke and coroutines on scaled time.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal bool destroyed;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.Euler(0, 0, 0);
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Transform parent { get; set; }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal bool alive
		{
			get { return !destroyed && gameObject.inScene; }
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}

		/// <summary>
		/// Calls the named method once after time seconds of scaled time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, time, () => Engine.Send(this, methodName, null));
		}

		/// <summary>
		/// Runs the named method at once up to its first yield, then resumes it after each wait.
		/// </summary>
		public void StartCoroutine(string methodName, object value)
		{
			MethodInfo method = Engine.FindMethod(GetType(), methodName);
			Type parameter = method.GetParameters()[0].ParameterType;
			object argument = Convert.ChangeType(value, parameter);
			Step((IEnumerator)method.Invoke(this, new object[] { argument }));
		}

		void Step(IEnumerator routine)
		{
			bool more;
			try
			{
				more = routine.MoveNext();
			}
			catch (Exception e)
			{
				Engine.Report(e);
				return;
			}
			if (more)
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Engine.Schedule(this, wait == null ? 0f : wait.seconds, () => Step(routine));
			}
		}
	}
}
