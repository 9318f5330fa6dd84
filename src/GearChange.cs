/*
 * Cycles a gear selector through three states per call, setting Gearvalue on the CarMoving of the
 * object tagged "Maincar" and showing the matching one of three gear icons.
 */
using UnityEngine;

public class GearChange : MonoBehaviour
{
	int gearno;
	public GameObject geardown;
	public GameObject gearforward;
	public GameObject gearneutral;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void GearChangevalue ()
	{
		// gearno starts at 0: press one sets 2 with geardown, press two sets 3 with neutral, press
		// three sets 4 with forward and wraps to 0.
		if (gearno == 0) {
			gearno += 1;
			GameObject.FindGameObjectWithTag ("Maincar").GetComponent<CarMoving> ().Gearvalue = 2;
			
			geardown.SetActive (true);
			gearneutral.SetActive (false);
			gearforward.SetActive (false);
		} else if (gearno == 1) {
			gearno += 1;
			GameObject.FindGameObjectWithTag ("Maincar").GetComponent<CarMoving> ().Gearvalue = 3;
			
			geardown.SetActive (false);
			gearneutral.SetActive (true);
			gearforward.SetActive (false);
		} else if (gearno == 2) {
			gearno = 0;
			GameObject.FindGameObjectWithTag ("Maincar").GetComponent<CarMoving> ().Gearvalue = 4;
			
			geardown.SetActive (false);
			gearneutral.SetActive (false);
			gearforward.SetActive (true);
		}
		
	}
}
