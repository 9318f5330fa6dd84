// Stand-in for Unity's UI (UnityEngine.UI): Image, Slider and Text, holding their values.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = new Color (1, 1, 1, 1);
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		float current;
		public readonly SliderEvent onValueChanged = new SliderEvent ();

		// Setting a new value, by hand or by a script, keeps it within 0 and 1 and calls the
		// listeners, as in Unity.
		public float value {
			get { return current; }
			set {
				value = Math.Clamp (value, 0f, 1f);
				if (value != current) {
					current = value;
					onValueChanged.Invoke (value);
				}
			}
		}

		public class SliderEvent
		{
			readonly List<Action<float>> listeners = new List<Action<float>> ();

			public void AddListener (Action<float> call)
			{
				listeners.Add (call);
			}

			public void Invoke (float value)
			{
				foreach (Action<float> call in listeners) {
					call (value);
				}
			}
		}
	}
}
