using UnityEngine;

public class TimeScaleReset : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void TimeScaleResetvalue()
	{
		// Restores normal speed. WaitForSeconds coroutines advance only while timeScale is above
		// zero.
		Time.timeScale=1f;
	}
}
