using UnityEngine;

public class ArrowScript : MonoBehaviour
{
	public GameObject target;
	// Use this for initialization
	void Start ()
	{
		
	}

	public void setTarget(string t)
	{
		Debug.Log("gameObject name : " +t);
		// Find returns null when no active object has that name, and Update would then fail on
		// target.transform.
		target = GameObject.Find(t);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Target must be set, either in the Inspector or through setTarget, before the first
		// frame.
		this.gameObject.transform.LookAt(target.transform);
	}
}
