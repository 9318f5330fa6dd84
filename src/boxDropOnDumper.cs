using UnityEngine;

public class boxDropOnDumper : MonoBehaviour {

	public int count;
	public GameCompleteScript gamecond;
	bool done;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// count never decreases, so done keeps LevelComp to a single call from the fourth
		// smallStone hit on.
		if (count>=4 && !done)
		{
			done = true;
			gamecond.LevelComp();
		}
	}
	
	void OnCollisionEnter (Collision coll)
	{
		Debug.Log("gameobject tag in collision enter : "+coll.gameObject.tag);
		if(coll.gameObject.tag=="smallStone")
		{
			count++;
		}
	}
}
