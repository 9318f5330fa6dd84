using UnityEngine;

/// <summary>
/// Drives the dumper truck from TruckInput's buttons: forward while forwardValue is 1, back while
/// reverseValue is 1. The handbrake holds it still, and a parked (kinematic) truck does not move.
/// </summary>
public class CarMain : MonoBehaviour
{
	public static int forwardValue = 0;
	public static int reverseValue = 0;
	public static int handbrakeValue = 0;
	public float speed = 6f;

	void Update ()
	{
		if (handbrakeValue == 1 || GetComponent<Rigidbody> ().isKinematic) {
			return;
		}
		transform.Translate (Vector3.forward * ((forwardValue - reverseValue) * speed * Time.deltaTime), Space.Self);
	}
}
