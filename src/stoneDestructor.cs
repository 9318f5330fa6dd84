using UnityEngine;
using System.Collections;

/// <summary>
/// Breaks this stone's mesh into one piece per triangle, each its own object with its own mesh and
/// a Rigidbody. The whole stone is hidden, and the pieces are removed after lifeTime seconds.
/// A stone is split once; later calls do nothing.
/// </summary>
public class stoneDestructor : MonoBehaviour
{
	public float lifeTime = 3f;
	bool split = false;

	public IEnumerator SplitMesh ()
	{
		if (split) {
			yield break;
		}
		split = true;
		Mesh mesh = GetComponent<MeshFilter> ().mesh;
		Vector3[] verts = mesh.vertices;
		int[] indices = mesh.triangles;
		GetComponent<Renderer> ().enabled = false;
		for (int i = 0; i < indices.Length; i += 3) {
			Mesh piece = new Mesh ();
			piece.vertices = new Vector3[] { verts [indices [i]], verts [indices [i + 1]], verts [indices [i + 2]] };
			piece.triangles = new int[] { 0, 1, 2 };
			GameObject GO = new GameObject ("Triangle " + (i / 3));
			GO.transform.position = transform.position;
			GO.transform.rotation = transform.rotation;
			GO.AddComponent<MeshFilter> ().mesh = piece;
			GO.AddComponent<MeshRenderer> ();
			GO.AddComponent<Rigidbody> ();
			Destroy (GO, lifeTime);
			yield return null;
		}
	}
}
