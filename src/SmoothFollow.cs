using UnityEngine;

/// <summary>
/// Keeps the camera distance behind and height above its target, looking at it, every frame.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	public float distance = 7f;
	public float height = 1.7f;
	public Transform target;

	public void SetTarget (Transform t)
	{
		target = t;
	}

	void LateUpdate ()
	{
		if (!target) {
			return;
		}
		transform.position = target.position - target.rotation * Vector3.forward * distance + Vector3.up * height;
		transform.LookAt (target);
	}
}
