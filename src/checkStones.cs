/*
 * Counts smallStone collisions. While the count is exactly four, every frame it shows the parking
 * object at a fixed local pose and sets DrillScript.parkit.
 */
using UnityEngine;

public class checkStones : MonoBehaviour {

	int count;
	public GameObject parking;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (count==4) {
			Debug.Log("control shift to cart");
			parking.SetActive(true);
			parking.transform.localPosition=new Vector3(-554.24f,167.19f,69.02f);
			parking.transform.localRotation=Quaternion.Euler(82.30009f,-90,0);
			DrillScript.parkit=true;

		}
	
	}
	void OnCollisionEnter (Collision coll)
	{
		Debug.Log("coll gameobject in checkstones : "+coll.gameObject.tag);
		if(coll.gameObject.tag=="smallStone")
		{
		count++;
			parking.SetActive(true);
		}
	}
}
