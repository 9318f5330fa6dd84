/*
 * Makes the assigned Image pulse forever: Start runs fadeIn, which steps alpha from 0 to 1, and
 * each fade coroutine starts the other when done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ImageFadeInOut : MonoBehaviour {
		
	public Image taphere;
	public float fadeInTime = 2, fadeOutTime = 2;
	
	IEnumerator fadeIn(){
		// Eleven steps of fadeInTime/10 each, so 2 seconds gives about 2.2 seconds per fade.
		for(float i = 0.0f;i<=10;i++){
			taphere.color = new Color(taphere.color.r, taphere.color.g, taphere.color.b ,i/10);
		yield return new WaitForSeconds(fadeInTime/10);
		}
		yield return new WaitForSeconds(.2f);
		
		StartCoroutine(fadeOut());
	}
	
	IEnumerator fadeOut(){
		for(float i = 10;i>=0.0f;i--){
			taphere.color = new Color(taphere.color.r, taphere.color.g, taphere.color.b ,i/10);
			yield return new WaitForSeconds(fadeOutTime/10);
		}
		StartCoroutine(fadeIn());
	}
	
	// Use this for initialization
	void Start () {
		StartCoroutine(fadeIn());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
