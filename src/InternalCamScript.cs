/*
 * Switches the player's camera view on each IntercamEn call. It steps the static camNum through
 * the cycle 1, 2, 3, 0 and back to 1. Most steps change the SmoothFollow script's distance, height
 * and target on the Maincar object. One step enables the RearCamera on the driven vehicle and the
 * next disables it. Update picks the driven vehicle again every frame. Start resets camNum and
 * finds the SoundManager.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class InternalCamScript : MonoBehaviour
{
    public GameObject[] Cameras;
    public GameObject TargetVehicle;
    public GameObject intrnalCm;
    public GameObject driverfrontcam;
    public GameObject RightCam;
    public GameObject leftCam;
    public SmoothFollow smoothFollowScript;
    /// <summary>
    /// Static, so it is shared by every instance. Start sets it back to 1 on each scene load, so
    /// the first press lands on the rear-camera step.
    /// </summary>
    public static int camNum = 1;


    public SoundManager sound1;

    /// <summary>
    /// Set in every Update. Steps 1 and 2 of IntercamEn use it to find the RearCamera child.
    /// </summary>
    private GameObject drivenVehicle;

    // Use this for initialization
    void Start()
    {
        camNum = 1;
        sound1 = GameObject.Find("Game play Sound").GetComponent<SoundManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // The driven vehicle is Maincar while its Rigidbody is non-kinematic, otherwise the object
        // tagged Trucks.
        if (GameObject.FindGameObjectWithTag("Maincar") && GameObject.FindGameObjectWithTag("Maincar").GetComponent<Rigidbody>().isKinematic == false)
        {
            drivenVehicle = GameObject.FindGameObjectWithTag("Maincar");
        }
        else
        {
            // Used whenever Maincar is missing or kinematic.
            drivenVehicle = GameObject.FindGameObjectWithTag("Trucks");
        }
}

    public void IntercamEn()
    {
        // With no SmoothFollow assigned, nothing changes and camNum does not advance.
        if (smoothFollowScript != null)
        {
            if (camNum == 0)
            {
                // Step 0: a follow view 5 back and 2.5 up, aimed at the first child of Maincar.
                smoothFollowScript.distance = 5.0f;
                smoothFollowScript.height = 2.5f;
                if (GameObject.FindGameObjectWithTag("Maincar") != null)
                {
                    smoothFollowScript.SetTarget(GameObject.FindGameObjectWithTag("Maincar").transform.GetChild(0).transform);
                }
                camNum++;
            }
            else if (camNum == 1)
            {
                if (GameObject.FindGameObjectWithTag("Maincar") != null || GameObject.FindGameObjectWithTag("Trucks") != null)
                {
                    // The rear camera is enabled only on a non-kinematic vehicle. Step 2 turns it
                    // off again.
                    if (drivenVehicle.GetComponent<Rigidbody>().isKinematic == false)
                    {
                        drivenVehicle.transform.FindChild("RearCamera").GetComponent<Camera>().enabled = true;
                    }
                }
                else
                {
                    Debug.Log("not assign tag");
                }
                // Advances even when no tagged vehicle was found, so the next press still goes to
                // step 2.
                camNum++;
            }
            else if (camNum == 2)
            {
                // Disables the RearCamera on whichever vehicle is driven now, which may differ
                // from the one step 1 enabled.
                drivenVehicle.transform.FindChild("RearCamera").GetComponent<Camera>().enabled = false;
                Debug.Log("cam number 2 active");
                if (GameObject.FindGameObjectWithTag("Maincar") != null)
                {
                    smoothFollowScript.distance = 5.0f;
                    smoothFollowScript.height = 2.5f;
                    GameObject o = GameObject.FindGameObjectWithTag("Maincar");
                    smoothFollowScript.SetTarget(o.transform.FindChild("SideView").transform);
                }
                else
                {
                    Debug.Log("not assign tag");
                }
                camNum++;
            }
            else if (camNum == 3)
            {
                // Step 3: distance 2 and height 0 put the view at the DriverPosition child.
                smoothFollowScript.distance = 2;
                smoothFollowScript.height = 0;
                if (GameObject.FindGameObjectWithTag("Maincar") != null)
                {
                    smoothFollowScript.SetTarget(GameObject.FindGameObjectWithTag("Maincar").transform.FindChild("DriverPosition"));
                }
                // Wraps to 0, so four presses return to the same view.
                camNum = 0;
                
            }
        }
    }

}
