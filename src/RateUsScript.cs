/*
 * Handles the rate-us dialog: both buttons hide it and load scene 0, and ILikeIt first opens the
 * Play Store page built from PACKAGE_NAME, which Start sets.
 */
using UnityEngine;

public class RateUsScript : MonoBehaviour 
{
	public GameObject rateusdialoge;
	public static string PACKAGE_NAME;
	void Start () 
	{
		PACKAGE_NAME = "com.example.excavator";
	}
	

	void Update () 
	{
		
	}
	
	public static void rateUsLink() 
	{
		string url = "https://play.google.com/store/apps/details?id=" + PACKAGE_NAME + "&hl=en";
		Application.OpenURL(url);
	}

	public void ILikeIt()
	{	
		rateusdialoge.SetActive (false);
		rateUsLink ();
		Application.LoadLevel(0);
		Debug.Log ("i like it ");
	}

	public void Dismise()
	{		
		rateusdialoge.SetActive (false);
		Application.LoadLevel(0);
		Debug.Log ("Dismmise");
	}
	
}
