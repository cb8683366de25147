// Stand-in for the iTween plug-in (not served by any registry): Hash and MoveBy only. A tween moves its
// target by "x", "y", "z" over "time" seconds of game time, then sends "oncomplete" to "oncompletetarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 by;
	float time, elapsed;
	string oncomplete;
	GameObject oncompletetarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.by = new Vector3(Get(args, "x"), Get(args, "y"), Get(args, "z"));
		tween.time = Get(args, "time");
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
	}

	static float Get(Hashtable args, string key)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0f;
	}

	// Moves by the share of the way that this frame covers, so tweens on one target add up.
	void Update()
	{
		float from = Math.Min(elapsed / time, 1f);
		elapsed += Time.deltaTime;
		float share = Math.Min(elapsed / time, 1f) - from;
		Vector3 p = transform.position;
		transform.position = new Vector3(p.x + by.x * share, p.y + by.y * share, p.z + by.z * share);
		if (elapsed < time)
			return;
		Destroy(this);
		if (oncomplete != null)
			oncompletetarget.SendMessage(oncomplete);
	}
}
