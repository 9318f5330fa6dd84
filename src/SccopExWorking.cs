/*
 * Reacts to this vehicle's collisions and trigger entries in ways that depend on the PlayerPrefs
 * "LevelNo" value. Touching a "water"-tagged object fails the level after one second. On some
 * levels, entering a "park" trigger hands driving over to another vehicle: this one is frozen, the
 * next one gets physics, its drive scripts and the "Maincar" tag, and the control panels switch.
 * Touching a "cart" or "dumper" on certain levels drops the stone held by the scoop.
 */
using UnityEngine;
using System.Collections;

public class SccopExWorking : MonoBehaviour
{
	public SmoothFollow smooth;
	public SmoothFollowOld smooth1;

	public GameObject CutterExcavate;
	public GameObject DrillerExcavate;
	public GameObject ScoopExcavate;
	
	public GameObject CutterExcavateCameraPos;
	public GameObject DrillerExcavateCameraPos;
	public GameObject ScoopExcavateCameraPos;
	
	public GameObject DrillerControllers;
	public GameObject CutterControllers;
	public GameObject ScoopControllers;

	public GameObject scoop;
	public GameObject EmptyTrally;

	public GameObject pointer;

	public GameObject cartengine;
	public GameObject cartController;
	public GameObject race;
	public GameObject reverse;
	public GameObject breakapply;
	public GameCompleteScript gamecond;

	bool pickStone;

	public GameObject drillerdrive;
	public GameObject drivecart;
	public GameObject gearcontrol;
	/// <summary>
	/// Picks which of the two "park" branches runs on levels 3 and 8: false hides the trigger and
	/// sets pickStone, true hands control to the cart.
	/// </summary>
	bool scooppark=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Waits one second before reporting failure through gamecond.LevelFail.
	/// </summary>
	IEnumerator levelfail()
	{
		yield return new WaitForSeconds(1f);
		gamecond.LevelFail();
	}

	void OnCollisionEnter(Collision coll)
	{
		Debug.Log("game object collision tag : " +coll.gameObject.tag);
		if(coll.gameObject.tag == "water")
		{
			StartCoroutine(levelfail());
		}
	}

