using UnityEngine;

public class ControlCart : MonoBehaviour
{
	public GameCompleteScript gamecond;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Only a collision with an object tagged "stop" does anything, and it completes the level.
	/// </summary>
	void OnCollisionEnter (Collision coll)
	{
		if (coll.gameObject.tag == "stop") {
			gamecond.LevelComp ();
		}
	}
}
