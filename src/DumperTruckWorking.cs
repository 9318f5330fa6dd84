/*
 * Tilts the dumper's back body and back bar from two UI sliders named LiftBackBody and
 * LiftBackBar. DumperBody and DumperBack each arm one part and start a sound. While a part is
 * armed, Update turns it 10 degrees per second about its local x, raising it when its slider is
 * above 0.5 and lowering it when below, within set limits. ReleaseButton recentres both sliders,
 * disarms both parts and stops the sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class DumperTruckWorking : MonoBehaviour
{
	public GameObject DumperBackBody;
	public GameObject DumperBackBar;
	public SoundManager sound1;
	bool DumperBackBodyFlag,DumperBackBarFlag;
	// Use this for initialization
	void Start ()
	{
		sound1 = (SoundManager)GameObject.Find ("Game play Sound").GetComponent ("SoundManager");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (DumperBackBodyFlag == true && GameObject.Find ("LiftBackBody") != null) {
			// localRotation.x is a quaternion component, not an angle, so -0.4754253 and
			// -0.009537593 bound that component; a slider at exactly 0.5 leaves the part still.
			if (GameObject.Find ("LiftBackBody").GetComponent<Slider> ().value > 0.5 && DumperBackBody.transform.localRotation.x >= -0.4754253) {
				DumperBackBody.transform.Rotate (new Vector3 (Time.deltaTime * -10, 0, 0));
			} else if (GameObject.Find ("LiftBackBody").GetComponent<Slider> ().value < 0.5 && DumperBackBody.transform.localRotation.x <= -0.009537593) {
				DumperBackBody.transform.Rotate (new Vector3 (Time.deltaTime * 10, 0, 0));
			}
		}

		if (DumperBackBarFlag == true && GameObject.Find ("LiftBackBar") != null) {
			if (GameObject.Find ("LiftBackBar").GetComponent<Slider> ().value > 0.5 && DumperBackBar.transform.localRotation.x >= -0.6754253) {
				DumperBackBar.transform.Rotate (new Vector3 (Time.deltaTime * -10, 0, 0));
			} else if (GameObject.Find ("LiftBackBar").GetComponent<Slider> ().value < 0.5 && DumperBackBar.transform.localRotation.x <= -0.01) {
				DumperBackBar.transform.Rotate (new Vector3 (Time.deltaTime * 10, 0, 0));
			}
		}
	}

	public void ReleaseButton ()
	{
		Debug.Log ("released");
		GameObject.Find ("LiftBackBody").GetComponent<Slider> ().value = 0.5f;
		GameObject.Find ("LiftBackBar").GetComponent<Slider> ().value = 0.5f;
		DumperBackBodyFlag = false;
		DumperBackBarFlag = false;
		sound1.StopCollisionSound ();

	}

	public void DumperBody ()
	{
		sound1.playCollision ();
		DumperBackBodyFlag = true;
		
	}

	public void DumperBack ()
	{
		sound1.playCollision ();
		DumperBackBarFlag = true;
	}
}
