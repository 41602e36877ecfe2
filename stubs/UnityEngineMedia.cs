// Stand-in for the Unity engine: what is drawn, played or stored. There is no screen, speaker or
// device here, so these hold their state and draw or play nothing; PlayerPrefs is a plain file.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; name = "blank"; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Color color = Color.white;
		public Texture mainTexture;

		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 offset;
			return offsets.TryGetValue(propertyName, out offset) ? offset : Vector2.zero;
		}
	}

	public class Renderer : Component
	{
		readonly Material[] ownMaterials = { new Material() };
		public bool enabled = true;

		public Material material { get { return ownMaterials[0]; } }
		public Material[] materials { get { return (Material[])ownMaterials.Clone(); } }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public int layer;
		public WrapMode wrapMode;
	}

	public enum PlayMode { StopSameLayer, StopAll }

	/// <summary>
	/// Keeps which clip plays on each layer; the highest layer's clip is the one seen (playing).
	/// Clips are known by name only and have no length, so a clip plays until it is stopped or
	/// replaced on its layer, and a cross-fade is at once.
	/// </summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		readonly SortedDictionary<int, string> playingOnLayer = new SortedDictionary<int, string>();
		public WrapMode wrapMode;

		public string playing
		{
			get {
				string top = null;
				foreach (string clipName in playingOnLayer.Values) top = clipName;
				return top;
			}
		}

		public AnimationState this[string clipName]
		{
			get {
				AnimationState state;
				if (!states.TryGetValue(clipName, out state)) states[clipName] = state = new AnimationState { name = clipName };
				return state;
			}
		}

		public bool Play(string clipName) { playingOnLayer[this[clipName].layer] = clipName; return true; }
		public void CrossFade(string clipName) { Play(clipName); }

		public void CrossFade(string clipName, float fadeLength, PlayMode mode)
		{
			if (mode == PlayMode.StopAll) Stop();
			Play(clipName);
		}

		public void Stop() { playingOnLayer.Clear(); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	/// <summary>Saved integers in a plain file of key=value lines; the host sets filePath.</summary>
	public static class PlayerPrefs
	{
		public static string filePath = "playerprefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get {
				if (values != null) return values;
				values = new Dictionary<string, int>();
				if (File.Exists(filePath)) {
					foreach (string line in File.ReadAllLines(filePath)) {
						int split = line.LastIndexOf('=');
						if (split > 0) values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
					}
				}
				return values;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { int value; Values.TryGetValue(key, out value); return value; }
		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(filePath, lines);
		}
	}

	public enum TouchScreenKeyboardType { Default }

	/// <summary>The host types into the keyboard last opened and confirms it (Type).</summary>
	public class TouchScreenKeyboard
	{
		public static TouchScreenKeyboard lastOpened;
		public string text;
		public bool done, wasCanceled;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			return lastOpened = new TouchScreenKeyboard { text = text };
		}

		public void Type(string typed)
		{
			text = typed;
			done = true;
		}
	}

	/// <summary>There is no network: every download is done at once and gives a blank texture.</summary>
	public class WWW
	{
		public string url;
		public Texture2D texture = new Texture2D(128, 128);
		public WWW(string url) { this.url = url; }
		public void LoadImageIntoTexture(Texture2D tex) { }
	}

	public class AsyncOperation
	{
		public float progress;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Color color = Color.white;
	}

	public class Button : Component
	{
		public UnityEngine.Events.UnityEvent onClick = new UnityEngine.Events.UnityEvent();
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<Action> listeners = new List<Action>();
		public void AddListener(Action call) { listeners.Add(call); }
		public void Invoke() { foreach (Action call in listeners.ToArray()) call(); }
	}
}
