// Stand-in for the Unity engine (not rebuilt here): the values, services and components that the
// scripts in src/ use, with the members they call, in memory.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	// Keeps the Euler angles it is made from.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		/// <summary>
		/// Values live in memory for the process and are ints only. Unity's PlayerPrefs also keeps
		/// floats and strings and saves them to disk.
		/// </summary>
		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			PlayerLoop.Log.Add("" + message);
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel " + name);
			loadedLevelName = name;
		}

		public static void Quit()
		{
			foreach (MonoBehaviour script in PlayerLoop.ActiveScripts())
				script.Call("OnApplicationQuit");
		}
	}

	public sealed class HideInInspector : Attribute { }

	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public void Play(string animation)
		{
			playing = animation;
		}

		public void Blend(string animation)
		{
			playing = animation;
		}

		/// <summary>
		/// True for the last name given to Play or Blend, with no end and no clip needed. In Unity
		/// a clip stops playing when it ends.
		/// </summary>
		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class AnimationClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1f;

		public void Play() { }
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class ParticleSystem : Component { }

	public class Sprite : Object { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1f;
		public Sprite overrideSprite;
	}

	public class Button : Behaviour
	{
		public Image image;
	}
}
