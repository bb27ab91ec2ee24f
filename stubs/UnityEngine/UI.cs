// Stand-in for Unity's UI, rendering, animation, audio and analytics: they keep their state
// (there is no renderer), an Animator sends a scene's clip events, audio prints what it plays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object { }
	public class Texture2D : Object { }
	public class Material : Object { public Texture2D mainTexture; }
	public class MeshRenderer : Component { public bool enabled = true; }
	public class TrailRenderer : Component { public bool enabled = true; }
	public class RectTransform : Component
	{
		public Vector2 anchoredPosition;
		public Vector3 position => transform.position;
	}

	public static class Canvas
	{
		public static void ForceUpdateCanvases() { }
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		float until = -1f;
		// Plays the clip: its name is printed and isPlaying holds for the clip's length.
		public void Play()
		{
			until = Time.time + clip.length;
			Host.output("sound: " + clip.name);
		}
		public bool isPlaying => Time.time < until;
	}

	public class Animator : Behaviour
	{
		public class Event
		{
			public string onBool; public float? blend; public float delay; public string method;
		}
		internal static List<Host.Pending> events = new List<Host.Pending>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, float> floats = new Dictionary<string, float>();
		// A scene's animation events: when the bool turns true (at that Blend value) the method is
		// sent to the object after some seconds of scaled time, as a clip's events are.
		public List<Event> clipEvents = new List<Event>();
		public string playing;

		public void AddEvent(string onBool, float? blend, float delay, string method) =>
			clipEvents.Add(new Event { onBool = onBool, blend = blend, delay = delay, method = method });

		public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
		public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0f;
		public void SetFloat(string name, float value) => floats[name] = value;
		public void SetBool(string name, bool value)
		{
			bool was = GetBool(name);
			bools[name] = value;
			if (!value && was)
				events.RemoveAll(p => p.target.gameObject == gameObject && clipEvents.Any(e => e.onBool == name && e.method == p.method));
			if (!value || was) return;
			foreach (Event e in clipEvents.Where(e => e.onBool == name && (e.blend == null || e.blend == GetFloat("Blend"))))
				events.Add(new Host.Pending(this, e.method, Time.time + e.delay));
		}
		public void Play(string state) => playing = state;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text = ""; }
	public class Image : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
		public float fillAmount = 1f;
	}
	public class Slider : Component { public float value; }

	public class Button : Component
	{
		public class ButtonClickedEvent
		{
			List<Action> scene = new List<Action>(), added = new List<Action>();
			// Listeners wired in the scene run first and RemoveAllListeners leaves them.
			public void AddSceneListener(Action a) => scene.Add(a);
			public void AddListener(Action a) => added.Add(a);
			public void RemoveAllListeners() => added.Clear();
			public void Invoke() { foreach (Action a in scene.Concat(added).ToList()) a(); }
		}
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string name, IDictionary<string, object> parameters = null) =>
			Host.output("analytics: " + name + (parameters == null ? "" : " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value))));
	}
}
