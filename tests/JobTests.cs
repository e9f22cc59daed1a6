/*
 * Checks the example's behaviour by giving Program.Execute the command lines a user would type,
 * each test on a freshly built scene. Assertions read the last frame's draw list, the Gui's
 * scripts, the models tagged Target1 with their animations and audio sources, Time.timeScale and
 * the viewport's transform. Helpers reach a model's narration through its untagged parent and its
 * effect through the model itself.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using Vuforia;
using Xunit;

// The engine stand-in's state is static: one test at a time, each on a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of shared/JOBS.md, run through the example's scene and commands as a user gives them.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Screen points on the 800×480 screen. A tap counts only if it lies inside the rect a button
	/// draws, so these points must stay inside the play, pause, stop and back buttons and the
	/// middle choice.
	/// </summary>
	private const string Play = "tap 490 420";
	private const string Pause = "tap 570 420";
	private const string Stop = "tap 650 420";
	private const string Back = "tap 740 420";
	private const string Pig = "tap 400 240";

	/// <summary>
	/// xUnit makes a new instance for each test. Clear empties the static scene and sets the time
	/// scale back to 1, so a pause from one test cannot carry into the next; the frame then runs
	/// every Start.
	/// </summary>
	public JobTests()
	{
		Host.Clear();
		Program.BuildScene();
		Host.RunFrame(null);
	}

	private static void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Program.Execute(line);
		}
	}

	/// <summary>
	/// Gives the textures in draw order, with null for draws that have no texture.
	/// </summary>
	private static string[] Drawn()
	{
		return Host.drawList.Select(d => d.texture).ToArray();
	}

	private static Rect DrawnRect(string texture)
	{
		// Single throws if the texture was drawn zero times or twice.
		return Host.drawList.Single(d => d.texture == "Images/GUI/" + texture).rect;
	}

	private static GameObject Model(string name)
	{
		// The holder shares the model's name but has no tag, so only the model matches.
		return GameObject.FindGameObjectsWithTag("Target1").Single(o => o.name == name);
	}

	private static AudioSource Narration(string name)
	{
		return Model(name).transform.parent.audio;
	}

	private static AudioSource Effect(string name)
	{
		return Model(name).transform.audio;
	}

	private static string[] Shown()
	{
		return GameObject.FindGameObjectsWithTag("Target1").Where(o => o.GetComponent<Renderer>().enabled).Select(o => o.name).ToArray();
	}

	[Fact]
	public void WaitingScreenShowsTheTitleControlsAndTheLoadingFramesInTurn()
	{
		// The first frame's draws, in the order OnGUI made them.
		Assert.Equal(new[] { "Images/GUI/Title", "Images/GUI/FinishA", "Images/GUI/TextBox", "Images/GUI/TextBoxFolder/progress1", "Images/GUI/HelpA" }, Drawn());

		List<string> frames = new List<string>();
		// Records each change of the progress frame over 100 frames; the first 18 changes must run
		// 1 to 17 and then wrap to 1.
		for (int i = 0; i < 100; i++)
		{
			string frame = Drawn().Single(t => t.Contains("progress"));
			if (frames.Count == 0 || frames[frames.Count - 1] != frame)
			{
				frames.Add(frame);
			}
			Host.RunFrame(null);
		}
		Assert.Equal(Enumerable.Range(1, 17).Append(1).Select(i => "Images/GUI/TextBoxFolder/progress" + i), frames.Take(18));
	}

	[Fact]
	public void HelpOpensAndClosesItsBox()
	{
		Run("tap 650 50");
		Assert.Contains("Images/GUI/Helpbox", Drawn());
		Assert.Contains("Images/GUI/HelpfinishA", Drawn());

		Run("tap 575 125");
		Assert.DoesNotContain("Images/GUI/Helpbox", Drawn());
		Assert.DoesNotContain("Images/GUI/HelpfinishA", Drawn());
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		// Runs the built example as a separate process through dotnet, so the quit can end a real
		// process.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true };
		using (Process example = Process.Start(start))
		{
			try
			{
				example.StandardInput.WriteLine("tap 740 50");
				example.StandardInput.Flush();
				// Waits up to 30 seconds; the finally block kills a process that is still running.
				Assert.True(example.WaitForExit(30000));
			}
			finally
			{
				if (!example.HasExited)
				{
					example.Kill();
				}
			}
		}
	}

	[Fact]
	public void CardSeenSetsTheIdAndShowsTheTouchBoxAndItsButtons()
	{
		// Card 3's animals are eagle, hammerhead and horse, so their three choice buttons must be
		// drawn.
		Run("marker 3");

		Assert.Equal(3, GameObject.FindGameObjectWithTag("Gui").GetComponent<CheckTrackableScript>().id);
		string[] drawn = Drawn();
		Assert.DoesNotContain("Images/GUI/TextBox", drawn);
		Assert.Subset(drawn.ToHashSet(), new[] { "Images/GUI/Touchbox", "Images/GUI/PlayA", "Images/GUI/PauseA", "Images/GUI/StopA", "Images/GUI/BackA", "Images/GUI/eagle", "Images/GUI/hammerhead", "Images/GUI/horse" }.ToHashSet());
	}

	[Fact]
	public void AnimalChoiceSetsItsClickFlagAndHidesTheButtons()
	{
		Run("marker 6", Pig);

		Assert.True(GameObject.FindGameObjectWithTag("Imagebutton6").GetComponent<ButtonControlScript>().Bt2_click);
		Assert.DoesNotContain(Drawn(), t => t == "Images/GUI/lion" || t == "Images/GUI/pig" || t == "Images/GUI/frog");
	}

	[Fact]
	public void ChoiceButtonsAreLaidOutForOneTwoAndThreeAnimals()
	{
		// side = 640 / 3 ≈ 213.33 and y ≈ 133.33. One button sits at x ≈ 293.33, two leave three
		// gaps of ≈ 124.44, and three sit at x 40, ≈ 293.33 and ≈ 546.67.
		float side = (800 - 4 * 40) / 3F;
		float y = (480 - side) / 2;
		Run("marker 1");
		Assert.Equal(new Rect((800 - side) / 2, y, side, side), DrawnRect("loach"));
		Run("marker 5");
		Assert.Equal(new Rect((800 - 2 * side) / 3, y, side, side), DrawnRect("tiger"));
		Assert.Equal(new Rect(800 - side - (800 - 2 * side) / 3, y, side, side), DrawnRect("panda"));
		Run("marker 6");
		Assert.Equal(new[] { 40, (800 - side) / 2, 800 - side - 40 }, new[] { "lion", "pig", "frog" }.Select(a => DrawnRect(a).x));
	}

	[Fact]
	public void ChosenModelShowsAndPlaysItsAnimationNarrationAndEffect()
	{
		// Pig is the twelfth animal and has AudioNum 2, which matches the clip names checked
		// below.
		Run("marker 6", Pig);

		Assert.Equal(new[] { "pig" }, Shown());
		Assert.True(Model("pig").GetComponent<Animation>().IsPlaying("ani01"));
		Assert.Equal("sound/narration/narration12", Narration("pig").clip.name);
		Assert.True(Narration("pig").isPlaying);
		Assert.Equal("sound/effect/effect1", Effect("pig").clip.name);
		Assert.True(Effect("pig").isPlaying);
	}

	[Fact]
	public void EffectClipsFollowAudioNum()
	{
		// AudioNum 2: the first clip during ani01, then the second, looping, during ani02.
		Run("marker 6", Pig, "wait 120");
		// 120 frames are 4 s, past ani01's 3 s, so ani02 is playing.
		Assert.True(Model("pig").GetComponent<Animation>().IsPlaying("ani02"));
		Assert.Equal("sound/effect/effect2", Effect("pig").clip.name);
		Assert.True(Effect("pig").loop);

		// AudioNum 1: the one clip loops from the start.
		Run(Back, "wait 2", "tap 100 240");
		// The tap at x 100 lies in the left choice, lion, whose AudioNum is 1.
		Assert.Equal(new[] { "lion" }, Shown());
		Assert.Equal("sound/effect/effect1", Effect("lion").clip.name);
		Assert.True(Effect("lion").loop);

		// Any other AudioNum: no sound, and the showing starts once, so a later turn and a stop hold.
		Run(Back, "wait 2");
		// Set before the tap on frog at x 700, so the showing starts with AudioNum 0.
		Model("frog").GetComponent<frameMarkerPlayScript>().AudioNum = 0;
		Run("tap 700 240", "drag 40 0");
		Assert.Equal(new[] { "frog" }, Shown());
		Assert.False(Narration("frog").isPlaying);
		// A 40-pixel drag times 0.5 gives -20 degrees.
		Assert.Equal(-20, GameObject.FindGameObjectWithTag("Viewport").transform.localEulerAngles.y);
		Run(Stop);
		Assert.True(GameObject.FindGameObjectWithTag("Gui").GetComponent<ButtonMenuScript>().stopFlag);
	}

	[Fact]
	public void PauseHoldsSoundAndTimeAndPlayGoesOnFromThere()
	{
		Run("marker 6", Pig, "wait 10", Pause);
		// While paused, audio does not advance, so this time must still hold after ten more
		// frames.
		float held = Narration("pig").time;
		Run("wait 10");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Narration("pig").isPlaying);
		Assert.Equal(held, Narration("pig").time);

		Run(Play);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Narration("pig").isPlaying);
		// The play tap's frame and the frame after it advance the narration again.
		Assert.True(Narration("pig").time > held);
	}

	[Fact]
	public void PauseAfterStopDoesNothing()
	{
		Run("marker 6", Pig, "wait 10", Stop, Pause);

		Assert.False(GameObject.FindGameObjectWithTag("Gui").GetComponent<ButtonMenuScript>().pauseFlag);
	}

	[Fact]
	public void StopRewindsAndFreezesAndPlayStartsAgainFromTheTop()
	{
		// 30 frames are one second of playing before the stop.
		Run("marker 6", Pig, "wait 30", Stop, "wait 10");

		Assert.Equal(0, Time.timeScale);
		Assert.False(Narration("pig").isPlaying);
		Assert.Equal(0, Narration("pig").time);
		Assert.False(Effect("pig").isPlaying);

		Run(Play);
		Assert.True(Model("pig").GetComponent<Animation>().IsPlaying("ani01"));
		Assert.True(Narration("pig").isPlaying);
		// After two frames, at about 0.067 s, the narration has plainly started again from the
		// top.
		Assert.True(Narration("pig").time < 0.2F);
	}

	[Fact]
	public void BackHidesTheModelAndBringsTheButtonsBack()
	{
		Run("marker 6", Pig, "wait 5", Back);

		Assert.Empty(Shown());
		Assert.False(Narration("pig").isPlaying);
		Assert.Subset(Drawn().ToHashSet(), new[] { "Images/GUI/lion", "Images/GUI/pig", "Images/GUI/frog" }.ToHashSet());
	}

	[Fact]
	public void ShowingGoesOnWithNoCardAndEndsWhenAnotherCardComes()
	{
		// "marker 0" sets every card to NOT_FOUND.
		Run("marker 6", Pig, "marker 0", "wait 30");
		Assert.Equal(new[] { "pig" }, Shown());
		Assert.True(Narration("pig").isPlaying);

		Run("marker 5");
		Assert.Empty(Shown());
		Assert.False(Narration("pig").isPlaying);
		Assert.False(Effect("pig").isPlaying);
		Assert.Contains("Images/GUI/tiger", Drawn());
	}

	[Fact]
	public void FirstCardInViewDecides()
	{
		Run("marker 6", Pig);
		// Card 3 comes into view beside card 6; card 3 is first in the scene.
		GameObject.FindGameObjectsWithTag("Target")[2].GetComponent<TrackableBehaviour>().SetStatus(TrackableBehaviour.Status.TRACKED);
		// A frame is needed for the scripts to react to the status change.
		Run("wait 1");

		Assert.Empty(Shown());
		Assert.Contains("Images/GUI/eagle", Drawn());
		Assert.DoesNotContain("Images/GUI/lion", Drawn());
	}

	[Fact]
	public void TouchTurnsAndZoomsTheViewportAndStopAndANewShowingPutThemBack()
	{
		Transform viewport = GameObject.FindGameObjectWithTag("Viewport").transform;
		// The drag turns by 40 × 0.5 = 20 degrees; the pinch takes the fingers from 200 to 300
		// pixels apart, a scale of 1.5.
		Run("marker 6", "drag 40 0", "pinch 100");
		Assert.Equal(-20, viewport.localEulerAngles.y);
		Assert.Equal(1.5F, viewport.localScale.x, 3);

		Run(Stop);
		Assert.Equal(0, viewport.localEulerAngles.y);
		Assert.Equal(1, viewport.localScale.x);

		// Choosing pig starts a new showing, which must undo the turn and zoom given just before
		// it.
		Run("drag 40 0", "pinch 100", Pig);
		Assert.Equal(0, viewport.localEulerAngles.y);
		Assert.Equal(1, viewport.localScale.x);
	}
}
