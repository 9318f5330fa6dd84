using UnityEngine;

/// <summary>
/// Steers an excavator as Rotation steers the truck, with its own stopsteer.
/// </summary>
public class ExcavatorRotation : Rotation
{
	public static new bool stopsteer = false;

	void Update ()
	{
		Steer (stopsteer);
	}
}
