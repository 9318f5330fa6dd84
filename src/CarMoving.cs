using UnityEngine;

/// <summary>
/// Drives an excavator along its own forward axis. RaceValue is the throttle: -1 reverse, 0 none,
/// 1 to 3 the forward steps. Gearvalue is GearChange's gear: 2 back, 3 neutral, 4 forward.
/// BrakeValue 1 holds the excavator still.
/// </summary>
public class CarMoving : MonoBehaviour
{
	public int RaceValue = 0;
	public int BrakeValue = 0;
	public int Gearvalue = 4;
	public float speed = 4f;

	void Update ()
	{
		if (BrakeValue == 1 || Gearvalue == 3) {
			return;
		}
		int direction = Gearvalue == 2 ? -1 : 1;
		transform.Translate (Vector3.forward * (RaceValue * direction * speed * Time.deltaTime), Space.Self);
	}
}
