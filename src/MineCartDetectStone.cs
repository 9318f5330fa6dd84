/*
 * Counts hits on the mine cart: each collision with an object tagged "Trucks" or "smallStone" adds
 * one to count. Once count reaches 4, Update completes the level a single time, moves the camera
 * to the cart, swaps the excavator controls for the cart controller and enables each cart wheel's
 * rotation. Touching anything tagged "stop", by trigger or collision, completes the level
 * directly.
 */
using UnityEngine;

public class MineCartDetectStone : MonoBehaviour
{
	public GameCompleteScript gamecond;
	public int count;
	public GameObject parking;
	public SmoothFollow smooth;
	public GameObject mainCart, cartcontroller, scoopexcavator, scoopcontroller, scoopworkingcontroll, headlight;
	int i;
	bool done;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (count >= 4) {
			if (done == false) {
				done = true;
				gamecond.LevelComp ();
				smooth.SetTarget (gameObject.transform);
				cartcontroller.SetActive (true);
				scoopexcavator.SetActive (false);
				scoopcontroller.SetActive (false);
				scoopworkingcontroll.SetActive (false);
				headlight.SetActive (false);
				for (i = 0; i < mainCart.transform.childCount; i++) {
					
					// Expects every child of mainCart to have at least two children, the second
					// carrying a wheelRotation.
					mainCart.transform.GetChild (i).transform.GetChild (1).GetComponent <wheelRotation> ().enabled = true;
				}
			}
			
		}
	}

	void OnTriggerEnter (Collider coll)
	{
		
		if (coll.gameObject.tag == "stop") {
			gamecond.LevelComp ();
		}
		
	}

	void OnCollisionEnter (Collision coll)
	{

		Debug.Log ("stone fall tag : " + coll.gameObject.tag);
		Debug.Log ("stone fall tag : " + coll.gameObject.name);
		if (coll.gameObject.tag == "Trucks") {
			count = count + 1;
		}
		if (coll.gameObject.tag == "stop") {
			gamecond.LevelComp ();
		}
		if (coll.gameObject.tag == "smallStone") {
			count = count + 1;
		}
	}
}