	void OnTriggerEnter(Collider coll)
	{
		Debug.Log("game object tag : " +coll.gameObject.tag);
		// Moving "Maincar" from this object to DrillerExcavate, together with toggling
		// isKinematic, CarMoving and ExcavatorRotation, switches which vehicle is driven. The
		// camera is retargeted to the driller's camera point.
		if(coll.gameObject.tag == "park" && PlayerPrefs.GetInt("LevelNo") == 2 )
		{	
			this.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			this.gameObject.GetComponent<CarMoving>().enabled = false;
			this.gameObject.GetComponent<ExcavatorRotation>().enabled = false;
			this.gameObject.tag = "Untagged";

			drillerdrive.animation.Play();
			smooth1.SetTarget(DrillerExcavateCameraPos.transform);

			DrillerExcavate.GetComponent<Rigidbody>().isKinematic = false;
			DrillerExcavate.GetComponent<CarMoving>().enabled = true;
			DrillerExcavate.GetComponent<ExcavatorRotation>().enabled = true;
			DrillerExcavate.tag = "Maincar";

			ScoopControllers.SetActive(false);
			DrillerControllers.SetActive(true);
			CutterControllers.SetActive(false);
			// The park trigger itself is moved to a fixed local position and turned 90° about X.
			// Level 7 uses a different position.
			coll.gameObject.transform.localPosition = new Vector3(-559.05f,165.88f,6.12f);
			coll.gameObject.transform.rotation = Quaternion.Euler(90f,0f,0f);
		}
		// Same hand-over as level 2; only the trigger's new position differs.
		if(coll.gameObject.tag == "park" && PlayerPrefs.GetInt("LevelNo") == 7 )
		{	
			this.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			this.gameObject.GetComponent<CarMoving>().enabled = false;
			this.gameObject.GetComponent<ExcavatorRotation>().enabled = false;
			this.gameObject.tag = "Untagged";
			
			drillerdrive.animation.Play();
			smooth1.SetTarget(DrillerExcavateCameraPos.transform);
			
			DrillerExcavate.GetComponent<Rigidbody>().isKinematic = false;
			DrillerExcavate.GetComponent<CarMoving>().enabled = true;
			DrillerExcavate.GetComponent<ExcavatorRotation>().enabled = true;
			DrillerExcavate.tag = "Maincar";
			
			ScoopControllers.SetActive(false);
			DrillerControllers.SetActive(true);
			CutterControllers.SetActive(false);
			coll.gameObject.transform.localPosition = new Vector3(-564.8f,165.88f,3.78f);
			coll.gameObject.transform.rotation = Quaternion.Euler(90f,0f,0f);
		}

		if(coll.gameObject.tag == "park" && PlayerPrefs.GetInt("LevelNo") == 8 && scooppark==false)
		{
			pickStone=true;
			// Deactivating the trigger stops it from firing again for this vehicle.
			coll.gameObject.SetActive(false);
		}
		if(coll.gameObject.tag == "park" && PlayerPrefs.GetInt("LevelNo") == 8 && scooppark==true)
		{
			// Hides the scoop and drive buttons and shows the cart controller. ScoopExcavate is
			// then frozen, and "Maincar" moves to cartengine.
			cartController.SetActive(true);
			ScoopControllers.SetActive(false);
			race.SetActive(false);
			breakapply.SetActive(false);
			reverse.SetActive(false);
			gearcontrol.SetActive(false);
			drivecart.animation.Play();
			ScoopExcavate.GetComponent<Rigidbody>().isKinematic = true;
			ScoopExcavate.GetComponent<CarMoving>().enabled = false;
			ScoopExcavate.GetComponent<ExcavatorRotation>().enabled = false;
			ScoopExcavate.tag = "Untagged";
			cartengine.tag = "Maincar";
			
		}
		
		if(coll.gameObject.tag == "park" && PlayerPrefs.GetInt("LevelNo") == 3 && scooppark==false)
		{
			pickStone=true;
			coll.gameObject.SetActive(false);
		}
		if(coll.gameObject.tag == "park" && PlayerPrefs.GetInt("LevelNo") == 3 && scooppark==true)
		{
			cartController.SetActive(true);
			ScoopControllers.SetActive(false);
			race.SetActive(false);
			breakapply.SetActive(false);
			reverse.SetActive(false);
			gearcontrol.SetActive(false);
			drivecart.animation.Play();
			ScoopExcavate.GetComponent<Rigidbody>().isKinematic = true;
			ScoopExcavate.GetComponent<CarMoving>().enabled = false;
			ScoopExcavate.GetComponent<ExcavatorRotation>().enabled = false;
			ScoopExcavate.tag = "Untagged";
			cartengine.tag = "Maincar";
		}

		// The cart receives stones on levels 3 and 8, and the dumper on levels 4 and 9.
		if(coll.gameObject.tag == "cart")
		{
            if (PlayerPrefs.GetInt("LevelNo") == 3 || PlayerPrefs.GetInt("LevelNo") == 8)
            {
                // The scoop's first child holds the carried stone as its child. The count check
                // avoids GetChild throwing when nothing is held, and only one stone is dropped per
                // contact.
                if(scoop.transform.GetChild(0).transform.childCount>0)
                {
                    GameObject stone=scoop.transform.GetChild(0).transform.GetChild(0).gameObject;
                    // Clearing the parent keeps the stone's world position. The added 5-mass
                    // Rigidbody then lets it fall under physics, apart from the scoop.
                    scoop.transform.GetChild(0).transform.GetChild(0).transform.parent=null;
                    stone.AddComponent<Rigidbody>().mass=5f;
                }
            }
        }
		if(coll.gameObject.tag == "dumper")
		{
            if (PlayerPrefs.GetInt("LevelNo") == 4 || PlayerPrefs.GetInt("LevelNo") == 9)
            {
                if(scoop.transform.GetChild(0).transform.childCount>0)
                {
                    GameObject stone=scoop.transform.GetChild(0).transform.GetChild(0).gameObject;
                    scoop.transform.GetChild(0).transform.GetChild(0).transform.parent=null;
                    stone.AddComponent<Rigidbody>().mass=5f;
                }
            }
		}
	}
	
}
