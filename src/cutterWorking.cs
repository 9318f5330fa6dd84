/*
 * Runs the cutter vehicle. A button spins the blade. On levels 2 or 7, while the vehicle is in a
 * park zone and touching the stone, it plays particles, frees the stone pieces, splits the mesh,
 * then moves a parking point and sets DrillScript.parkit. Returning to a park zone with parkit set
 * completes the level; on levels 1 and 6 any park contact does. Water contact fails the level
 * after one second.
 */
using UnityEngine;
using System.Collections;

public class cutterWorking : MonoBehaviour
{
		public GameCompleteScript gameend;

		public GameObject particles;
		public stoneDestructor destruct;
		public GameObject cutter;
		public GameObject cutterBtn;
		public GameObject parkingpoint;
		public GameObject parkingpoint7;
		public GameObject stones;
		bool cutnow;
		bool parkinplace;
		public GameObject cutstone;
		public SoundManager sound;
		bool cutAnimationPlayed;
		bool cutting;
		void Start ()
		{
			
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (cutnow) {
						// Time.timeScale, not deltaTime, scales the spin: 10 degrees each frame at
						// normal speed and none while paused.
						cutter.transform.Rotate (new Vector3 (Time.timeScale * 10, 0, 0));
				}
		}
		IEnumerator StopParticles()
		{
				
				yield return new WaitForSeconds (3f);
				particles.SetActive (false);
		}
		IEnumerator playParticles ()
		{
				
				Debug.Log ("play particles");
				particles.SetActive (true);
				// The stone children stay kinematic for the 15.5 seconds of cutting; clearing
				// isKinematic afterwards lets them fall before SplitMesh runs.
				yield return new WaitForSeconds (15.5f);
				for (int i=0; i<stones.transform.childCount; i++) {
						stones.transform.GetChild (i).GetComponent<Rigidbody> ().isKinematic = false;
				}
				StartCoroutine (destruct.SplitMesh ());

				yield return new WaitForSeconds (5.5f);
			
					
				
				
				Debug.Log ("drive to the parking point");

				// Setting parkit switches OnTriggerStay from the cutting branch to the completion
				// branch once the vehicle is back in a park zone.
				DrillScript.parkit = true;
				if (PlayerPrefs.GetInt ("LevelNo") == 2) {
						parkingpoint.transform.localPosition = new Vector3 (-567.58f, 165.38f, -56.41f);
						parkingpoint.transform.rotation = Quaternion.Euler (73.75f, 0, 0);
				} else if (PlayerPrefs.GetInt ("LevelNo") == 7) {
						parkingpoint7.transform.localPosition = new Vector3 (-567.58f, 165.38f, -56.41f);
						parkingpoint7.transform.rotation = Quaternion.Euler (73.75f, 0, 0);

				}
				// Started last, so the particles stay on for three more seconds after the parking
				// point moves.
				StartCoroutine(StopParticles());
		}

		IEnumerator levelfail ()
		{
				
				yield return new WaitForSeconds (1f);
				gameend.LevelFail ();
		}

		void OnCollisionEnter (Collision coll)
		{
				Debug.Log ("gameobject in collision enter in excavate" + coll.gameObject.tag);
				if (coll.gameObject.tag == "water") {
						
						StartCoroutine (levelfail ());
				}

		}

		
		void OnTriggerStay (Collider coll)
		{
				Debug.Log("game object tag in cutter working before : "+coll.gameObject.tag);
				if (coll.gameObject.tag == "park") {
						if(PlayerPrefs.GetInt("LevelNo")== 1 || PlayerPrefs.GetInt("LevelNo")== 6)
						{
						gameend.LevelComp ();
						}
						if(PlayerPrefs.GetInt("LevelNo")== 2 || PlayerPrefs.GetInt("LevelNo")== 7)
						{
						// parkinplace is set only while parkit is clear and nothing here resets
						// it, so the cutting branch stays open after the first park contact.
						if(!DrillScript.parkit)
						{
							parkinplace=true;
						}
						}

	
				}
				Debug.Log("partit value : "+DrillScript.parkit);

				if(PlayerPrefs.GetInt("LevelNo")== 2 || PlayerPrefs.GetInt("LevelNo")== 7)
				{
				if (!DrillScript.parkit && parkinplace) {
						Debug.Log("cut it");
						// OnTriggerStay runs every physics step, so cutAnimationPlayed and cutting
						// limit the animation and the particle coroutine to one start each.
						if(!cutAnimationPlayed){
						cutstone.animation.Play();
						cutAnimationPlayed=true;
						}
						cutterBtn.SetActive (true);
						if (coll.gameObject.tag == "stone" && cutnow) {
							Debug.Log("cut now ");
								if (!cutting) {
										cutting = true;
										StartCoroutine (playParticles ());
								}
						}
				}
				}
				if(PlayerPrefs.GetInt("LevelNo")== 2 || PlayerPrefs.GetInt("LevelNo")== 7)
				{
				if (DrillScript.parkit && coll.gameObject.tag == "park") {
						gameend.LevelComp ();
					
	
				}
				}

		}

		void OnTriggerExit (Collider coll)
		{
				Debug.Log("gameobject in triggerexit : "+coll.gameObject.tag);
				if(coll.gameObject.tag == "park")
				{
						if(PlayerPrefs.GetInt("LevelNo")== 2 || PlayerPrefs.GetInt("LevelNo")== 7)
						{
								cutterBtn.SetActive (false);
								cutnow = false;
						}
				}


		}
	public void PlayAnimation()
	{
		sound.cutterSoundPlay();
		cutnow=true;
	}
	public void StopAnimation()
	{
		sound.cutterSoundStop();
		cutnow=false;
	}
		
}
