/*
 * Drives four crane parts from four UI sliders found by name. Each button method sets a flag and
 * starts the collision sound. While a flag is set, Update moves its part each frame: one way when
 * the slider is above 0.5 and the other way below. ReleaseRotateButton recentres all four sliders
 * to 0.5, clears every flag and stops the sound, so movement lasts from press to release.
 */
using UnityEngine;

public class craneworking : MonoBehaviour {

	public GameObject CraneUperPart;
	public GameObject CraneUperBar;
	public GameObject craneextendedbaar;
	public GameObject craneTool;
	bool rotatecrane;
	bool rotateup;
	bool craneextend;
	bool CraneToolflag;
	public SoundManager sound1;
	void Start () {
		// Looks up the SoundManager on the object named Game play Sound, replacing any reference
		// set in the Inspector.
		sound1=(SoundManager)GameObject.Find("Game play Sound").GetComponent("SoundManager");

	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(rotatecrane)
		{
			if(GameObject.Find("RotateCrane"))
			{
				// Turns at 10 degrees per second about local Y; a slider value of exactly 0.5
				// leaves the part still.
				if(GameObject.Find("RotateCrane").GetComponent<UnityEngine.UI.Slider>().value>0.5)
				{
					CraneUperPart.transform.Rotate(new Vector3(0f,Time.deltaTime*10f,0f));
				}
				else if(GameObject.Find("RotateCrane").GetComponent<UnityEngine.UI.Slider>().value<0.5)
				{
					CraneUperPart.transform.Rotate(new Vector3(0f,Time.deltaTime*-10f,0f));
				}

				
			}
			else
			{
				Debug.Log("Not Foundsssss");
			}
		}

		if(rotateup)
		{
			if(GameObject.Find("LiftUpCrane"))
			{
				if(GameObject.Find("LiftUpCrane").GetComponent<UnityEngine.UI.Slider>().value>0.5)
				{
					
					// The limits compare the x component of the local rotation quaternion, not an
					// angle in degrees; the check comes before the step, so the bar can move one
					// frame's worth past a limit.
					if(CraneUperBar.transform.localRotation.x>=-0.1003226f)
					{
						CraneUperBar.transform.Rotate(new Vector3(Time.deltaTime*-10f,0f,0f));
					}
				}
				if(GameObject.Find("LiftUpCrane").GetComponent<UnityEngine.UI.Slider>().value<0.5)
				{
					if(CraneUperBar.transform.localRotation.x<=0.1f)
					{
						CraneUperBar.transform.Rotate(new Vector3(Time.deltaTime*10f,0f,0f));
					}
				}
		}
		}
		if(craneextend)
		{
			if(GameObject.Find("ExtendCraneBaar"))
			{
				if(GameObject.Find("ExtendCraneBaar").GetComponent<UnityEngine.UI.Slider>().value>0.5)
				{
					
					// Same scheme as the lift bar, with its own pair of quaternion x limits.
					if(craneextendedbaar.transform.localRotation.x>=-0.4754253f)
					{
						craneextendedbaar.transform.Rotate(new Vector3(Time.deltaTime*-10f,0f,0f));
					}
				}
				if(GameObject.Find("ExtendCraneBaar").GetComponent<UnityEngine.UI.Slider>().value<0.5)
				{
					
					if(craneextendedbaar.transform.localRotation.x<=-0.009537593f)
					{
						craneextendedbaar.transform.Rotate(new Vector3(Time.deltaTime*10f,0f,0f));
					}
				}
			}
		}
		if(CraneToolflag)
		{
			if(GameObject.Find("CraneTool"))
			{
				if(GameObject.Find("CraneTool").GetComponent<UnityEngine.UI.Slider>().value>0.5)
				{
					
					if(craneTool.transform.localRotation.x>=-0.3603112f)
					{
						// The tool turns at 15 degrees per second, faster than the other parts.
						craneTool.transform.Rotate(new Vector3(Time.deltaTime*-15f,0f,0f));
					}
				}
				if(GameObject.Find("CraneTool").GetComponent<UnityEngine.UI.Slider>().value<0.5)
				{
					
					if(craneTool.transform.localRotation.x<=0.9f)
					{
						craneTool.transform.Rotate(new Vector3(Time.deltaTime*15f,0f,0f));
					}
				}
			}
		}

	
	}
	public void RoateCrane()
	{
		Debug.Log("rotate again");
		rotatecrane=true;
		sound1.playCollision();
	}
	public void RotateOnPressButton()
	{
		Debug.Log("in f-u kndfdksfjk-ds-");
	}
	public void ReleaseRotateButton()
	{
		Debug.Log("released");
		// GameObject.Find returns only active objects, so all four sliders must be active when
		// this runs.
		GameObject.Find("RotateCrane").GetComponent<UnityEngine.UI.Slider>().value=0.5f;
		GameObject.Find("LiftUpCrane").GetComponent<UnityEngine.UI.Slider>().value=0.5f;
		GameObject.Find("ExtendCraneBaar").GetComponent<UnityEngine.UI.Slider>().value=0.5f;
		GameObject.Find("CraneTool").GetComponent<UnityEngine.UI.Slider>().value=0.5f;
		rotatecrane=false;
		rotateup=false;
		craneextend=false;
		CraneToolflag=false;
		sound1.StopCollisionSound();
	}
	public void RotateUp()
	{
		sound1.playCollision();
		rotateup=true;
	}
	public void CraneExtend()
	{
		sound1.playCollision();
		craneextend=true;

	}
	public void CraneTool()
	{
		sound1.playCollision();
		CraneToolflag=true;
	}

}
