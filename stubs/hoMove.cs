// Stand-in for hoMove, the path mover of a waypoint plug-in that no package registry serves: it moves
// its object through the waypoints at speed units per second; ChangeSpeed sets the speed.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public Transform[] waypoints = new Transform[0];
	public float speed = 5f;
	int next;

	void Update ()
	{
		if (next >= waypoints.Length) {
			return;
		}
		Vector3 way = waypoints [next].position - transform.position;
		float step = speed * Time.deltaTime;
		if (way.magnitude <= step) {
			transform.position = waypoints [next].position;
			next++;
		} else {
			transform.position += way * (step / way.magnitude);
		}
	}

	public void ChangeSpeed (float value)
	{
		speed = value;
	}
}
