/*
 * Runs the countdown numerals, the colour pulse, the swinging rotation, the finish-window
 * placement and DontDestroy through simulated time, checking positions, parents, scale, colour and
 * which objects survive.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Job 9: the countdown and the effects that move, pulse, turn and outlive scene loads.
/// </summary>
public class EffectsTests : Scene
{
	[Fact]
	public void TheCounterShowsThreeTwoOneUnderCanvasEachGrowingFadingAndGone()
	{
		GameObject canvas = new GameObject("Canvas");
		counter count = Make<counter>("Counter");
		count.three = Number("three");
		count.two = Number("two");
		count.one = Number("one");
		// Three appears after one frame at (207, 100, 0) under Canvas.
		Engine.Run(0.02f);
		GameObject three = Assert.Single(Live("three(Clone)"));
		Assert.Equal(new Vector3(207, 100, 0), three.transform.position);
		Assert.Same(canvas.transform, three.transform.parent);
		Engine.Run(1f);
		// Both values fit a change of one unit per second over the 1.02 s since spawn: scale 1 +
		// 1.02 and alpha 1 − 1.02. The fade is therefore not stopped at zero.
		Assert.Equal(2.02f, three.transform.localScale.x, 3);
		Assert.Equal(-0.02f, three.GetComponent<Text>().color.a, 3);
		Assert.Empty(Live("two(Clone)"));
		// Each numeral lasts about two seconds. Three is gone and two shown by 2.02 s; two is gone
		// and one shown at the same spot by 4.02 s.
		Engine.Run(1f);
		Assert.Empty(Live("three(Clone)"));
		Assert.Single(Live("two(Clone)"));
		Engine.Run(2f);
		Assert.Empty(Live("two(Clone)"));
		Assert.Equal(new Vector3(207, 100, 0), Assert.Single(Live("one(Clone)")).transform.position);
	}

	static Transform Number(string name)
	{
		GameObject prefab = Prefab(name);
		prefab.AddComponent<Text>();
		prefab.AddComponent<CountDown>().ifred = true;
		return prefab.transform;
	}

	[Fact]
	public void DestroyScriptPulsesItsColourAndGoesAfterDestroyTime()
	{
		GameObject glow = new GameObject("Glow");
		SpriteRenderer sprite = glow.AddComponent<SpriteRenderer>();
		glow.AddComponent<DestroyScript>();
		// Green reads 0.5 at 0.5 s and blue 0.64 to 0.7 at 0.7 s, while red stays at exactly 255.
		// The object is gone by 1.02 s.
		Engine.Run(0.5f);
		Assert.Equal(0.5f, sprite.color.g, 3);
		Engine.Run(0.2f);
		Assert.InRange(sprite.color.b, 0.64f, 0.7f);
		Assert.Equal(255f, sprite.color.r);
		Engine.Run(0.32f);
		Assert.Empty(Live("Glow"));
	}

	/// <summary>
	/// At rotspeed 5 per frame with enabledirections 1, the angle goes 5, 10, 15, passing maxangle
	/// 10 by one step before turning back to 10 on frame 4. With enabledirections 0 the bounds are
	/// ignored and the angle falls 5 per frame to −20.
	/// </summary>
	[Theory]
	[InlineData(1, 3, 15)]
	[InlineData(1, 4, 10)]
	[InlineData(0, 4, -20)]
	public void RotationSwingsPastItsBoundsAndBackOrSpins(float enabledirections, int frames, float z)
	{
		rotationscript rotation = Make<rotationscript>("Axe");
		rotation.enabledirections = enabledirections;
		rotation.rotspeed = 5;
		rotation.minangle = -10;
		rotation.maxangle = 10;
		rotation.rotationX = 30;
		Engine.Run(frames * 0.02f);
		Assert.Equal(Quaternion.Euler(30, 0, z), rotation.transform.rotation);
	}

	[Fact]
	public void FinishWindowPositionPutsItsWindowUnderCanvasAtUnitScale()
	{
		GameObject canvas = new GameObject("Canvas");
		FinishWindowPosition window = Make<FinishWindowPosition>("Window");
		window.transform.localScale = new Vector3(3, 3, 3);
		// Once parented to Canvas, scale 3 is reset to 1 and the window sits at (190, 100, 0).
		Engine.Run(0.02f);
		Assert.Same(canvas.transform, window.transform.parent);
		Assert.Equal(new Vector3(190, 100, 0), window.transform.position);
		Assert.Equal(new Vector3(1, 1, 1), window.transform.localScale);
	}

	[Fact]
	public void DontDestroysObjectSurvivesALevelLoad()
	{
		Make<DontDestroy>("Keeper");
		new GameObject("Other");
		Application.LoadLevel("stage2");
		// The load takes effect on the next run; Keeper is kept and Other is not.
		Engine.Run(0.02f);
		Assert.Single(Live("Keeper"));
		Assert.Empty(Live("Other"));
	}
}
