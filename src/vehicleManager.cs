using UnityEngine;

/// <summary>
/// Holds references to four trucks and a camera follower and has no behaviour of its own.
/// </summary>
public class vehicleManager : MonoBehaviour {

	public GameObject truck1;
	public GameObject truck2;
	public GameObject truck3;
	public GameObject truck4;
	public SmoothFollow Target;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
