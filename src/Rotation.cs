using UnityEngine;

/// <summary>
/// Steers the dumper truck about its up axis by the Horizontal input, only while stopsteer is true.
/// </summary>
public class Rotation : MonoBehaviour
{
	public static bool stopsteer = false;
	public float turnSpeed = 30f;

	void Update ()
	{
		Steer (stopsteer);
	}

	protected void Steer (bool allowed)
	{
		if (allowed) {
			transform.Rotate (new Vector3 (0, Input.GetAxis ("Horizontal") * turnSpeed * Time.deltaTime, 0));
		}
	}
}
