/*
 * Counts cart and small-stone contacts, and once the first one arrives it hands play from the
 * scoop excavator to the cart. A collision with anything tagged Trucks completes the level
 * instead. Update watches count, and done makes the handover happen only once.
 */
using UnityEngine;

public class StoneFallGameOver : MonoBehaviour
{

		public GameCompleteScript gamecond;
		public int count;
		public GameObject parking;
		public SmoothFollow smooth;
		public GameObject mainCart;
		public GameObject cartcontroller;
		public GameObject scoopexcavator;
		public GameObject scoopcontroller;
		public GameObject scoopworkingcontroll;
		public GameObject headlight;
		public GameObject cartcampos;
		public GameObject cambtn;
		public GameObject cartDrivedialog;
		public GameObject frontcart;
		public GameObject gearcontrol;
		bool done;

		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// count rises in both OnTriggerEnter and OnCollisionEnter, so one cart touch can
				// add 2; only reaching 1 matters here.
				if (count >= 1) {
						if (!done) {
								done = true;
								cambtn.SetActive (false);
								gearcontrol.SetActive (false);
								cartDrivedialog.animation.Play ();
								// The added body has gravity off and mass 5; done keeps this
								// AddComponent call to a single run.
								Rigidbody rig = frontcart.gameObject.AddComponent<Rigidbody> ();

								rig.mass = 5f;
								rig.useGravity = false;
								smooth.SetTarget (cartcampos.transform);
								cartcontroller.SetActive (true);
								scoopexcavator.SetActive (false);
								scoopcontroller.SetActive (false);
								scoopworkingcontroll.SetActive (false);
								headlight.SetActive (false);
						}
				}
		
		}
		void OnTriggerEnter(Collider coll)
		{
				Debug.Log ("stone fall tag trigger enter : "+ coll.gameObject.tag);

				if (coll.gameObject.tag == "cart") {
						count++;
				}

		}
		void OnCollisionEnter (Collision coll)
		{

				Debug.Log ("stone fall tag : "+ coll.gameObject.tag);
				Debug.Log ("stone fall tag : "+ coll.gameObject.name);
				if (coll.gameObject.tag == "Trucks") {
						gamecond.LevelComp ();
				}

				if (coll.gameObject.tag == "smallStone") {
						
						count++;
				}
				if (coll.gameObject.tag == "cart") {
						
						count++;
				}

		}
}
