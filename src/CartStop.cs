using UnityEngine;

public class CartStop : MonoBehaviour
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
	/// Tag "stop" completes the level and tag "exit" fails it; any other tag is only logged.
	/// </summary>
	void OnCollisionEnter (Collision coll)
	{
		Debug.Log ("stone fall tag : " + coll.gameObject.tag);
		Debug.Log ("stone fall tag : " + coll.gameObject.name);

		if (coll.gameObject.tag == "stop") {
			gamecond.LevelComp ();
		}
		if (coll.gameObject.tag == "exit") {
			gamecond.LevelFail ();
		}
	}
}
