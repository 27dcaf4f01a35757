/*
 * Checks how boxes, their BoxDestroyer guards, bombs, explosions and the RowScript family react to
 * contacts and triggers, using simulated frames and messages sent by name. Each test builds
 * objects with the shared Scene helpers and advances time with Engine.Run. It then asserts on
 * components, velocities and which named objects are still live.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Jobs 11 and 12: boxes landing, BoxDestroyer, bombs, explosions and the row scripts.
/// </summary>
public class BoxBombTests : Scene
{
	/// <summary>
	/// Builds a box named Box with the tag box. The AudioSource and Rigidbody2D are added before
	/// BoxScript, so both exist from the script's first frame. Passing ifmenu true gives the menu
	/// variant tested below.
	/// </summary>
	static GameObject Box(bool ifmenu)
	{
		GameObject box = Tagged("Box", "box");
		box.AddComponent<AudioSource>();
		box.AddComponent<Rigidbody2D>();
		box.AddComponent<BoxScript>().ifmenu = ifmenu;
		return box;
	}

	[Fact]
	public void ABoxNotesItsFirstLandingPlaysLaterAndItsBoxDestroyerGoes()
	{
		Player();
		GameObject box = Box(false);
		GameObject guard = new GameObject("Guard");
		guard.transform.parent = box.transform;
		guard.AddComponent<BoxDestroyer>();
		GameObject ground = Tagged("Ground", "ground");
		GameObject lamp = Tagged("Lamp", "Untagged");
		Engine.Run(0.4f);
		// The guard removes the collider of the ground-tagged object only; the Untagged lamp keeps
		// its collider.
		guard.SendMessage("OnTriggerEnter2D", ground.GetComponent<Collider2D>());
		guard.SendMessage("OnTriggerEnter2D", lamp.GetComponent<Collider2D>());
		Assert.Null(ground.GetComponent<Collider2D>());
		Assert.NotNull(lamp.GetComponent<Collider2D>());
		// The landing sets hit at once, but the sound is not playing yet. By 0.2 s later it plays
		// and the guard child is gone.
		box.SendMessage("OnCollisionEnter2D", new Collision2D(ground));
		Assert.True(box.GetComponent<BoxScript>().hit);
		Assert.False(box.GetComponent<AudioSource>().isPlaying);
		Engine.Run(0.2f);
		Assert.True(box.GetComponent<AudioSource>().isPlaying);
		Assert.Empty(Live("Guard"));
	}

	[Fact]
	public void AMenuBoxIsPushedSidewaysOnlyOnItsFirstBoxOrGroundContact()
	{
		GameObject box = Box(true);
		Engine.Run(0.02f);
		// An Untagged contact does not count. The box2 contact is the first that does, and after
		// the ground contact the velocity is exactly (600, 0), with no vertical part.
		box.SendMessage("OnCollisionEnter2D", new Collision2D(Tagged("Lamp", "Untagged")));
		Assert.False(box.GetComponent<BoxScript>().hit);
		box.SendMessage("OnCollisionEnter2D", new Collision2D(Tagged("Crate", "box2")));
		box.SendMessage("OnCollisionEnter2D", new Collision2D(Tagged("Ground", "ground")));
		Assert.True(box.GetComponent<BoxScript>().hit);
		Assert.Equal(new Vector2(600, 0), box.GetComponent<Rigidbody2D>().velocity);
	}

	[Fact]
	public void ABombHittingTheGroundExplodesAndTheExplosionClearsBoxesThenGoes()
	{
		Player();
		GameObject explosion = Prefab("prefab/Explosion");
		explosion.AddComponent<Explosion>();
		GameObject bomb = new GameObject("Bomb");
		bomb.transform.position = new Vector3(150, 200, 1);
		bomb.AddComponent<Rigidbody2D>();
		bomb.AddComponent<BombScript>().explosion = explosion.transform;
		Engine.Run(0.02f);
		// An Untagged contact leaves the bomb in place. Only the ground contact removes it,
		// leaving one explosion clone at the bomb's full position, z of 1 included.
		bomb.SendMessage("OnCollisionEnter2D", new Collision2D(Tagged("Lamp", "Untagged")));
		Assert.Single(Live("Bomb"));
		bomb.SendMessage("OnCollisionEnter2D", new Collision2D(Tagged("Ground", "ground")));
		Assert.Empty(Live("Bomb"));
		GameObject blast = Assert.Single(Live("Explosion(Clone)"));
		Assert.Equal(new Vector3(150, 200, 1), blast.transform.position);
		Engine.Run(0.02f);
		// The explosion removes a box-tagged object but not a player-tagged one. The explosion
		// itself is gone within 0.52 s of being made.
		blast.SendMessage("OnTriggerEnter2D", Tagged("Box", "box").GetComponent<Collider2D>());
		blast.SendMessage("OnTriggerEnter2D", Tagged("Hero", "player").GetComponent<Collider2D>());
		Assert.Empty(Live("Box"));
		Assert.Single(Live("Hero"));
		Engine.Run(0.5f);
		Assert.Empty(Live("Explosion(Clone)"));
	}

	/// <summary>
	/// The rows pin per-script thresholds. RowScript at level 5 drops nothing after 6 boxes but
	/// drops at 243 and 263 after 7; at level 16 it drops at 243 after only 4. RowScript36 drops at
	/// 263 with no boxes, and RowScript70 needs 31 boxes, with 30 giving none.
	/// </summary>
	[Theory]
	[InlineData(typeof(RowScript), 16, 4, new float[] { 243 })]
	[InlineData(typeof(RowScript), 5, 6, new float[0])]
	[InlineData(typeof(RowScript), 5, 7, new float[] { 243, 263 })]
	[InlineData(typeof(RowScript36), 5, 0, new float[] { 263 })]
	[InlineData(typeof(RowScript70), 5, 30, new float[0])]
	[InlineData(typeof(RowScript70), 5, 31, new float[] { 263 })]
	public void RowScriptsCountBoxesThroughTheirTriggerAndDropBombsOverTheirX(Type script, int level, int boxes, float[] heights)
	{
		PlayerPrefs.SetInt("level", level);
		GameObject row = new GameObject("Row");
		row.transform.position = new Vector3(173, 0, 0);
		Add(row, script);
		Engine.Run(0.02f);
		Collider2D box = Tagged("Box", "box").GetComponent<Collider2D>();
		Collider2D lamp = Tagged("Lamp", "Untagged").GetComponent<Collider2D>();
		// Each box trigger is paired with an Untagged one, so counting every collider would double
		// the total. For example, 6 boxes at level 5 would then pass the 7 threshold.
		for (int i = 0; i < boxes; i++)
		{
			row.SendMessage("OnTriggerEnter2D", box);
			row.SendMessage("OnTriggerEnter2D", lamp);
		}
		Engine.Run(10f);
		GameObject[] bombs = Live("Bomb(Clone)");
		Assert.Equal(heights, bombs.Select(b => b.transform.position.y).OrderBy(y => y));
		// Bombs are made at the row's own x of 173; only their height varies.
		Assert.All(bombs, b => Assert.Equal(173f, b.transform.position.x));
	}
}
