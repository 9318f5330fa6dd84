/*
 * Handles the excavator that reaches a park zone first and hands control to the cutter vehicle. On
 * levels 2 and 7, an arrival with parkit clear and the driller body non-kinematic shows the drill
 * dialog and button. A later arrival with parkit set freezes this vehicle, makes the cutter the
 * Maincar, swaps to the cutter controls, moves the park zone and clears parkit. On levels 1 and 6
 * the handover happens on the first park contact. Water contact fails the level after one second.
 */
using UnityEngine;
using System.Collections;

public class excavatorWorking : MonoBehaviour
{
		public SmoothFollow smooth;
		public SmoothFollowOld smooth1;
		public GameObject CutterExcavate;
		public GameObject DrillerExcavate;
		public GameObject ScoopExcavate;
		public GameObject CutterExcavateCameraPos;
		public GameObject DrillerExcavateCameraPos;
		public GameObject ScoopExcavateCameraPos;
		public GameObject ScoopControllers;
		public GameObject DrillerControllers;
		public GameObject CutterControllers;
		public GameObject drillBtn;
		public GameObject driller;
		public GameCompleteScript gamecond;
		public GameObject  drilldialog;
		public  GameObject drivecutterdialog;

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
				Debug.Log("gameobject tag : "+coll.gameObject.tag);
				if (coll.gameObject.tag == "park") {
						if(PlayerPrefs.GetInt("LevelNo")== 2 || PlayerPrefs.GetInt("LevelNo")==7)
						{
								// The driller's Rigidbody must be non-kinematic for the drill
								// prompt to appear.
								if(!DrillScript.parkit && !DrillerExcavate.GetComponent<Rigidbody>().isKinematic)
								{
							//drill
										drilldialog.animation.Play();
										drillBtn.SetActive (true);
								
								}
						}
						if(PlayerPrefs.GetInt("LevelNo")== 2 || PlayerPrefs.GetInt("LevelNo")==7)
						{
					// Checked after the drill-prompt test, so an arrival with parkit set runs only
					// the handover; clearing parkit at the end reopens the cutting branch in
					// cutterWorking, which needs parkit clear.
					if (DrillScript.parkit) {
									gameObject.GetComponent<Rigidbody> ().isKinematic = true;
									gameObject.GetComponent<CarMoving> ().enabled = false;
									gameObject.GetComponent<ExcavatorRotation> ().enabled = false;
									// Moving the Maincar tag to the cutter means later lookups by
									// that tag, such as in changeCameraPosition, find the cutter.
									gameObject.tag = "Untagged";
									smooth1.SetTarget (CutterExcavateCameraPos.transform);
										CutterExcavate.GetComponent<Rigidbody> ().isKinematic = false;
										CutterExcavate.GetComponent<CarMoving> ().enabled = true;
										CutterExcavate.GetComponent<ExcavatorRotation> ().enabled = true;
										CutterExcavate.tag = "Maincar";

									drivecutterdialog.animation.Play(); 
									ScoopControllers.SetActive (false);
									DrillerControllers.SetActive (false);
									CutterControllers.SetActive (true);
									// The park zone that fired this trigger is moved to a new
									// fixed pose, so the next park contact happens somewhere else.
									coll.gameObject.transform.localPosition = new Vector3 (-558.86f, 165.88f, 6.4f);
									coll.gameObject.transform.rotation = Quaternion.Euler (90, 0, 0);
								
							
							DrillScript.parkit=false;
						}
						}
					if(PlayerPrefs.GetInt("LevelNo")== 1 || PlayerPrefs.GetInt("LevelNo")==6)
				    {
						//cutter
						gameObject.GetComponent<Rigidbody> ().isKinematic = true;
						gameObject.GetComponent<CarMoving> ().enabled = false;
						gameObject.GetComponent<ExcavatorRotation> ().enabled = false;
						gameObject.tag = "Untagged";
						drivecutterdialog.animation.Play();
						smooth1.SetTarget (CutterExcavateCameraPos.transform);
						CutterExcavate.GetComponent<Rigidbody> ().isKinematic = false;
						CutterExcavate.GetComponent<CarMoving> ().enabled = true;
						CutterExcavate.GetComponent<ExcavatorRotation> ().enabled = true;
						CutterExcavate.tag = "Maincar";
						coll.gameObject.transform.localPosition = new Vector3 (-569.39f, 165.57f, -54.8f);
						coll.gameObject.transform.rotation = Quaternion.Euler (73.75f, 0, 0);

				}
						
				}

		}

		

		void OnTriggerExit (Collider coll)
		{
				Debug.Log("gameobject in triggerexit : "+coll.gameObject.tag);
				if(coll.gameObject.tag == "park")
				{
						if(PlayerPrefs.GetInt("LevelNo")== 2 || PlayerPrefs.GetInt("LevelNo")==7)
						{
						// Leaving the zone hides the drill button and disables the driller's
						// Animator, which StoneDestroy.PlayAnimation enables.
						drillBtn.SetActive (false);
						driller.GetComponent<Animator> ().enabled = false;
						
						}
				}


		}
}
