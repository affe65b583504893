// Stands in for the iTween tween library: MoveTo, ScaleTo and PunchScale add an iTween component that, driven by Update and Time.deltaTime, changes the target's position or scale linearly over "time" (or at "speed") after "delay", then sends "oncomplete" by name to "oncompletetarget"; Stop removes the tweens.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	/// <summary>Accepted for the "easetype" key; every tween runs linearly whatever is given.</summary>
	public enum EaseType {
		linear
	}

	const string Move = "move";
	const string Scale = "scale";
	const string Punch = "punchscale";

	string kind;
	Hashtable args;
	bool started;
	bool finished;
	float waited;
	float elapsed;
	float delay;
	float duration;
	bool isLocal;
	Vector3 from;
	Vector3 to;

	/// <summary>Builds the argument table from name/value pairs; names are lower-cased.</summary>
	public static Hashtable Hash(params object[] args) {
		if (args.Length % 2 != 0) {
			throw new ArgumentException("iTween.Hash needs name/value pairs; got an odd number of arguments.");
		}
		Hashtable table = new Hashtable(args.Length / 2);
		for (int i = 0; i < args.Length; i += 2) {
			table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		}
		return table;
	}

	/// <summary>
	/// Moves to "position" (Vector3) or to the given "x", "y", "z" (other axes stay); world
	/// position unless "islocal" is true.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args) {
		launch(target, Move, args);
	}

	/// <summary>Scales (localScale) to "scale" (Vector3) or to the given "x", "y", "z".</summary>
	public static void ScaleTo(GameObject target, Hashtable args) {
		launch(target, Scale, args);
	}

	/// <summary>
	/// Shakes localScale by "amount" (Vector3) or "x", "y", "z", in a fading swing that starts
	/// by growing, and ends back on the starting scale.
	/// </summary>
	public static void PunchScale(GameObject target, Hashtable args) {
		launch(target, Punch, args);
	}

	/// <summary>Removes every tween on the target at once; none of them calls its oncomplete.</summary>
	public static void Stop(GameObject target) {
		if (target == null) {
			return;
		}
		foreach (iTween tween in target.GetComponents<iTween>()) {
			tween.finished = true;
			Destroy(tween);
		}
	}

	/// <summary>
	/// A new tween replaces a running one of the same kind on the target (the replaced one does not
	/// call its oncomplete). Nothing moves before the target's next Update.
	/// </summary>
	static void launch(GameObject target, string kind, Hashtable args) {
		if (target == null) {
			return;
		}
		foreach (iTween running in target.GetComponents<iTween>()) {
			if (!running.finished && running.kind == kind) {
				running.finished = true;
				Destroy(running);
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args ?? new Hashtable();
		tween.delay = number(tween.args, "delay", 0f);
		tween.isLocal = args != null && args["islocal"] is bool && (bool)args["islocal"];
	}

	void Update() {
		if (finished || kind == null) {
			return;
		}
		waited += Time.deltaTime;
		if (waited < delay) {
			return;
		}
		if (!started) {
			begin();
			elapsed = waited - delay;
		} else {
			elapsed += Time.deltaTime;
		}
		float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
		apply(t);
		if (t >= 1f) {
			complete();
		}
	}

	/// <summary>Start and end values are taken when the delay is over, as is the speed's duration.</summary>
	void begin() {
		started = true;
		if (kind == Move) {
			from = isLocal ? transform.localPosition : transform.position;
			to = vectorArg("position", from);
		} else if (kind == Scale) {
			from = transform.localScale;
			to = vectorArg("scale", from);
		} else {
			from = transform.localScale;
			to = vectorArg("amount", Vector3.zero);
		}
		if (args.ContainsKey("time")) {
			duration = number(args, "time", 1f);
		} else if (args.ContainsKey("speed") && kind != Punch) {
			float speed = number(args, "speed", 0f);
			duration = speed > 0f ? Vector3.Distance(from, to) / speed : 0f;
		} else {
			duration = 1f;
		}
	}

	void apply(float t) {
		if (kind == Move) {
			Vector3 p = Vector3.Lerp(from, to, t);
			if (isLocal) {
				transform.localPosition = p;
			} else {
				transform.position = p;
			}
		} else if (kind == Scale) {
			transform.localScale = Vector3.Lerp(from, to, t);
		} else {
			// Two swings that fade out: zero offset at t = 0 and t = 1.
			float swing = t >= 1f ? 0f : (float)Math.Sin(t * Math.PI * 4.0) * (1f - t);
			transform.localScale = from + to * swing;
		}
	}

	/// <summary>
	/// The component is removed before the callback, so the callback may start a new tween. The
	/// callback is skipped when "oncompletetarget" was given but has been destroyed since.
	/// </summary>
	void complete() {
		finished = true;
		Destroy(this);
		object method = args["oncomplete"];
		if (method == null) {
			return;
		}
		GameObject receiver = args.ContainsKey("oncompletetarget") ? args["oncompletetarget"] as GameObject : gameObject;
		if (receiver == null) {
			return;
		}
		receiver.SendMessage(method.ToString(), args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
	}

	Vector3 vectorArg(string vectorKey, Vector3 current) {
		Vector3 v = args[vectorKey] is Vector3 ? (Vector3)args[vectorKey] : current;
		return new Vector3(number(args, "x", v.x), number(args, "y", v.y), number(args, "z", v.z));
	}

	static float number(Hashtable args, string key, float fallback) {
		object v = args[key];
		if (v == null) {
			return fallback;
		}
		return Convert.ToSingle(v, System.Globalization.CultureInfo.InvariantCulture);
	}
}
