/*
 * Builds a scene of tagged objects, then turns each line of standard input into one or more host
 * frames and prints what the scene shows. BuildScene makes the Gui and Viewport objects, and for
 * each card a trackable target under the viewport, a button object and, per animal, an untagged
 * holder with an audio source above a model tagged Target1. Execute checks each command against
 * the Arguments table, parses its whole numbers, and then sets trackable statuses, passes a tap or
 * touches to Host.RunFrame, runs empty frames or prints. The host's state is static, so BuildScene
 * must come before any Execute.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Vuforia;

/// <summary>
/// Does the engine's part for the scripts: builds the scene, runs the frames and takes the
/// camera's and the screen's input from standard input, one command a line.
/// </summary>
public static class Program
{
	// The animals on cards 1 to 10, in button order; aaa counts them from 1 to 17.
	private static readonly string[][] Animals =
	{
		new[] { "loach" },
		new[] { "peafowl" },
		new[] { "eagle", "hammerhead", "horse" },
		new[] { "swiri", "stonemoroko", "sanchun" },
		new[] { "tiger", "panda" },
		new[] { "lion", "pig", "frog" },
		new[] { "cow" },
		new[] { "polarbear" },
		new[] { "cricket" },
		new[] { "squirrel" }
	};

	// Each command and how many whole numbers follow it.
	private static readonly Dictionary<string, int> Arguments = new Dictionary<string, int>
	{
		{ "marker", 1 }, { "tap", 2 }, { "drag", 2 }, { "pinch", 1 }, { "wait", 1 }, { "screen", 0 }
	};

	public static void Main()
	{
		// The first frame calls Start on every behaviour, so handlers register with their
		// trackables before any marker command changes a status.
		BuildScene();
		Host.RunFrame(null);
		string line;
		// ReadLine gives null at the end of input, which ends the program.
		while ((line = Console.ReadLine()) != null)
		{
			Execute(line);
		}
	}

	public static void BuildScene()
	{
		GameObject gui = Make("Gui", "Gui", null);
		gui.AddComponent<ButtonMenuScript>();
		gui.AddComponent<CheckTrackableScript>();
		GameObject viewport = Make("Viewport", "Viewport", null);
		viewport.AddComponent<TouchInteractionScript>();

		// Counts animals across all cards in Animals order: loach is 1, lion 11, pig 12, frog 13
		// and squirrel 17.
		int aaa = 0;
		for (int card = 1; card <= Animals.Length; card++)
		{
			// Targets are made in card order, so the Target-tagged list holds card N at index N -
			// 1.
			GameObject target = Make("Card" + card, "Target", viewport.transform);
			target.AddComponent<TrackableBehaviour>();
			// Cards are numbered 1 to 10, so "marker 0" matches none and every card is set to
			// NOT_FOUND.
			target.AddComponent<belrinia_DefaultTrackableEventHandler>().markerID = card;

			// Each card's button object gets its own tag, Imagebutton1 to Imagebutton10, and
			// objNum is that card's animal count, from 1 to 3.
			ButtonControlScript buttons = Make("Imagebutton" + card, "Imagebutton" + card, null).AddComponent<ButtonControlScript>();
			buttons.idNum = card;
			buttons.objNum = Animals[card - 1].Length;

			foreach (string animal in Animals[card - 1])
			{
				aaa++;
				// The holder carries no tag, so tag searches for Target1 find only the model;
				// PrintScreen reads the holder's AudioSource as the narration.
				GameObject holder = Make(animal, null, target.transform);
				holder.AddComponent<AudioSource>();
				GameObject model = Make(animal, "Target1", holder.transform);
				frameMarkerPlayScript play = model.AddComponent<frameMarkerPlayScript>();
				play.id = card;
				play.aaa = aaa;
				play.AudioName = "sound/effect";
				// Odd counts give 1 and even counts give 2: lion (11) gets 1 and pig (12) gets 2.
				play.AudioNum = aaa % 2 == 1 ? 1 : 2;
				model.AddComponent<AudioSource>();
				Animation animation = model.AddComponent<Animation>();
				// At 1/30 s a frame and time scale 1, ani01 lasts 90 frames and ani02 lasts 30.
				animation.AddClip(new AnimationClip { length = 3 }, "ani01");
				animation.AddClip(new AnimationClip { length = 1 }, "ani02");
				model.AddComponent<Renderer>();
			}
		}
	}

	/// <summary>
	/// Runs one command: marker N, tap X Y, drag DX DY, pinch D, wait N or screen.
	/// </summary>
	public static void Execute(string line)
	{
		// Runs of spaces give no empty words, so "tap  1   2" parses like "tap 1 2".
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int count;
		// The word count must be exact: "tap 1" has two words but needs three, so it is rejected.
		if (words.Length == 0 || !Arguments.TryGetValue(words[0], out count) || words.Length != count + 1)
		{
			Console.WriteLine("unknown command: " + line);
			return;
		}
		int[] n = new int[count];
		for (int i = 0; i < count; i++)
		{
			if (!int.TryParse(words[i + 1], out n[i]))
			{
				Console.WriteLine("not a number: " + words[i + 1]);
				return;
			}
		}

		switch (words[0])
		{
			case "marker":
				// Every card gets a status, so only the named card is tracked. SetStatus tells
				// handlers only when the status changes.
				foreach (GameObject target in GameObject.FindGameObjectsWithTag("Target"))
				{
					bool seen = target.GetComponent<belrinia_DefaultTrackableEventHandler>().markerID == n[0];
					target.GetComponent<TrackableBehaviour>().SetStatus(seen ? TrackableBehaviour.Status.TRACKED : TrackableBehaviour.Status.NOT_FOUND);
				}
				Host.RunFrame(null);
				break;
			case "tap":
				// The frame of the tap, then one more so that what it changed is drawn.
				Host.RunFrame(new Vector2(n[0], n[1]));
				Host.RunFrame(null);
				break;
			case "drag":
				// The position is the 800×480 screen's centre moved by the delta. The turn reads
				// only deltaPosition.x, so "drag 40 0" turns by -20 degrees.
				Host.RunFrame(null, new Touch { position = new Vector2(400 + n[0], 240 + n[1]), deltaPosition = new Vector2(n[0], n[1]) });
				break;
			// For "pinch 100", the fingers go from 200 to 300 pixels apart, which scales the
			// viewport by 1.5.
			case "pinch":
				// Two fingers 200 pixels apart on a line move D/2 pixels each, outwards.
				Host.RunFrame(null,
					new Touch { position = new Vector2(300 - n[0] / 2F, 240), deltaPosition = new Vector2(-n[0] / 2F, 0) },
					new Touch { position = new Vector2(500 + n[0] / 2F, 240), deltaPosition = new Vector2(n[0] / 2F, 0) });
				break;
			case "wait":
				// A count of zero or less still runs one frame.
				for (int i = 0; i < Math.Max(n[0], 1); i++)
				{
					Host.RunFrame(null);
				}
				break;
			case "screen":
				// Runs no frame, so it prints the state left by the last frame.
				PrintScreen();
				break;
		}
	}

	private static void PrintScreen()
	{
		Transform viewport = GameObject.FindGameObjectWithTag("Viewport").transform;
		Console.WriteLine("time scale " + Format(Time.timeScale));
		Console.WriteLine("id " + GameObject.FindGameObjectWithTag("Gui").GetComponent<CheckTrackableScript>().id);
		Console.WriteLine("viewport scale " + Format(viewport.localScale.x) + " turn " + Format(viewport.localEulerAngles.y));
		// RunFrame clears this list before OnGUI, so it holds only the last frame's drawing.
		foreach (DrawCall drawn in Host.drawList)
		{
			Rect r = drawn.rect;
			Console.WriteLine(drawn.kind + " " + Format(r.x) + "," + Format(r.y) + " " + Format(r.width) + "x" + Format(r.height) + " " + (drawn.texture ?? "none"));
		}
		foreach (GameObject model in GameObject.FindGameObjectsWithTag("Target1"))
		{
			if (model.GetComponent<Renderer>().enabled)
			{
				Animation animation = model.GetComponent<Animation>();
				string playing = animation.IsPlaying("ani01") ? "ani01" : animation.IsPlaying("ani02") ? "ani02" : "none";
				// The narration is the holder's audio source and the effect is the model's own.
				Console.WriteLine("model " + model.name + " " + playing + ", narration " + Sound(model.transform.parent.audio) + ", effect " + Sound(model.transform.audio));
			}
		}
	}

	private static string Sound(AudioSource source)
	{
		// Gives, for example, "sound/effect/effect1 at 0.33 playing".
		return (source.clip == null ? "none" : source.clip.name) + " at " + Format(source.time) + (source.isPlaying ? " playing" : " silent");
	}

	private static string Format(float value)
	{
		// Prints at most two decimals with a '.' point in every culture: 1 gives "1", 1/3 gives
		// "0.33".
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}

	private static GameObject Make(string name, string tag, Transform parent)
	{
		// A null tag leaves the object out of tag searches, and a null parent makes it a root.
		GameObject made = new GameObject(name);
		made.tag = tag;
		made.transform.parent = parent;
		return made;
	}
}
