/*
 * Drills stone while the driller animation is on: every physics step inside a trigger tagged
 * "stone" shows particles and plays drill sound, and the first such step starts a timed sequence
 * that sets the static parkit flag, hides the drill button and later stops the effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DrillScript : MonoBehaviour
{
	public GameObject particles;
	public stoneDestructor destruct;
	bool drillnow = false;
	bool timing = false;
	/// <summary>
	/// Static, so other scripts can read it without a reference; Start clears it because a static
	/// value outlives a scene reload.
	/// </summary>
	public static bool parkit = false;
	public GameObject driller, parkingpoint , parkingpoint7;
	public GameObject drillBtn;

	public SoundManager sound;

	// Use this for initialization
	void Start ()
	{
		parkit = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	IEnumerator StopParticles ()
	{
		yield return new WaitForSeconds (3f);
		particles.SetActive (false);
		sound.drillSoundStop ();
	}

	IEnumerator playParticles ()
	{
		yield return new WaitForSeconds (20.5f);
		
		Debug.Log ("drive to the parking point");
		parkit = true;

		drillBtn.SetActive (false);

		if (PlayerPrefs.GetInt ("LevelNo") == 2) {
			parkingpoint.transform.localPosition = new Vector3 (-549.86f, 165.9f, -51.19f);
		} else if (PlayerPrefs.GetInt ("LevelNo") == 7) {
			parkingpoint7.transform.localPosition = new Vector3 (-549.86f, 165.9f, -51.19f);
		}
		StartCoroutine (StopParticles ());
	}

	void OnTriggerStay (Collider coll)
	{
		Debug.Log ("gameobject tag driller: " + coll.gameObject.tag);
		if (coll.gameObject.tag == "stone" && drillnow == true) {
			particles.SetActive (true);
			sound.drillSoundPlay ();
			// timing is never cleared, so only the first stone contact starts playParticles.
			if (!timing) {
				timing = true;
				StartCoroutine (playParticles ());
			}
		}

	}

	public void PlayAnimation ()
	{
		drillnow = true;
		driller.GetComponent<Animator> ().enabled = true;
	}

	public void StopAnimation ()
	{
		drillnow = false;
		driller.GetComponent<Animator> ().enabled = false;
	}
}
