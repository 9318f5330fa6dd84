// Stand-in for the Unity engine (UnityEngine): objects, components and the transform hierarchy,
// with only the members that the game's scripts, its example and its tests use. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// False once destroyed, as in Unity.
		public static implicit operator bool (Object o)
		{
			return o is not null && !o.destroyed;
		}

		public static void Destroy (Object obj, float t = 0f)
		{
			Engine.destroys.Add (new KeyValuePair<Object, float> (obj, t));
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject (string name = "New Game Object", params Type[] types)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
			foreach (Type t in types) {
				AddComponent (t);
			}
		}

		public void SetActive (bool value)
		{
			// Unity sends OnDisable or OnEnable to the object's enabled scripts here; this stub
			// sends neither and only stops coroutines when the object is turned off.
			active = value;
			if (!value) {
				Engine.StopInactiveCoroutines ();
			}
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component GetComponent (string type)
		{
			return components.FirstOrDefault (c => c.GetType ().Name == type);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			// Unity runs the new script's Awake and OnEnable inside AddComponent; this stub calls
			// neither, and Start comes only from Engine.Frame.
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			if (c is Transform t) {
				// A RectTransform takes the place of the plain Transform of a new object.
				components [0] = transform = t;
			} else {
				components.Add (c);
			}
			return c;
		}

		// Calls the method on every script of this object; false when none has it.
		public bool SendMessage (string method, object value = null)
		{
			bool found = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ()) {
				found |= Engine.Call (b, method, value);
			}
			return found;
		}

		public static GameObject Find (string name)
		{
			// The name is matched whole against each object's name here, while Unity reads a name
			// that contains '/' as a path through the hierarchy.
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (string type)
		{
			return gameObject.GetComponent (type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Engine.StartCoroutine (this, routine);
		}

		public void StopAllCoroutines ()
		{
			foreach (Coroutine c in Engine.coroutines.Where (c => c.owner == this)) {
				c.stopped = true;
			}
		}
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		// Keeps the world position and rotation, as Unity does.
		public Transform parent {
			get { return parentTransform; }
			set {
				if (value == parentTransform) {
					return;
				}
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Transform FindChild (string name)
		{
			return children.FirstOrDefault (c => c.name == name);
		}

		public void Rotate (Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void Translate (Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.Self ? rotation * translation : translation;
		}

		public void LookAt (Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction.magnitude > 0f) {
				rotation = Quaternion.LookRotation (direction);
			}
		}
	}

	public class RectTransform : Transform
	{
	}
}
