using UnityEngine;
using System.Collections;

public class StoneDestroy : MonoBehaviour {

	public GameObject particles;
	public stoneDestructor destruct;
	public GameObject driller;
	bool splitting = false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Waits half a second, then shows particles and starts the mesh split.
	/// </summary>
	IEnumerator playParticles()
	{

		yield return new WaitForSeconds(0.5f);
		particles.SetActive(true);
		StartCoroutine(destruct.SplitMesh());
	}


	/// <summary>
	/// This runs on every physics step while a stone overlaps; only the first call starts
	/// playParticles.
	/// </summary>
	void OnTriggerStay(Collider coll)
	{
		Debug.Log("gameobject tag drill: "+coll.gameObject.tag);
		if(coll.gameObject.tag=="stone")
		{
			if(!splitting)
			{
				splitting=true;
				StartCoroutine(playParticles());
			}

		
		}
	}
	public void PlayAnimation()
	{
		driller.GetComponent<Animator>().enabled=true;
	}
}
