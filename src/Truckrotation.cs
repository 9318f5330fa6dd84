using UnityEngine;

public class Truckrotation : MonoBehaviour {

    public int bikerotationspeed = 10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Degrees per second about local Y; 10 takes 36 s per turn.
        transform.Rotate(new Vector3(0, bikerotationspeed *Time.deltaTime, 0));
       
	}
}
