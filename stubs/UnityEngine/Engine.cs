// Stand-in for the Unity engine (UnityEngine): the player loop, and the host side that a Unity player
// would hold (scenes, frames, physics contacts, input). Only the example and the tests call the host
// side. There is no physics engine: contacts come from the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		internal static int pendingLevel = -1;
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		static readonly List<Tuple<GameObject, GameObject>> triggers = new List<Tuple<GameObject, GameObject>> ();
		static int frame;

		public static IEnumerable<GameObject> Objects { get { return objects; } }
		// The last address that Application.OpenURL opened.
		public static string OpenedURL { get; set; }

		public static void RegisterScene (int index, Action build)
		{
			scenes [index] = build;
		}

		// Destroys every object of the old scene and builds the new one; its scripts start on the next frame.
		public static void LoadScene (int index)
		{
			foreach (GameObject o in objects.ToList ()) {
				DestroyNow (o);
			}
			coroutines.Clear ();
			triggers.Clear ();
			destroys.Clear ();
			pendingLevel = -1;
			Application.loadedLevel = index;
			scenes [index] ();
		}

		public static void Run (float seconds, float frameLength)
		{
			for (int n = (int)Math.Round (seconds / frameLength); n > 0; n--) {
				Frame (frameLength);
			}
		}

		// The host's input comes between frames, as if in the last frame's Update: a LoadLevel that
		// it caused takes effect before this frame.
		public static void Frame (float length)
		{
			if (pendingLevel >= 0) {
				LoadScene (pendingLevel);
			}
			frame++;
			Time.deltaTime = length * Time.timeScale;
			// Scripts that a Start turns on start in the same frame.
			for (List<MonoBehaviour> fresh; (fresh = Behaviours ().Where (b => !b.started).ToList ()).Count > 0;) {
				foreach (MonoBehaviour b in fresh) {
					b.started = true;
					Call (b, "Start", null);
				}
			}
			if (Time.timeScale > 0) {
				foreach (Tuple<GameObject, GameObject> t in triggers.ToList ()) {
					Contact (t.Item1, t.Item2, "OnTriggerStay");
				}
			}
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started)) {
				Call (b, "Update", null);
			}
			coroutines.RemoveAll (c => c.stopped);
			foreach (Coroutine c in coroutines.ToList ()) {
				if (!c.stopped && c.frame != frame && (c.wait -= Time.deltaTime) <= 1e-5f) {
					Advance (c);
				}
			}
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started)) {
				Call (b, "LateUpdate", null);
			}
			List<KeyValuePair<Object, float>> due = destroys;
			destroys = new List<KeyValuePair<Object, float>> ();
			foreach (KeyValuePair<Object, float> d in due) {
				if (d.Value - Time.deltaTime <= 1e-5f) {
					DestroyNow (d.Key);
				} else {
					destroys.Add (new KeyValuePair<Object, float> (d.Key, d.Value - Time.deltaTime));
				}
			}
			if (pendingLevel >= 0) {
				LoadScene (pendingLevel);
			}
		}

		// A contact in which either collider is a trigger sends OnTriggerEnter now, OnTriggerStay on
		// each physics step and OnTriggerExit at its end; otherwise both get OnCollisionEnter.
		public static void BeginContact (GameObject a, GameObject b)
		{
			if (IsTrigger (a) || IsTrigger (b)) {
				triggers.Add (Tuple.Create (a, b));
				Contact (a, b, "OnTriggerEnter");
			} else {
				Contact (a, b, "OnCollisionEnter");
			}
		}

		public static void EndContact (GameObject a, GameObject b)
		{
			if (triggers.RemoveAll (t => t.Item1 == a && t.Item2 == b || t.Item1 == b && t.Item2 == a) > 0) {
				Contact (a, b, "OnTriggerExit");
			}
		}

		public static void SetAxis (string name, float value)
		{
			Input.axes [name] = value;
		}

		static bool IsTrigger (GameObject o)
		{
			Collider c = o.GetComponent<Collider> ();
			return c != null && c.isTrigger;
		}

		static void Contact (GameObject a, GameObject b, string message)
		{
			bool trigger = message.StartsWith ("OnTrigger");
			if (a.activeInHierarchy && b.activeInHierarchy) {
				a.SendMessage (message, trigger ? ColliderOf (b) : new Collision (b));
				b.SendMessage (message, trigger ? ColliderOf (a) : new Collision (a));
			}
		}

		static Collider ColliderOf (GameObject o)
		{
			return o.GetComponent<Collider> () ?? o.AddComponent<Collider> ();
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
		}

		// Calls a script's method by name, as Unity sends a message; a method that returns an
		// IEnumerator runs as a coroutine. A string argument is read as the method's parameter type.
		internal static bool Call (MonoBehaviour b, string method, object value)
		{
			MethodInfo m = null;
			for (Type t = b.GetType (); m == null && t != typeof(MonoBehaviour); t = t.BaseType) {
				m = t.GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			}
			if (m == null) {
				return false;
			}
			try {
				ParameterInfo[] p = m.GetParameters ();
				object[] args = p.Length == 0 ? null : new[] { value is string s ? Convert.ChangeType (s, p [0].ParameterType, CultureInfo.InvariantCulture) : value };
				if (m.Invoke (b, args) is IEnumerator routine) {
					b.StartCoroutine (routine);
				}
			} catch (Exception e) {
				Report (e is TargetInvocationException ? e.InnerException : e, b.GetType ().Name + "." + method);
			}
			return true;
		}

		// As in Unity, an exception that a script throws is printed and the game goes on.
		static void Report (Exception e, string where)
		{
			Console.WriteLine (e.GetType ().Name + " in " + where + ": " + e.Message);
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (c);
			Advance (c);
			return c;
		}

		// Runs a coroutine up to its next yield: null waits a frame, WaitForSeconds that much scaled time.
		static void Advance (Coroutine c)
		{
			bool more = false;
			try {
				more = c.routine.MoveNext ();
			} catch (Exception e) {
				Report (e, c.owner.GetType ().Name + " coroutine");
			}
			if (!more || c.stopped) {
				coroutines.Remove (c);
				return;
			}
			WaitForSeconds w = c.routine.Current as WaitForSeconds;
			c.wait = w == null ? 0f : w.seconds;
			c.frame = frame;
		}

		// Coroutines stop when their object is deactivated or their script destroyed.
		internal static void StopInactiveCoroutines ()
		{
			foreach (Coroutine c in coroutines.Where (c => !c.owner || !c.owner.gameObject.activeInHierarchy)) {
				c.stopped = true;
			}
		}

		static void DestroyNow (Object obj)
		{
			if (obj is GameObject o) {
				for (int i = o.transform.childCount - 1; i >= 0; i--) {
					DestroyNow (o.transform.GetChild (i).gameObject);
				}
				o.transform.parent = null;
				objects.Remove (o);
				o.components.ForEach (c => c.destroyed = true);
			} else if (obj is Component c) {
				c.gameObject.components.Remove (c);
			}
			obj.destroyed = true;
			StopInactiveCoroutines ();
		}
	}
}
