/*
 * Sets up one of ten levels once at scene start from the saved PlayerPrefs key "LevelNo". For that
 * level it activates the matching child of this object, picks which vehicle the player drives,
 * parks the others, switches the on-screen control sets and points the follow camera at the driven
 * vehicle. Before that, MoveTheLevelNumber loads a per-level title sprite into the "Names" image
 * and slides it in with iTween, whose completion callback MoveBack slides it out again. Levels 6
 * to 10 repeat the setup of levels 1 to 5 in the same order, so each pair of branches has to be
 * edited together to stay alike.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
	/// <summary>
	/// Vehicles and their matching control panels; Start switches a vehicle's controls on only in
	/// the branches where that vehicle is driven, and CutterControllers is only ever switched off.
	/// </summary>
	public GameObject ScoopExacavtor,DrillerExcavator,CutterExcavator ,DumperTruck,ScoopControllers ,DrillerControllers,CutterControllers,DumperControllers;
	/// <summary>
	/// Only levels 3 and 8 touch these, hiding both.
	/// </summary>
	public GameObject bigstone,smallstone;
	public SmoothFollow smoothFollowScript;
	/// <summary>
	/// The camera that every branch retargets; SetTarget receives the first child of the driven
	/// vehicle, not its root.
	/// </summary>
	public SmoothFollowOld smoothFollowOldScript1 ;
	public GameObject ObjectiveDialoge, names, plan;
	public GameObject excavatorWorkControllers, DumperWorkControllers;
	/// <summary>
	/// Each level plays the legacy Animation on one drive dialog: driller for levels 1 and 6,
	/// excavator for 2, 3, 7 and 8, dumper for the rest; gearControl is shown on excavator levels
	/// and hidden on dumper levels.
	/// </summary>
	public GameObject driveDrillerDialog,driveCutterdialog,driveExacavtordialog,drivedumperDialog,gearControl;
	public GameObject excavtorarrow;
	/// <summary>
	/// Cached by MoveTheLevelNumber so that MoveBack, called later by iTween, moves the same image.
	/// </summary>
	Image titleImage;
	/// <summary>
	/// Static, so it is shared by every instance and outlives scene loads; it stays 0 until a Start
	/// copies the saved level into it.
	/// </summary>
	public static int levelnumber = 0;

	void Start ()
	{
		// Runs before the branches below; it reads PlayerPrefs itself, so it does not depend on
		// levelnumber being set first.
		MoveTheLevelNumber ();
		// GetInt returns 0 when the key is missing, and for 0 or any value outside 1 to 10 no
		// branch matches, so only the title animation runs.
		levelnumber = PlayerPrefs.GetInt("LevelNo");
		Debug.Log ("player pref in level manager : "+PlayerPrefs.GetInt ("LevelNo"));
		if (PlayerPrefs.GetInt("LevelNo") == 1) 
		{
			// Children of this object are the level roots in order, so level 1 turns on child 0
			// and level 4 child 3; the object needs at least as many children as the highest level
			// used.
			transform.GetChild (PlayerPrefs.GetInt ("LevelNo") - 1).gameObject.SetActive (true);
			driveDrillerDialog.GetComponent<Animation>().Play();
			gearControl.SetActive (true);
			DrillerExcavator.SetActive (true);
			// The driven vehicle gets a non-kinematic Rigidbody so physics moves it, plus its
			// CarMoving and ExcavatorRotation scripts turned on.
			DrillerExcavator.GetComponent<Rigidbody> ().isKinematic = false;
			DrillerExcavator.GetComponent<CarMoving> ().enabled = true;
			DrillerExcavator.GetComponent<ExcavatorRotation> ().enabled = true;

			CutterExcavator.SetActive (true);
			// A parked vehicle is made kinematic, so forces and collisions leave it where it is,
			// and its driving scripts are turned off.
			CutterExcavator.GetComponent<Rigidbody> ().isKinematic = true;
			CutterExcavator.GetComponent<CarMoving> ().enabled = false;
			CutterExcavator.GetComponent<ExcavatorRotation> ().enabled = false;

			// The excavator branches each tag one vehicle "Maincar"; levels 5 and 10 set no tag.
			DrillerExcavator.tag = "Maincar";
			ScoopControllers.SetActive(false);
			DrillerControllers.SetActive(true);
			CutterControllers.SetActive(false);
			excavatorWorkControllers.SetActive(true);

			// Every branch uses these same follow values, distance 7 and height 1.7, so only the
			// target changes between levels.
			smoothFollowOldScript1.SetTarget(DrillerExcavator.transform.GetChild(0).transform);
			smoothFollowOldScript1.distance = 7f;
			smoothFollowOldScript1.height = 1.7f;

		}
		else if (PlayerPrefs.GetInt("LevelNo") == 2) 
		{
			// Level 2 drives the scoop excavator and parks the driller and cutter at fixed poses.
			transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			gearControl.SetActive(true);
			driveExacavtordialog.animation.Play();
			ScoopExacavtor.SetActive(true);
			ScoopExacavtor.GetComponent<Rigidbody>().isKinematic = false;
			ScoopExacavtor.GetComponent<CarMoving>().enabled = true;
			ScoopExacavtor.GetComponent<ExcavatorRotation>().enabled = true;
			
			DrillerExcavator.SetActive(true);
			DrillerExcavator.GetComponent<Rigidbody>().isKinematic = true;
			DrillerExcavator.GetComponent<CarMoving>().enabled = false;
			DrillerExcavator.GetComponent<ExcavatorRotation>().enabled = false;
			// localPosition is relative to the parent, while the rotation below is set in world
			// space.
			DrillerExcavator.transform.localPosition = new Vector3 (2.3f,-5.42f,-34.87f);
			DrillerExcavator.transform.rotation = Quaternion.Euler(10.05f,180,0f);
			
			CutterExcavator.SetActive(true);
			CutterExcavator.GetComponent<Rigidbody>().isKinematic = true;
			CutterExcavator.GetComponent<CarMoving>().enabled = false;
			CutterExcavator.GetComponent<ExcavatorRotation>().enabled = false;
			CutterExcavator.transform.localPosition = new Vector3 (-13.88f,-5.7f,-36.65f);
			CutterExcavator.transform.rotation = Quaternion.Euler(9.54f,180,0);
			ScoopExacavtor.tag = "Maincar";
			ScoopControllers.SetActive(true);
			DrillerControllers.SetActive(false);
			CutterControllers.SetActive(false);
			excavatorWorkControllers.SetActive(true);
			smoothFollowOldScript1.SetTarget(ScoopExacavtor.transform.GetChild(0).transform);
			smoothFollowOldScript1.distance = 7f;
			smoothFollowOldScript1.height = 1.7f;
		}
		else if (PlayerPrefs.GetInt("LevelNo") == 3) 
		{
			// Level 3 drives the scoop excavator alone; it leaves the driller, the cutter and
			// their controllers as the scene has them and hides both stones.
			transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			gearControl.SetActive(true);
			driveExacavtordialog.animation.Play();
			ScoopExacavtor.SetActive(true);
			ScoopExacavtor.GetComponent<Rigidbody>().isKinematic = false;
			ScoopExacavtor.GetComponent<CarMoving>().enabled = true;
			ScoopExacavtor.GetComponent<ExcavatorRotation>().enabled = true;
			ScoopExacavtor.tag = "Maincar";
			ScoopControllers.SetActive(true);
			excavatorWorkControllers.SetActive(true);
			smoothFollowOldScript1.SetTarget(ScoopExacavtor.transform.GetChild(0).transform);
			smoothFollowOldScript1.distance = 7f;
			smoothFollowOldScript1.height = 1.7f;
			bigstone.SetActive (false);
			smallstone.SetActive (false);
		}
		else if (PlayerPrefs.GetInt("LevelNo") == 4) 
		{
			// Levels 4 and 9 switch to the dumper truck: gear control and the excavator arrow are
			// hidden, the scoop excavator stays visible but parked at a fixed pose, and the
			// excavator work controls give way to the dumper ones.
			transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			excavtorarrow.SetActive (false);
			gearControl.SetActive (false);
			drivedumperDialog.animation.Play ();
			DumperTruck.SetActive (true);
			DumperTruck.GetComponent<Rigidbody> ().isKinematic = false;
			ScoopExacavtor.tag = "Maincar";

			ScoopExacavtor.SetActive(true);
			ScoopExacavtor.GetComponent<Rigidbody>().isKinematic = true;
			ScoopExacavtor.GetComponent<CarMoving>().enabled = false;
			ScoopExacavtor.GetComponent<ExcavatorRotation>().enabled = false;
			ScoopExacavtor.transform.localPosition = new Vector3 (-72.06f,-3.97f,114.89f);
			ScoopExacavtor.transform.rotation = Quaternion.Euler(6.96f,180,0f);

			ScoopControllers.SetActive (false);
			DumperControllers.SetActive (true);
			excavatorWorkControllers.SetActive (false);
			DumperWorkControllers.SetActive (true);
			smoothFollowOldScript1.SetTarget (DumperTruck.transform.GetChild (0).transform);
			smoothFollowOldScript1.distance = 7f;
			smoothFollowOldScript1.height = 1.7f;
		}
		else if (PlayerPrefs.GetInt("LevelNo") == 5) 
		{
			// Level 5 drives the dumper without placing any other vehicle, and clears the static
			// Rotation.stopsteer flag, which only levels 5 and 10 do here.
			transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			Rotation.stopsteer = false;
			gearControl.SetActive (false);
			drivedumperDialog.animation.Play ();
			DumperTruck.SetActive (true);
			DumperTruck.GetComponent<Rigidbody> ().isKinematic = false;
			DumperControllers.SetActive (true);
			DumperWorkControllers.SetActive (true);
			smoothFollowOldScript1.SetTarget (DumperTruck.transform.GetChild (0).transform);
			smoothFollowOldScript1.distance = 7f;
			smoothFollowOldScript1.height = 1.7f;
		}
		else if (PlayerPrefs.GetInt("LevelNo") == 6) 
		{
			// Same setup as level 1.
			transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			driveDrillerDialog.GetComponent<Animation>().Play();
			gearControl.SetActive (true);
			DrillerExcavator.SetActive (true);
			DrillerExcavator.GetComponent<Rigidbody> ().isKinematic = false;
			DrillerExcavator.GetComponent<CarMoving> ().enabled = true;
			DrillerExcavator.GetComponent<ExcavatorRotation> ().enabled = true;
			
			CutterExcavator.SetActive (true);
			CutterExcavator.GetComponent<Rigidbody> ().isKinematic = true;
			CutterExcavator.GetComponent<CarMoving> ().enabled = false;
			CutterExcavator.GetComponent<ExcavatorRotation> ().enabled = false;
			
			DrillerExcavator.tag = "Maincar";
			ScoopControllers.SetActive(false);
			DrillerControllers.SetActive(true);
			CutterControllers.SetActive(false);
			excavatorWorkControllers.SetActive(true);
			
			smoothFollowOldScript1.SetTarget(DrillerExcavator.transform.GetChild(0).transform);
			smoothFollowOldScript1.distance = 7f;
			smoothFollowOldScript1.height = 1.7f;
		}
		else if (PlayerPrefs.GetInt("LevelNo") == 7) 
		{
			// Same setup as level 2.
			transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			gearControl.SetActive(true);
			driveExacavtordialog.animation.Play();
			ScoopExacavtor.SetActive(true);
			ScoopExacavtor.GetComponent<Rigidbody>().isKinematic = false;
			ScoopExacavtor.GetComponent<CarMoving>().enabled = true;
			ScoopExacavtor.GetComponent<ExcavatorRotation>().enabled = true;
			
			DrillerExcavator.SetActive(true);
			DrillerExcavator.GetComponent<Rigidbody>().isKinematic = true;
			DrillerExcavator.GetComponent<CarMoving>().enabled = false;
			DrillerExcavator.GetComponent<ExcavatorRotation>().enabled = false;
			DrillerExcavator.transform.localPosition = new Vector3 (2.3f,-5.42f,-34.87f);
			DrillerExcavator.transform.rotation = Quaternion.Euler(10.05f,180,0f);
			
			CutterExcavator.SetActive(true);
			CutterExcavator.GetComponent<Rigidbody>().isKinematic = true;
			CutterExcavator.GetComponent<CarMoving>().enabled = false;
			CutterExcavator.GetComponent<ExcavatorRotation>().enabled = false;
			CutterExcavator.transform.localPosition = new Vector3 (-13.88f,-5.7f,-36.65f);
			CutterExcavator.transform.rotation = Quaternion.Euler(9.54f,180,0);
			ScoopExacavtor.tag = "Maincar";
			ScoopControllers.SetActive(true);
			DrillerControllers.SetActive(false);
			CutterControllers.SetActive(false);
			excavatorWorkControllers.SetActive(true);
			smoothFollowOldScript1.SetTarget(ScoopExacavtor.transform.GetChild(0).transform);
			smoothFollowOldScript1.distance = 7f;
			smoothFollowOldScript1.height = 1.7f;
		}
		else if (PlayerPrefs.GetInt("LevelNo") == 8) 
		{
			// Same setup as level 3.
			transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			gearControl.SetActive(true);
			driveExacavtordialog.animation.Play();
			ScoopExacavtor.SetActive(true);
			ScoopExacavtor.GetComponent<Rigidbody>().isKinematic = false;
			ScoopExacavtor.GetComponent<CarMoving>().enabled = true;
			ScoopExacavtor.GetComponent<ExcavatorRotation>().enabled = true;
			ScoopExacavtor.tag = "Maincar";
			ScoopControllers.SetActive(true);
			excavatorWorkControllers.SetActive(true);
			smoothFollowOldScript1.SetTarget(ScoopExacavtor.transform.GetChild(0).transform);
			smoothFollowOldScript1.distance = 7f;
			smoothFollowOldScript1.height = 1.7f;
			bigstone.SetActive (false);
			smallstone.SetActive (false);
		}
		else if (PlayerPrefs.GetInt("LevelNo") == 9) 
		{
			// Same setup as level 4; the tag is set here before the excavator is activated, which
			// has the same result.
			transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			excavtorarrow.SetActive (false);
			gearControl.SetActive (false);
			drivedumperDialog.animation.Play ();
			DumperTruck.SetActive (true);
			DumperTruck.GetComponent<Rigidbody> ().isKinematic = false;
			ScoopExacavtor.tag = "Maincar";
			ScoopExacavtor.SetActive (true);
			ScoopExacavtor.GetComponent<Rigidbody> ().isKinematic = true;
			ScoopExacavtor.GetComponent<CarMoving> ().enabled = false;
			ScoopExacavtor.GetComponent<ExcavatorRotation> ().enabled = false;
			ScoopExacavtor.transform.localPosition = new Vector3 (-72.06f, -3.97f, 114.89f);
			ScoopExacavtor.transform.rotation = Quaternion.Euler (6.96f, 180, 0f);
			
			ScoopControllers.SetActive (false);
			DumperControllers.SetActive (true);
			excavatorWorkControllers.SetActive (false);
			DumperWorkControllers.SetActive (true);
			smoothFollowOldScript1.SetTarget (DumperTruck.transform.GetChild (0).transform);
			smoothFollowOldScript1.distance = 7f;
			smoothFollowOldScript1.height = 1.7f;
		}
		else if (PlayerPrefs.GetInt("LevelNo") == 10) 
		{
			// Same setup as level 5.
			transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			Rotation.stopsteer = false;
			gearControl.SetActive (false);
			drivedumperDialog.animation.Play ();
			DumperTruck.SetActive (true);
			DumperTruck.GetComponent<Rigidbody> ().isKinematic = false;
			DumperControllers.SetActive (true);
			DumperWorkControllers.SetActive (true);
			smoothFollowOldScript1.SetTarget (DumperTruck.transform.GetChild (0).transform);
			smoothFollowOldScript1.distance = 7f;
			smoothFollowOldScript1.height = 1.7f;
		}
	}

	void MoveTheLevelNumber()
	{
		Debug.Log ("level number move");
		// GameObject.Find only matches active objects, so "Names" must be active at Start. The
		// image is kept in titleImage for MoveBack.
		titleImage = GameObject.Find ("Names").GetComponent <Image> ();
		// The sprite path is built from the level, so level 3 loads "Names/l3" from a Resources
		// folder; if no such sprite exists the image gets a null sprite.
		titleImage.sprite = (Sprite)Resources.Load ("Names/l" + PlayerPrefs.GetInt ("LevelNo"), typeof(Sprite));
		// Slides the image to local x 7.06 over 2.5 seconds; oncompletetarget sends the MoveBack
		// message to this object, so MoveBack must stay on a component of this same GameObject
		// under that exact name.
		iTween.MoveTo (titleImage.gameObject, iTween.Hash ("x", 7.06f, "time", 2.5f, "islocal", true, "oncomplete", "MoveBack", "oncompletetarget", this.transform.gameObject));
	}

	/// <summary>
	/// Moves the title to x 20.9 over 2.5 seconds; without "islocal", iTween reads this x in world
	/// space, unlike the local x of the first move.
	/// </summary>
	void MoveBack()
	{
		iTween.MoveTo (titleImage.gameObject, iTween.Hash ("x", 20.9f, "time", 2.5f));
	}

	/// <summary>
	/// Empty; all the work is done once in Start.
	/// </summary>
	void Update ()
	{

	}

}
