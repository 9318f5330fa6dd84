using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is global: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes as a player would: each action is followed by one frame of 0.1 s.
/// </summary>
static class Play
{
	public const float Frame = 0.1f;

	// A fresh game at that scene, with LevelNo saved as level (none for 0).
	public static void Load (int scene, int level = 0)
	{
		PlayerPrefs.DeleteAll ();
		if (level > 0) {
			PlayerPrefs.SetInt ("LevelNo", level);
		}
		Time.timeScale = 1;
		Engine.SetAxis ("Horizontal", 0);
		Constants.rateuscounter = 0;
		Rotation.stopsteer = ExcavatorRotation.stopsteer = false;
		TruckSelection.nextclick = TruckSelection.prevclick = false;
		CarMain.forwardValue = CarMain.reverseValue = CarMain.handbrakeValue = 0;
		Scenes.Register ();
		Engine.LoadScene (scene);
		Engine.Frame (Frame);
	}

	public static GameObject O (string name)
	{
		GameObject o = Scenes.Find (name);
		Assert.True (o, "no object " + name);
		return o;
	}

	public static T C<T> (string name) where T : Component
	{
		return O (name).GetComponent<T> ();
	}

	public static bool Active (string name)
	{
		return O (name).activeInHierarchy;
	}

	public static Vector3 At (string name)
	{
		return O (name).transform.position;
	}

	public static int Pref (string key)
	{
		return PlayerPrefs.GetInt (key);
	}

	public static string Score ()
	{
		return C<Text> ("ScoreText").text;
	}

	public static void Press (string name, string method, object arg = null)
	{
		Assert.True (O (name).SendMessage (method, arg), name + " has no " + method);
		Engine.Frame (Frame);
	}

	public static void Slide (string name, float value)
	{
		C<Slider> (name).value = value;
		Engine.Frame (Frame);
	}

	public static void Touch (string a, string b)
	{
		Engine.BeginContact (O (a), O (b));
		Engine.Frame (Frame);
	}

	public static void Leave (string a, string b)
	{
		Engine.EndContact (O (a), O (b));
		Engine.Frame (Frame);
	}

	public static void Wait (float seconds)
	{
		Engine.Run (seconds, Frame);
	}

	public static void Near (double expected, double actual, double tolerance = 0.05)
	{
		Assert.InRange (actual, expected - tolerance, expected + tolerance);
	}
}
