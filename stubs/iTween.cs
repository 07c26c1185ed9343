// Stand-in for the iTween tweening plug-in: the calls that the scripts make, all in straight lines.
// A tween is a component on its target, run by the frame loop, that removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear }

	Vector3 from;
	Vector3 to;
	float start;
	float duration;
	Action<Vector3> apply;

	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void ScaleFrom(GameObject target, Hashtable args) {
		Launch(target, args, target.transform.localScale, true, v => target.transform.localScale = v);
	}

	public static void RotateFrom(GameObject target, Hashtable args) {
		Launch(target, args, target.transform.localEulerAngles, true, v => target.transform.localEulerAngles = v);
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		Launch(target, args, target.transform.position, false, v => target.transform.position = v);
	}

	public static void PutOnPath(GameObject target, Vector3[] path, float percent) {
		float along = Math.Clamp(percent, 0, 1) * (path.Length - 1);
		int point = Math.Min((int)along, path.Length - 2);
		target.transform.position = Vector3.Lerp(path[point], path[point + 1], along - point);
	}

	static void Launch(GameObject target, Hashtable args, Vector3 current, bool isFrom, Action<Vector3> apply) {
		Vector3 given = new Vector3(Get(args, "x", current.x), Get(args, "y", current.y), Get(args, "z", current.z));
		iTween tween = target.AddComponent<iTween>();
		tween.from = isFrom ? given : current;
		tween.to = isFrom ? current : given;
		tween.start = Time.time;
		// Only x, y, z and time are read, with time defaulting to 1 s; keys such as delay or
		// oncomplete, which iTween honours, are ignored.
		tween.duration = Get(args, "time", 1);
		tween.apply = apply;
		apply(tween.from);
	}

	static float Get(Hashtable args, string key, float otherwise) {
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update() {
		float done = (Time.time - start) / duration;
		apply(Vector3.Lerp(from, to, done));
		if (done >= 1) {
			Destroy(this);
		}
	}
}
