// Stand-in for Unity's built-in components that these scripts use: Rigidbody2D (forces change velocity,
// no simulation), Collider2D, CircleCollider2D, Collision2D, Animator, AudioSource and SpriteRenderer.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float gravityScale { get; set; } = 1;

		/// <summary>
		/// One 0.02 s physics step of force on a body of mass 1.
		/// </summary>
		public void AddForce(Vector2 force)
		{
			velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
		}
	}

	public class Collider2D : Component
	{
	}

	public class CircleCollider2D : Collider2D
	{
	}

	/// <summary>
	/// A contact that the host reports with SendMessage("OnCollisionEnter2D", ...).
	/// </summary>
	public class Collision2D
	{
		public GameObject gameObject { get; }

		public Collision2D(GameObject other)
		{
			gameObject = other;
		}
	}

	public class Animator : Component
	{
		Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger(string name)
		{
			integers.TryGetValue(name, out int value);
			return value;
		}

		internal override Component Copy()
		{
			Animator copy = (Animator)base.Copy();
			copy.integers = new Dictionary<string, int>(integers);
			return copy;
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}
	}

	public class SpriteRenderer : Component
	{
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}
}
