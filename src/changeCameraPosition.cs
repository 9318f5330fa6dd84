/*
 * Swaps the main camera between the SmoothFollow and SmoothFollowOld scripts as this object passes
 * tagged trigger zones. The newly active script is aimed at the first child of the object tagged
 * Maincar, with distance 7 and height 1.7. The enter flag decides which way each swap goes: a
 * beforeenter zone sets it, and an afterenter zone or a completed exit swap clears it.
 */
using UnityEngine;

public class changeCameraPosition : MonoBehaviour {

	public SmoothFollow smoothFollowScript;
	public SmoothFollowOld smoothFollowOldScript1;
	bool enter;
	public GameObject MainCam;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerExit (Collider coll)
	{

		if (coll.gameObject.tag == "beforeenter") {
			// Leaving beforeenter with enter set and SmoothFollowOld off turns the old script on
			// and clears enter; otherwise, with enter clear and SmoothFollow off, the newer script
			// is restored.
			if (!MainCam.GetComponent<SmoothFollowOld>().enabled && enter) {
				Debug.Log("SmoothFollowOld enabled");
				MainCam.GetComponent<SmoothFollowOld>().enabled = true;
				MainCam.GetComponent<SmoothFollow>().enabled = false;
				smoothFollowOldScript1.SetTarget (GameObject.FindGameObjectWithTag ("Maincar").transform.GetChild(0).transform);
				smoothFollowOldScript1.distance=7;
				smoothFollowOldScript1.height=1.7f;
				enter=false;

			}
			else if (!MainCam.GetComponent<SmoothFollow>().enabled && !enter ) {
				Debug.Log("SmoothFollowOld not enabled");
				MainCam.GetComponent<SmoothFollow>().enabled = true;
				MainCam.GetComponent<SmoothFollowOld>().enabled = false;
				smoothFollowScript.SetTarget (GameObject.FindGameObjectWithTag ("Maincar").transform.GetChild(0).transform);
				smoothFollowScript.distance=7;
				smoothFollowScript.height=1.7f;
				
			}

		}
	}
	void OnTriggerEnter (Collider coll)
	{
	
		if (coll.gameObject.tag == "enter") {

			// Entering an enter zone with enter set hands the camera from SmoothFollowOld to
			// SmoothFollow; with enter clear and SmoothFollowOld off it goes the other way.
			// Neither branch changes enter.
			if (MainCam.GetComponent<SmoothFollowOld>().enabled && enter) {
				Debug.Log("SmoothFollowOld enabled");
				MainCam.GetComponent<SmoothFollowOld>().enabled = false;
				MainCam.GetComponent<SmoothFollow>().enabled = true;
				smoothFollowScript.SetTarget (GameObject.FindGameObjectWithTag ("Maincar").transform.GetChild(0).transform);
				smoothFollowScript.distance=7;
				smoothFollowScript.height=1.7f;
			
					
			}
			else if (!MainCam.GetComponent<SmoothFollowOld>().enabled && !enter) {
				Debug.Log("SmoothFollowOld not enabled");
				MainCam.GetComponent<SmoothFollow>().enabled = false;
				MainCam.GetComponent<SmoothFollowOld>().enabled = true;
				smoothFollowOldScript1.SetTarget (GameObject.FindGameObjectWithTag ("Maincar").transform.GetChild(0).transform);
				smoothFollowOldScript1.distance=7;
				smoothFollowOldScript1.height=1.7f;
			
			}
		}
		// Arms enter, so the next enter zone or the exit from this zone takes the first branch.
		if (coll.gameObject.tag == "beforeenter") {
			enter = true;

		}
		if (coll.gameObject.tag == "afterenter") {
	
			enter = false;
		}



	}
}
