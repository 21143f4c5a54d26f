using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the scripts as the engine does: objects with their scripts added, and the stand-in's frame step.
/// </summary>
public class ScriptTests
{
	private readonly StringWriter output = new StringWriter();

	public ScriptTests()
	{
		Engine.Reset();
		System.Console.SetOut(output);
	}

	private static void WriteEvents(string events)
	{
		File.WriteAllText(Application.dataPath + "/AllEvents.json", "[" + events + "]");
	}

	/// <summary>
	/// Steps frames of a quarter second and reads a value after each.
	/// </summary>
	private static T[] Frames<T>(int count, System.Func<T> read)
	{
		return Enumerable.Range(0, count).Select(frame => { Engine.Frame(0.25f); return read(); }).ToArray();
	}

	[Fact]
	public void Reader_fires_events_in_match_time_and_quits_on_Escape()
	{
		WriteEvents("{\"replaytime\":100},{\"replaytime\":145},{\"replaytime\":160},{\"replaytime\":190}");
		Reader reader = new GameObject().AddComponent<Reader>();
		// An event that fires waits out its gap since the event before it: 0, 45 ticks (1.5 s), 15 ticks (0.5 s).
		Assert.Equal(new[] { 1, 2, 2, 2, 2, 2, 2, 2, 3, 3, 3, 4 }, Frames(12, () => reader.counter));
		Assert.False(Engine.quitCalled);
		Engine.Press(KeyCode.Escape);
		Engine.Frame(0.25f);
		Assert.True(Engine.quitCalled);
	}

	[Fact]
	public void Reader_spawns_a_Bubble_in_the_column_of_a_listed_hero_only()
	{
		WriteEvents("{\"attacker\":\"npc_dota_hero_juggernaut\",\"replaytime\":0},{\"attacker\":\"npc_dota_creep\",\"replaytime\":0},{\"replaytime\":0}");
		new GameObject().AddComponent<Reader>();
		Frames(3, () => 0);
		GameObject bubble = Assert.Single(Engine.scene.Skip(1));
		// Spawned at -0.5 on the first frame, it has risen for two frames of Bubble's 1 unit a second since.
		Assert.Equal(new Vector3(-8.5f, 0f, 0f), bubble.transform.position);
		Assert.Equal(new Color(88f/255, 221f/255, 166f/255, 1f), bubble.renderer.material.color);
		Assert.Contains("npc_dota_hero_juggernaut event generated.", output.ToString());
		Assert.Contains("npc_dota_creep event ignored.", output.ToString());
		Assert.Contains(" -  event ignored.", output.ToString());
	}

	[Fact]
	public void Reader_with_no_events_throws_in_Start_and_spawns_nothing()
	{
		WriteEvents("");
		Reader reader = new GameObject().AddComponent<Reader>();
		Frames(2, () => 0);
		Assert.Contains("IndexOutOfRangeException", output.ToString());
		Assert.Single(Engine.scene);
		Assert.Equal(0, reader.counter);
	}

	[Fact]
	public void Reader2_moves_through_the_events_at_framerate_ticks_a_second()
	{
		WriteEvents("{\"replaytime\":0},{\"replaytime\":15},{\"replaytime\":20}");
		Reader2.framerate = 15;
		Reader2 reader = new GameObject().AddComponent<Reader2>();
		int[] counters = Frames(8, () => reader.counter);
		Reader2.framerate = 30;
		Assert.Equal(new[] { 1, 2, 2, 2, 2, 2, 3, 3 }, counters);
	}

	[Theory]
	[InlineData("Bubble", 1f)]
	[InlineData("Writer", 10f)]
	public void Rises_fades_above_20_and_is_gone_above_24_5(string script, float speed)
	{
		GameObject bubble = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(script));
		bubble.renderer.material.color = new Color(1f, 1f, 1f, 1f);
		float step = speed * 0.25f;
		bubble.transform.position = new Vector3(0, 20 - step, 0);
		Assert.Equal(new[] { (20f, 1f), (20 + step, 0.95f) }, Frames(2, () => (bubble.transform.position.y, bubble.renderer.material.color.a)));
		bubble.transform.position = new Vector3(0, 24.5f - step, 0);
		Assert.Equal(new[] { true, false }, Frames(2, () => Engine.scene.Contains(bubble)));
	}

	[Fact]
	public void Title_loads_level_1_on_Enter_and_quits_on_Escape()
	{
		// Frames of 5 ms, shorter than the fixed step of 0.02 s, run no FixedUpdate.
		new GameObject().AddComponent<Title>();
		Engine.Frame(0.005f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Engine.quitCalled);
		Engine.Press(KeyCode.Return);
		Engine.Frame(0.005f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(Engine.quitCalled);
		new GameObject().AddComponent<Title>();
		Engine.Press(KeyCode.Escape);
		Engine.Frame(0.005f);
		Assert.True(Engine.quitCalled);
	}

	[Fact]
	public void Exit_quits_on_Escape()
	{
		new GameObject().AddComponent<Exit>();
		Engine.Press(KeyCode.Return);
		Engine.Frame(0.02f);
		Assert.False(Engine.quitCalled);
		Engine.Press(KeyCode.Escape);
		// Passes no fixed step: the frame runs no FixedUpdate.
		Engine.Frame(0.01f);
		Assert.True(Engine.quitCalled);
	}
}
