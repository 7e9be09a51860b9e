// Stand-in of the iTween tweening library: ScaleTo and LookTo, tweened over time on the frame loop.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutElastic }

	string kind;
	float time, elapsed;
	EaseType easeType;
	bool running, begun;
	Vector3 fromScale, toScale;
	Quaternion fromRotation, toRotation;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Scales to x, y (and z), those not given staying as they are, over "time" seconds.</summary>
	public static void ScaleTo (GameObject target, Hashtable args) {
		Vector3 scale = target.transform.localScale;
		iTween tween = Begin (target, "scale", args.ContainsKey ("time") ? Convert.ToSingle (args["time"]) : 1f,
			args.ContainsKey ("easetype") ? (EaseType)args["easetype"] : EaseType.linear);
		tween.toScale = new Vector3 (Value (args, "x", scale.x), Value (args, "y", scale.y), Value (args, "z", scale.z));
	}

	public static void LookTo (GameObject target, Vector3 looktarget, float time) {
		iTween tween = Begin (target, "rotate", time, EaseType.linear);
		tween.toRotation = Quaternion.LookRotation (looktarget - target.transform.position);
	}

	static float Value (Hashtable args, string key, float current) {
		return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : current;
	}

	/// <summary>A new tween of a kind replaces the one the object runs; it starts from where the object is on its first frame.</summary>
	static iTween Begin (GameObject target, string kind, float time, EaseType easeType) {
		iTween tween = target.GetComponents<iTween> ().FirstOrDefault (t => t.kind == kind);
		if (tween == null) {
			tween = target.AddComponent<iTween> ();
			tween.kind = kind;
		}
		tween.time = time;
		tween.easeType = easeType;
		tween.elapsed = 0f;
		tween.running = true;
		tween.begun = false;
		return tween;
	}

	void Update () {
		if (!running)
			return;
		if (!begun) {
			fromScale = transform.localScale;
			fromRotation = transform.rotation;
			begun = true;
		}
		elapsed += Time.deltaTime;
		float t = time <= 0f ? 1f : Math.Min (elapsed / time, 1f);
		running = t < 1f;
		float e = easeType == EaseType.easeOutElastic ? Elastic (t) : t;
		if (kind == "scale")
			transform.localScale = fromScale + (toScale - fromScale) * e;
		else
			transform.rotation = Quaternion.Lerp (fromRotation, toRotation, e);
	}

	static float Elastic (float t) {
		if (t <= 0f || t >= 1f)
			return t <= 0f ? 0f : 1f;
		return (float)(Math.Pow (2, -10 * t) * Math.Sin ((t - 0.075) * 2 * Math.PI / 0.3) + 1);
	}
}
