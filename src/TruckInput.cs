/*
 * Turns UI button presses into the static inputs of CarMain, so forward, reverse and handbrake are
 * each 1 while held and 0 once released. Start sets all three to 0 because static values stay set
 * from earlier use, and it looks up the CarMain component on this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class TruckInput : MonoBehaviour {

    public static int accelerator = 0;
  
    public static int breakNreverse = 0;
    public static int breakN = 0;

    private CarMain carscript;

	// Use this for initialization
	void Start () {
        CarMain.forwardValue = 0;
        CarMain.reverseValue = 0;
        CarMain.handbrakeValue = 0;
        carscript = (CarMain)transform.GetComponent("CarMain");
        
  }
	
	// Update is called once per frame
	void Update () {
    }

    public void ApplyBreak()
    {
        CarMain.handbrakeValue = 1;
     
    }

    public void RemoveBreak()
    {
        CarMain.handbrakeValue = 0;
    }

    public void ApplyReverse()
    {
        CarMain.reverseValue = 1;
       
    }
    public void RemoveReverse()
    {
        CarMain.reverseValue = 0;
    }

    public void AccelerationStart()
    {
        Debug.Log("in clickstart");
        CarMain.forwardValue = 1;
    }

    public void AccelerationStop()
    {
        Debug.Log("in clickend end");
        CarMain.forwardValue = 0;
    }


}
