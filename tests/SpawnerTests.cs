/*
 * Runs the box spawners, each looked up by type name, through simulated seconds and checks the
 * warnings and boxes they make. Spawned objects are told apart by clone name and x position, which
 * must fall in the eight lanes. The round tests pair each batch of warnings with the boxes that
 * follow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Object = UnityEngine.Object;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 10: the box rows that the 40 spawners drop.
/// </summary>
public class SpawnerTests : Scene
{
	/// <summary>
	/// Lane centres 15 apart, from 143 to 248.
	/// </summary>
	static readonly float[] Lanes = { 143, 158, 173, 188, 203, 218, 233, 248 };

	public static TheoryData<string> Spawners = new TheoryData<string>(
		"AltRowSpawner", "BombRowSpawner", "BombRowSpawner2", "BombRowSpawner3", "BombWaveSpawner",
		"DoubleDropSpawner", "ExtendedRowSpawner", "FallingRowSpawner", "FallingRowsBoxTwo",
		"FallingRowsLongCycle", "FallingRowsShortCycle", "FallingRowsWithBombs", "FixedPatternSpawner",
		"FixedRowSpawnerOne", "FixedRowSpawnerTwo", "Instatiater", "LongPatternRowSpawner",
		"ObstacleRowSpawnerA", "ObstacleRowSpawnerB", "PairedRowSpawner", "PatternRowSpawner",
		"PatternRowSpawner2", "RandomBombSpawner", "RandomRowQuickSpawner", "RandomRowSpawner",
		"RandomRowSpawner2", "RowSpawner", "SequentialRowSpawner", "ShortCycleDoubleSpawner",
		"ShortCycleRowSpawner", "SimpleRowSpawner", "SingleDropSpawner", "SlidingRowSpawner",
		"StairRowSpawner", "TimedRowSpawner", "TripleDropSpawner", "TripleRandomRowSpawner",
		"WarningBoxSpawner", "WarningRowSpawner", "WarningRowSpawnerV2");

	[Theory]
	[MemberData(nameof(Spawners))]
	public void EachSpawnerDropsWarningsAndBoxesWithinItsFirstRounds(string name)
	{
		Make<GetPrefs>("GetPrefs").player1 = PlayerPrefab();
		// Assembly.GetType returns null for a name that matches no type in the assembly holding
		// GetPrefs.
		Type type = typeof(GetPrefs).Assembly.GetType(name);
		object spawner = Add(new GameObject(name), type);
		// Instatiater's prefabs are set by its scene, as Resources assets.
		foreach (FieldInfo field in type.GetFields().Where(f => f.FieldType == typeof(Transform)))
		{
			field.SetValue(spawner, Prefab("prefab/" + field.Name).transform);
		}
		Engine.Run(25f);
		// After 25 s at least one warning clone and one box clone must exist. The fragments arning
		// and ox match Warning or warning, and Box or box, alike.
		Assert.NotEmpty(Clones("arning"));
		Assert.NotEmpty(Clones("ox"));
	}

	[Theory]
	[InlineData("BombRowSpawner")]
	[InlineData("ExtendedRowSpawner")]
	[InlineData("PatternRowSpawner")]
	[InlineData("FallingRowSpawner")]
	[InlineData("ShortCycleDoubleSpawner")]
	[InlineData("SingleDropSpawner")]
	[InlineData("RandomRowSpawner2")]
	[InlineData("RandomBombSpawner")]
	public void EachRoundDropsItsBoxesInTheLanesItWarnedAndNowhereElse(string name)
	{
		Add(new GameObject(name), typeof(GetPrefs).Assembly.GetType(name));
		HashSet<GameObject> seen = new HashSet<GameObject>();
		List<float> warned = null;
		List<float> dropped = new List<float>();
		int rounds = 0;
		// 2000 frames of 0.02 s cover 40 s. seen.Add returns false for objects already met, so
		// spawned holds only objects new this frame.
		for (int frame = 0; frame < 2000; frame++)
		{
			Engine.Run(0.02f);
			GameObject[] spawned = Object.FindObjectsOfType<GameObject>().Where(seen.Add).ToArray();
			dropped.AddRange(spawned.Where(go => go.name.StartsWith("Box")).Select(go => go.transform.position.x));
			float[] warnings = spawned.Where(go => go.name == "Warning(Clone)").Select(go => go.transform.position.x).ToArray();
			// A new batch of warnings closes the previous round. The boxes dropped since then must
			// sit exactly on the earlier warned x values, repeats counted, and in the lanes. The
			// first batch only opens a round, and the last round is never checked.
			if (warnings.Length > 0)
			{
				if (warned != null)
				{
					Assert.Equal(warned.OrderBy(x => x), dropped.OrderBy(x => x));
					Assert.All(dropped, x => Assert.Contains(x, Lanes));
					rounds++;
				}
				warned = warnings.ToList();
				dropped = new List<float>();
			}
		}
		// Ten closed rounds need eleven warning batches within the 40 s.
		Assert.True(rounds >= 10);
	}

	[Theory]
	[InlineData("FixedPatternSpawner")]
	[InlineData("FixedRowSpawnerOne")]
	[InlineData("FixedRowSpawnerTwo")]
	[InlineData("PatternRowSpawner2")]
	[InlineData("StairRowSpawner")]
	[InlineData("BombWaveSpawner")]
	[InlineData("ObstacleRowSpawnerA")]
	[InlineData("ObstacleRowSpawnerB")]
	public void StackedBoxesStartOnTheRowsFifteenApartFromRowOne(string name)
	{
		Add(new GameObject(name), typeof(GetPrefs).Assembly.GetType(name));
		Engine.Run(48f);
		GameObject[] boxes = Clones("Box");
		Assert.NotEmpty(boxes);
		// Every box y must be 243 plus a whole number of 15s, such as 243 or 258; a y of 250
		// leaves 7 and fails.
		Assert.All(boxes, b => Assert.Equal(0f, (b.transform.position.y - 243f) % 15f));
	}

	static GameObject[] Clones(string part)
	{
		// Only instantiated copies, whose names end in (Clone), are counted.
		return Object.FindObjectsOfType<GameObject>().Where(go => go.name.Contains(part) && go.name.EndsWith("(Clone)")).ToArray();
	}

	[Fact]
	public void RowSpawnerWarnsLanesAndDropsBox4sInThem()
	{
		Make<RowSpawner>("Spawner");
		// By 12 s RowSpawner has dropped eight Box4 clones at y 248, each under a lane it warned,
		// with the warnings at y 193.
		Engine.Run(12f);
		float[] warned = Live("Warning(Clone)").Select(w => w.transform.position.x).ToArray();
		GameObject[] boxes = Live("Box4(Clone)");
		Assert.Equal(8, boxes.Length);
		Assert.All(Live("Warning(Clone)"), w => Assert.Equal(193f, w.transform.position.y));
		Assert.All(warned, x => Assert.Contains(x, Lanes));
		Assert.All(boxes, b => Assert.Contains(b.transform.position.x, warned));
		Assert.All(boxes, b => Assert.Equal(248f, b.transform.position.y));
	}

	[Fact]
	public void PatternRowSpawnerDropsItsWarnedWallsOnRoundsFiveAndNineAndBombsOnOneAndFive()
	{
		Make<PatternRowSpawner>("Spawner");
		// After 7 s of lead-in come eleven windows of 1.5 s, so round 5 covers 14.5 to 16 s.
		// Objects are judged against the snapshot taken just before each window.
		Engine.Run(7f);
		List<int> bombRounds = new List<int>();
		for (int round = 0; round <= 10; round++)
		{
			HashSet<GameObject> before = new HashSet<GameObject>(Object.FindObjectsOfType<GameObject>());
			Engine.Run(1.5f);
			float[] warned = New("Warning(Clone)", before).Select(w => w.transform.position.x).ToArray();
			float[] boxes = New("Box3(Clone)", before).Select(b => b.transform.position.x).OrderBy(x => x).ToArray();
			if (New("Bomb(Clone)", before).Count > 0)
			{
				bombRounds.Add(round);
			}
			if (round == 5)
			{
				// Round 5 drops boxes in every lane but 203 and 218, each one warned.
				Assert.Equal(new float[] { 143, 158, 173, 188, 233, 248 }, boxes);
				Assert.All(boxes, x => Assert.Contains(x, warned));
			}
			if (round == 9)
			{
				// Round 9's wall is every lane but 158 and 173. These six lanes must be both
				// warned and dropped, though others may be too.
				float[] wall = { 143, 188, 203, 218, 233, 248 };
				Assert.All(wall, x => Assert.Contains(x, boxes));
				Assert.All(wall, x => Assert.Contains(x, warned));
			}
		}
		// Bombs appear in rounds 1, 5 and 10 and in no other round.
		Assert.Equal(new[] { 1, 5, 10 }, bombRounds);
	}
}
