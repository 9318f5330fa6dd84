/*
 * Reads console lines until input ends, splits each into words with quoted phrases kept whole, and
 * hands them to Run, which switches on the first word. Main registers the scenes, loads scene 0
 * and runs one frame before the first prompt, so objects exist for the first command. A missing
 * word or an unparsable number is answered with the help text instead of ending the loop.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player's part for the game: loads the scenes, runs frames of 0.1 s, and takes
/// the player's typed commands, one a line (names with spaces go in quotes). After each action
/// one frame runs.
/// </summary>
static class Program
{
	const float FrameLength = 0.1f;
	const string Help = "commands: press OBJECT METHOD [ARG] | slide SLIDER VALUE | touch OBJECT OTHER | leave OBJECT OTHER"
		+ " | axis NAME VALUE | wait SECONDS | show [OBJECT] | pref KEY";

	static void Main ()
	{
		Scenes.Register ();
		Engine.LoadScene (0);
		Engine.Frame (FrameLength);
		Console.WriteLine (Help);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// The pattern takes either a whole quoted run or a run of non-space characters and
			// then strips the quotes, so show "Game play Sound" gives the words show and Game play
			// Sound.
			string[] w = Regex.Matches (line, "\"[^\"]*\"|\\S+").Select (m => m.Value.Trim ('"')).ToArray ();
			if (w.Length == 0 || w [0].StartsWith ("#")) {
				continue;
			}
			try {
				Run (w);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("mistyped: " + line + "\n" + Help);
			}
		}
	}

	static void Run (string[] w)
	{
		switch (w [0]) {
		case "press":
			GameObject target = Need (w [1]);
			if (target && !target.SendMessage (w [2], w.Length > 3 ? w [3] : null)) {
				Console.WriteLine (w [1] + " has no method " + w [2]);
			}
			break;
		case "slide":
			GameObject handle = Need (w [1]);
			Slider slider = handle ? handle.GetComponent<Slider> () : null;
			if (slider) {
				slider.value = Number (w [2]);
			}
			break;
		case "touch":
		case "leave":
			GameObject a = Need (w [1]), b = Need (w [2]);
			// Objects under an inactive parent count as inactive here too.
			if (a && b && !(a.activeInHierarchy && b.activeInHierarchy)) {
				Console.WriteLine ("an inactive object has no contacts");
			} else if (a && b && w [0] == "touch") {
				Engine.BeginContact (a, b);
			} else if (a && b) {
				Engine.EndContact (a, b);
			}
			break;
		case "axis":
			Engine.SetAxis (w [1], Number (w [2]));
			break;
		case "wait":
			Engine.Run (Number (w [1]), FrameLength);
			return;
		case "show":
			Show (w.Length > 1 ? w [1] : null);
			return;
		case "pref":
			Console.WriteLine (w [1] + " = " + PlayerPrefs.GetInt (w [1]));
			return;
		default:
			Console.WriteLine ("unknown command " + w [0] + "\n" + Help);
			return;
		}
		// Reached by press, slide, touch, leave and axis, even when Need found nothing, so each of
		// them advances the game by one 0.1 s frame.
		Engine.Frame (FrameLength);
	}

	static GameObject Need (string name)
	{
		GameObject o = Scenes.Find (name);
		if (!o) {
			Console.WriteLine ("no object " + name + " in scene " + Application.loadedLevel);
		}
		return o;
	}

	static float Number (string text)
	{
		// With the invariant culture, 0.5 parses the same under any locale.
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static void Show (string name)
	{
		GameObject o = name == null ? null : Need (name);
		if (name == null) {
			Console.WriteLine ("scene " + Application.loadedLevel + ", time scale " + Time.timeScale);
		} else if (o) {
			Quaternion r = o.transform.localRotation;
			string state = string.Format (CultureInfo.InvariantCulture, "{0}: {1}, tag {2}, position {3}, local rotation ({4:F3}, {5:F3}, {6:F3}, {7:F3})",
				o.name, o.activeInHierarchy ? "active" : "inactive", o.tag, o.transform.position, r.x, r.y, r.z, r.w);
			Text text = o.GetComponent<Text> ();
			Slider slider = o.GetComponent<Slider> ();
			Console.WriteLine (state + (text ? ", text \"" + text.text + "\"" : "") + (slider ? ", value " + slider.value : ""));
		}
	}
}
