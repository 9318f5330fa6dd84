/*
 * Reacts to the dumper truck's contacts: touching a collider tagged "water" fails the level after
 * one second, and entering a trigger tagged "park" either hands control to the excavator on levels
 * 4 and 9 or completes the level on levels 5 and 10. The handover freezes the truck, hides its
 * controls, shows the gear and excavator controls, retags the excavator "Maincar" and points the
 * follow camera at it.
 */
using UnityEngine;
using System.Collections;

public class DumperTruckWork : MonoBehaviour
{
	public SmoothFollow smooth;
	public SmoothFollowOld smooth1;
	public GameObject ScoopExcavate;
	public GameObject ScoopExcavateCameraPos;
	public GameObject ScoopControllers;
	public GameObject ScoopControllerswork;
	public GameObject DumperTruckController;
	public GameObject DumperTruckControllerwork;

	public GameCompleteScript gamecond;

	public GameObject scooptodumperdialog;
	public GameObject excavtepointer;
	public GameObject stonepointer;

	public GameObject gearcontrol;
	bool done;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	IEnumerator levelfail ()
	{
		yield return new WaitForSeconds (1f);
		gamecond.LevelFail ();
		
	}


	void OnCollisionEnter (Collision coll)
	{
		Debug.Log ("gameobject in collision enter in excavate" + coll.gameObject.tag);
		if (coll.gameObject.tag == "water") {
			StartCoroutine (levelfail ());
		}
	}

	void OnTriggerEnter (Collider coll)
	{
		if (coll.gameObject.tag == "park") {
			if (PlayerPrefs.GetInt ("LevelNo") == 4 || PlayerPrefs.GetInt ("LevelNo") == 9) {
				GetComponent<Rigidbody> ().isKinematic = true;
				DumperTruckController.SetActive (false);
				DumperTruckControllerwork.SetActive (false);
				Rotation.stopsteer = false;
				excavtepointer.transform.LookAt (stonepointer.transform); 
				// done limits the dialog animation to the first park entry, while the rest of the
				// handover repeats on each entry.
				if (done == false) {
					done = true;
					
					scooptodumperdialog.animation.Play ();

				}
				gearcontrol.SetActive (true);
				ScoopExcavate.GetComponent<Rigidbody> ().isKinematic = false;
				ScoopExcavate.GetComponent<CarMoving> ().enabled = true;
				ScoopExcavate.GetComponent<ExcavatorRotation> ().enabled = true;
				ScoopControllers.SetActive (true);
				ScoopControllerswork.SetActive (true);
				// GearChange finds the CarMoving whose gear it sets by this "Maincar" tag.
				ScoopExcavate.tag = "Maincar";
				smooth1.SetTarget (ScoopExcavateCameraPos.transform);
				
			}
		
			
			if (PlayerPrefs.GetInt ("LevelNo") == 5 || PlayerPrefs.GetInt ("LevelNo") == 10) {
				gamecond.LevelComp ();
			}
		}
	}
}
