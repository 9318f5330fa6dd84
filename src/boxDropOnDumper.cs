using UnityEngine;

public class boxDropOnDumper : MonoBehaviour {

	public int count;
	public GameCompleteScript gamecond;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// count never decreases, so from the fourth smallStone hit LevelComp is called on every
		// frame.
		if (count>=4)
		{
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
