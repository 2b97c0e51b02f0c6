/*
 * Drives the game from standard input. It registers the two scenes and loads the start menu, then
 * turns each non-empty line into one frame, a trigger followed by a frame, or a run of frames.
 * After each command it prints every control that frame drew and, while in Main, the pickup's
 * rotation. The loop ends once the engine log holds "quit" or input runs out.
 */
using System;
using UnityEngine;

// Does the engine's part: builds the two scenes and runs a frame for each command read.
public static class Program {

	/// <summary>
	/// Set only when Main is built, so note and enter commands given before that fail and print the
	/// error line.
	/// </summary>
	public static ThirdPersonController player;
	public static Transform pickup;

	public static void RegisterScenes () {
		Engine.Register("Start Menu", () => new GameObject("menu").AddComponent<MainMenuScript>());
		Engine.Register("Main", () => {
			GameObject playerObject = new GameObject("player") { tag = "Player" };
			playerObject.AddComponent<Collider>();
			player = playerObject.AddComponent<ThirdPersonController>();
			new GameObject("pause") { tag = "Pause" }.AddComponent<PauseGUI>();
			pickup = new GameObject("pickup").AddComponent<PickUpRotator>().transform;
			GameObject bird = new GameObject("bird");
			bird.transform.position = new Vector3(4, 2, 7);
			bird.AddComponent<Collider>();
			bird.AddComponent<PlayBirdClip1>().clip = new AudioClip { name = "bird", length = 1f };
			GameObject scientist = new GameObject("scientist");
			scientist.AddComponent<Collider>();
			scientist.AddComponent<PlayScientist0>().audio.clip = new AudioClip { name = "scientist0" };
		});
	}

	public static void Main () {
		RegisterScenes();
		Engine.Load("Start Menu");
		string line;
		// The log is tested first, so no further line is read after a button has quit.
		while (!Engine.log.Contains("quit") && (line = Console.ReadLine()) != null) {
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				continue;
			Console.WriteLine("> " + line);
			try {
				switch (word[0]) {
				// "click 100 300" gives a click at (100, 300, 0); missing or non-numeric words
				// throw and are reported below.
				case "click": Engine.Frame(KeyCode.None, new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0)); break;
				case "key": Engine.Frame(Enum.Parse<KeyCode>(word[1])); break;
				case "note": player.notes[int.Parse(word[1])] = true; Engine.Frame(); break;
				case "enter": Engine.Trigger(word[1], player.collider); Engine.Frame(); break;
				case "frames": for (int i = int.Parse(word[1]); i > 0; i--) Engine.Frame(); break;
				// The continue skips the control listing, because no frame ran.
				default: Console.WriteLine("commands: click X Y, key Escape, note N, enter NAME, frames N"); continue;
				}
			} catch (Exception e) {
				// Behaviours are called through reflection, which wraps their exceptions, so the
				// inner message is the one that names the real failure.
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
				continue;
			}
			// The frame clears the list before drawing, so this shows only the last frame's
			// controls.
			GUI.controls.ForEach(Console.WriteLine);
			if (Application.loadedLevelName == "Main")
				Console.WriteLine("pickup rotation " + pickup.eulerAngles);
		}
	}
}
