// Stand-in for the Unity engine (not rebuilt here): its object model, written from the callers in src/.
// GameObject, Component, Transform, Behaviour and MonoBehaviour with Unity's messages, coroutines and
// end-of-frame Destroy; PlayerLoop.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void Destroy(Object obj, float t = 0f)
		{
			PlayerLoop.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}
	}

	public sealed class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				Activated(value);
		}

		// OnEnable / OnDisable go down the hierarchy, past the children that are off themselves.
		internal void Activated(bool on)
		{
			foreach (MonoBehaviour script in Scripts())
				script.Activated(on);
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.active)
					child.gameObject.Activated(on);
		}

		/// <summary>
		/// Only attaches the component. Unity sends Awake and OnEnable at once when a script is
		/// added to an active object; here they wait for PlayerLoop.Wake or the next Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		internal List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (Component component in components)
				if (component is MonoBehaviour)
					scripts.Add((MonoBehaviour)component);
			return scripts;
		}

		// An active object by name, or by the path "parent/child".
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject go in PlayerLoop.scene)
				if (go.activeInHierarchy && go.Named(path, path.Length - 1))
					return go;
			return null;
		}

		bool Named(string[] path, int i)
		{
			if (name != path[i])
				return false;
			return i == 0 || (transform.parent != null && transform.parent.gameObject.Named(path, i - 1));
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour script in Scripts())
				received |= script.Call(methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// These are plain stored fields, so a child's position does not follow its parent's,
		/// unlike Unity, where position is in world space.
		/// </summary>
		public Vector3 position, localEulerAngles;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		internal readonly List<Transform> children = new List<Transform>();
		Transform up;

		public Quaternion rotation
		{
			// Setter only, and it writes the local angles whatever the parent. Unity's rotation
			// can also be read and is in world space.
			set { localEulerAngles = value.eulerAngles; }
		}

		public Transform parent
		{
			get { return up; }
			set
			{
				if (up != null)
					up.children.Remove(this);
				up = value;
				if (up != null)
					up.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				MonoBehaviour script = this as MonoBehaviour;
				if (script != null && script.awoken && gameObject.activeInHierarchy)
					script.Call(on ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Activated(bool on)
		{
			if (on && !awoken) {
				awoken = true;
				Call("Awake");
			}
			if (!on)
				StopAllCoroutines();
			if (awoken && enabled)
				Call(on ? "OnEnable" : "OnDisable");
		}

		// Calls a message by name, public or not, as Unity does; false when the script has no such method.
		internal bool Call(string method, object value = null)
		{
			MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
				return false;
			object[] args = info.GetParameters().Length == 0 ? null : new[] { value };
			object result = info.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			if (result is IEnumerator)
				PlayerLoop.Run(this, method, (IEnumerator)result);
			return true;
		}

		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Run(this, null, routine);
		}

		public void StartCoroutine(string methodName)
		{
			Call(methodName);
		}

		public void StopCoroutine(string methodName)
		{
			PlayerLoop.routines.RemoveAll(r => r.owner == this && r.name == methodName);
		}

		public void StopAllCoroutines()
		{
			PlayerLoop.routines.RemoveAll(r => r.owner == this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
