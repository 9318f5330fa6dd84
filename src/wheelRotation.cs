/*
 * Spins this object about its local Z axis at 100 degrees per second.
 */
using UnityEngine;

public class wheelRotation : MonoBehaviour {
	
	void Start () {
		
	}
	
	
	void Update ()
	{
		transform.GetComponent<Transform>().Rotate(new Vector3(0,0, 100 *Time.deltaTime));
	}
}
