// Stand-in for the iTween tweening plug-in: only the tweens the scripts call, done over the engine
// stand-in's frames. A time of 0 applies at once; a new tween of one kind on an object replaces the
// running one of that kind, unless it is the same tween again, as scripts that ask each frame expect.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween {
	internal class Tween {
		public GameObject target;
		public string kind;
		public object to;
		public float start, time;
		public System.Action<float> apply;
	}

	internal static List<Tween> running = new List<Tween> ();

	public static void MoveTo (GameObject target, Vector3 position, float time) {
		Vector3 from = target.transform.position;
		Add (target, "move", position, time, k => target.transform.position = Vector3.Lerp (from, position, k));
	}

	// Jumps to the given scale, then goes back to the object's own.
	public static void ScaleFrom (GameObject target, Vector3 scale, float time) {
		Vector3 own = target.transform.localScale;
		Add (target, "scale", scale, time, k => target.transform.localScale = Vector3.Lerp (scale, own, k));
	}

	// The sprites' alpha, on the object and all below it.
	public static void FadeTo (GameObject target, float alpha, float time) {
		List<SpriteRenderer> renderers = new List<SpriteRenderer> ();
		Collect (target.transform, renderers);
		float[] from = renderers.Select (r => r.color.a).ToArray ();
		Add (target, "fade", alpha, time, k => {
			for (int i = 0; i < renderers.Count; i++) renderers[i].color.a = from[i] + (alpha - from[i]) * k;
		});
	}

	static void Collect (Transform t, List<SpriteRenderer> renderers) {
		if (t.GetComponent<SpriteRenderer> () is SpriteRenderer r) renderers.Add (r);
		foreach (Transform child in t) Collect (child, renderers);
	}

	static void Add (GameObject target, string kind, object to, float time, System.Action<float> apply) {
		if (running.Any (t => t.target == target && t.kind == kind && t.to.Equals (to) && t.time == time)) return;
		running.RemoveAll (t => t.target == target && t.kind == kind);
		apply (time > 0 ? 0 : 1);
		if (time > 0) running.Add (new Tween { target = target, kind = kind, to = to, start = Time.time, time = time, apply = apply });
	}

	internal static void Step () {
		foreach (Tween t in running.ToList ()) {
			if (t.target == null) { running.Remove (t); continue; }
			float k = System.Math.Min (1, (Time.time - t.start) / t.time);
			t.apply (k);
			if (k >= 1) running.Remove (t);
		}
	}
}
