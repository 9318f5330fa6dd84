// Stand-in for iTween, the tweening plug-in, which no package registry serves: Hash, and MoveTo with
// the arguments x, time, islocal, oncomplete and oncompletetarget. It moves at an even pace.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	float from, elapsed;
	bool local;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	// Moves target's x over time seconds, then sends oncomplete to oncompletetarget (else to target).
	public static void MoveTo (GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.local = args ["islocal"] is bool b && b;
		tween.from = tween.local ? target.transform.localPosition.x : target.transform.position.x;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float time = Convert.ToSingle (args ["time"]);
		float t = time > 0 ? Math.Min (1f, elapsed / time) : 1f;
		float x = from + (Convert.ToSingle (args ["x"]) - from) * t;
		Vector3 p = local ? transform.localPosition : transform.position;
		p.x = x;
		if (local) {
			transform.localPosition = p;
		} else {
			transform.position = p;
		}
		if (t >= 1f) {
			Destroy (this);
			if (args ["oncomplete"] is string message) {
				GameObject receiver = args ["oncompletetarget"] as GameObject ?? gameObject;
				receiver.SendMessage (message);
			}
		}
	}
}
