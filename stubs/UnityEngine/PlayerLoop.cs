// Stand-in for Unity's player loop and trigger physics, a class of the stand-in's own (Unity has no
// public call for it): the host runs frames of a given length, reports colliders meeting or parting,
// and clears the scene and its time between runs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public int frame;
			public double due;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		public static readonly List<string> Log = new List<string>();
		static double time;
		static int frameCount;

		public static void Reset()
		{
			scene.Clear();
			routines.Clear();
			destroys.Clear();
			Log.Clear();
			time = frameCount = 0;
			Time.time = Time.deltaTime = 0f;
			Application.loadedLevelName = null;
		}

		// Scripts on active objects that have not woken yet get Awake and OnEnable, as a scene load does.
		public static void Wake()
		{
			foreach (MonoBehaviour script in ActiveScripts())
				if (!script.awoken && script.gameObject.activeInHierarchy)
					script.Activated(true);
		}

		public static void Frame(float deltaTime)
		{
			frameCount++;
			time += deltaTime;
			Time.time = (float)time;
			Time.deltaTime = deltaTime;
			Wake();
			foreach (MonoBehaviour script in ActiveScripts())
				if (!script.started && Live(script)) {
					script.started = true;
					script.Call("Start");
				}
			foreach (MonoBehaviour script in ActiveScripts())
				if (script.started && Live(script))
					script.Call("Update");
			foreach (Routine routine in routines.ToArray())
				if (routine.frame < frameCount && time + 1e-4 >= routine.due && routines.Contains(routine))
					Step(routine);
			foreach (KeyValuePair<Object, float> pending in destroys.ToArray())
				if (time + 1e-4 >= pending.Value) {
					destroys.Remove(pending);
					Remove(pending.Key);
				}
		}

		// Physics: two objects' colliders meet (enter) or part; the scripts of each hear of the other's collider.
		public static void Trigger(GameObject a, GameObject b, bool enter)
		{
			if (!a.activeInHierarchy || !b.activeInHierarchy)
				return;
			string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
			foreach (MonoBehaviour script in a.Scripts())
				script.Call(message, b.GetComponent<Collider>());
			foreach (MonoBehaviour script in b.Scripts())
				script.Call(message, a.GetComponent<Collider>());
		}

		internal static List<MonoBehaviour> ActiveScripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in scene)
				if (go.activeInHierarchy)
					scripts.AddRange(go.Scripts());
			return scripts;
		}

		static bool Live(MonoBehaviour script)
		{
			return script.awoken && script.enabled && script.gameObject.activeInHierarchy && script.gameObject.components.Contains(script) && scene.Contains(script.gameObject);
		}

		// A coroutine runs to its next yield: WaitForSeconds in game time, anything else the next frame.
		internal static void Run(MonoBehaviour owner, string name, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, name = name, body = body };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			if (!routine.body.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frameCount;
			routine.due = time + (wait == null ? 0f : wait.seconds);
		}

		static void Remove(Object obj)
		{
			Component component = obj as Component;
			if (component != null) {
				component.gameObject.components.Remove(component);
				routines.RemoveAll(r => r.owner == component);
				return;
			}
			GameObject go = (GameObject)obj;
			if (!scene.Contains(go))
				return;
			if (go.activeInHierarchy)
				go.Activated(false);
			go.transform.parent = null;
			RemoveTree(go);
		}

		static void RemoveTree(GameObject go)
		{
			scene.Remove(go);
			foreach (Transform child in go.transform.children)
				RemoveTree(child.gameObject);
		}
	}
}
