/*
 * Feeds the player's typed commands into the engine. Each line does one of three things, then
 * steps frames: it fills Engine's shared input lists (touches, keysDown, keysUp), writes straight
 * into scene objects found by name, tag or component type, or invokes a ButtonClick method.
 * Touches and key-ups last only for the one frame that follows the command and are cleared after
 * it. Start must run before Run, because it sets the prefs path that Show reads and builds scene
 * 0. Any exception a command throws, such as from a missing argument or an unknown object, is
 * printed, and the frame is still stepped.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The console start. It does the engine's part: builds the scenes, takes the player's typed input,
/// steps frames and prints what the screen shows. Each command is followed by one frame.
/// </summary>
public static class Program
{
	const string help = "commands: click METHOD | touch X Y [began|moved|ended] [DX DY] | key NAME | stick X Y"
		+ " | slide OBJECT VALUE | speed V | hit OBJECT | wait SECONDS | show | quit";
	static string prefsFile;

	static void Main (string[] args)
	{
		Console.WriteLine (help);
		Start (args.Length > 0 ? args[0] : "playerprefs.txt");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Run (line);
	}

	/// <summary>Starts at the splash and runs its first second.</summary>
	public static void Start (string prefs)
	{
		prefsFile = prefs;
		Engine.Start (prefs, Scenes.Build);
		// Sixty frames are one second of game time at time scale 1.
		Frames (60);
	}

	public static void Run (string line)
	{
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		try {
			switch (w[0]) {
			case "click":
				// Only public methods are found. Invoke goes to the first ButtonClick in
				// Engine.objects, and First throws when the scene has none, which the catch below
				// reports.
				MethodInfo button = typeof (ButtonClick).GetMethod (w[1]);
				if (button == null)
					Console.WriteLine ("no button " + w[1]);
				else
					button.Invoke (Scene<ButtonClick> ().First (), null);
				break;
			case "touch":
				Engine.touches.Add (new Touch {
					position = new Vector2 (F (w[1]), F (w[2])),
					phase = w.Length > 3 ? Enum.Parse<TouchPhase> (w[3], true) : TouchPhase.Began,
					deltaPosition = w.Length > 5 ? new Vector2 (F (w[4]), F (w[5])) : new Vector2 ()
				});
				break;
			case "key":
				// The key is down for this extra frame and up for the frame after the switch, so
				// one key command steps two frames.
				Engine.keysDown.Add (w[1].ToLower ());
				Frames (1);
				Engine.keysDown.Clear ();
				Engine.keysUp.Add (w[1].ToLower ());
				break;
			case "stick":
				foreach (Joystick1 stick in Scene<Joystick1> ())
					stick.position = new Vector2 (F (w[1]), F (w[2]));
				break;
			case "slide":
				GameObject.Find (w[1]).GetComponent<Slider> ().value = F (w[2]);
				break;
			case "speed":
				GameObject.FindGameObjectWithTag ("PlayerP").GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, F (w[1]));
				break;
			case "hit":
				GameObject target = GameObject.Find (w[1]);
				GameObject shell = new GameObject ("shell") { tag = "bullet" };
				target.SendMessage ("OnCollisionEnter", new Collision { gameObject = shell });
				UnityEngine.Object.DestroyImmediate (shell);
				break;
			case "wait":
				// Minus one because the command's own frame follows: wait 2 gives 119 plus 1, so
				// 120 frames. Frames are counted rather than game time, so at time scale 0.5 the
				// same command advances game time by only 1 second.
				Frames ((int)Math.Round (F (w[1]) * 60) - 1);
				break;
			case "show":
				Show ();
				break;
			case "quit":
				Engine.quit = true;
				return;
			default:
				Console.WriteLine (help);
				return;
			}
		} catch (Exception e) {
			// Invoke wraps the button's exception, so the inner one carries the useful message.
			Console.WriteLine ("cannot do that: " + (e.InnerException ?? e).Message);
		}
		Frames (1);
		Engine.touches.Clear ();
		Engine.keysUp.Clear ();
	}

	static void Frames (int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame ();
	}

	static float F (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	static T[] Scene<T> () where T : Component
	{
		return Engine.objects.Select (g => g.GetComponent<T> ()).Where (c => c != null).ToArray ();
	}

	static void Show ()
	{
		Console.WriteLine ("level {0}, time scale {1}, time {2:0.00}, volume {3}", Application.loadedLevel, Time.timeScale, Time.time, AudioListener.volume);
		Console.WriteLine ("objects: " + string.Join (", ", Engine.objects.Where (g => g.activeSelf).Select (g => g.name)));
		foreach (GameObject g in Engine.objects.Where (g => g.activeSelf)) {
			Vector3 facing = g.transform.rotation * new Vector3 (0, 0, 1);
			// Objects still at the origin and facing +z, within about 0.8 degrees, are left out.
			if (g.transform.position.sqrMagnitude > 0 || facing.z < 0.9999f)
				Console.WriteLine ("  {0} at {1} facing {2}", g.name, g.transform.position, facing);
		}
		foreach (Text t in Scene<Text> ()) {
			bool shown = t.enabled && t.gameObject.activeSelf;
			if (shown || !string.IsNullOrEmpty (t.text))
				Console.WriteLine ("text {0}: \"{1}\"{2}", t.name, t.text, shown ? "" : " (hidden)");
		}
		foreach (Slider s in Scene<Slider> ())
			Console.WriteLine ("slider {0}: {1:0.00}{2}", s.name, s.value, s.gameObject.activeSelf ? "" : " (hidden)");
		foreach (string d in Engine.drawn)
			Console.WriteLine ("drawn " + d);
		Console.WriteLine ("prefs: " + (File.Exists (prefsFile) ? string.Join (", ", File.ReadAllLines (prefsFile)) : ""));
	}
}
