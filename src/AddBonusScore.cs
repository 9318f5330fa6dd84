/*
 * Fades six UI images in and out together in an endless loop. Start launches fadeIn, which raises
 * every image's alpha from 0 to 1, pauses 0.2 s, then starts fadeOut. fadeOut lowers the alpha
 * back to 0 and starts fadeIn again. Only alpha changes; each image keeps its current RGB.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AddBonusScore : MonoBehaviour {

	public Image plus10;
	public Image neg10;
	public Image plus20;
	public Image neg20;
	public Image plus30;
	public Image neg30;

	/// <summary>
	/// Each fade is split over ten waits, so the default of 2 gives 0.2 s between alpha steps.
	/// </summary>
	public float fadeInTime=2f;
	public float fadeOutTime=2f;

	IEnumerator fadeIn()
	{
		// i runs 0 to 10 inclusive, setting alpha 0.0, 0.1 … 1.0, which is eleven steps.
		for(float i=0f;i<=10;i++)
		{
			plus10.color = new Color(plus10.color.r,plus10.color.g,plus10.color.b,i/10);
			neg10.color = new Color(neg10.color.r,neg10.color.g,neg10.color.b,i/10);
			plus20.color = new Color(plus20.color.r,plus20.color.g,plus20.color.b,i/10);
			neg20.color = new Color(neg20.color.r,neg20.color.g,neg20.color.b,i/10);
			plus30.color = new Color(plus30.color.r,plus30.color.g,plus30.color.b,i/10);
			neg30.color = new Color(neg30.color.r,neg30.color.g,neg30.color.b,i/10);
            			
			
			yield return new WaitForSeconds(fadeInTime/10);
		}

		yield return new WaitForSeconds(.2f);
		StartCoroutine(fadeOut());
		
	}
	IEnumerator fadeOut()
	{
		for(float i=10f;i>=0;i--)
		{
			plus10.color = new Color(plus10.color.r,plus10.color.g,plus10.color.b,i/10);
			neg10.color = new Color(neg10.color.r,neg10.color.g,neg10.color.b,i/10);
			plus20.color = new Color(plus20.color.r,plus20.color.g,plus20.color.b,i/10);
			neg20.color = new Color(neg20.color.r,neg20.color.g,neg20.color.b,i/10);
			plus30.color = new Color(plus30.color.r,plus30.color.g,plus30.color.b,i/10);
			neg30.color = new Color(neg30.color.r,neg30.color.g,neg30.color.b,i/10);

			yield return new WaitForSeconds(fadeOutTime/10);
		}
		// Each coroutine starts the other as it ends, so the cycle keeps running while the object
		// stays active.
		StartCoroutine(fadeIn());
	}

	void Start () {

		StartCoroutine(fadeIn());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
