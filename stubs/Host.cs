// Engine stand-in, the host part: what the engine's player loop and a scene file would do. It runs
// frames of a fixed length, taps and drags objects, sends trigger contacts, loads levels through
// the builders the host registers and resets the engine for tests.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Host {
		public const float frameTime = 1f / 30;
		// Builders that create a level's objects, by level name.
		public static Dictionary<string, System.Action> levels = new Dictionary<string, System.Action> ();
		public static string openedURL { get; internal set; }
		internal static string nextLevel;
		internal static HashSet<GameObject> destroying = new HashSet<GameObject> ();
		internal static List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static List<Routine> routines = new List<Routine> ();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
		static int frame;

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float due;
		}

		public static void Reset () {
			foreach (GameObject g in GameObject.all) g.destroyed = true;
			GameObject.all.Clear ();
			levels.Clear ();
			destroying.Clear ();
			invokes.Clear ();
			routines.Clear ();
			touching.Clear ();
			iTween.running.Clear ();
			frame = 0;
			Time.time = 0;
			openedURL = nextLevel = null;
			Application.loadedLevelName = "";
			Input.mousePosition = default;
		}

		// Every object not kept with DontDestroyOnLoad goes, with its children; then the level's
		// builder, if any, creates its objects.
		public static void Load (string level) {
			foreach (GameObject g in GameObject.all.ToList ())
				if (g.transform.parent is null && !g.kept) Kill (g);
			Application.loadedLevelName = level;
			if (levels.TryGetValue (level, out System.Action build)) build ();
		}

		public static void Run (float seconds) {
			for (int i = (int)System.Math.Round (seconds / frameTime); i > 0; i--) Frame ();
		}

		public static void Frame () {
			frame++;
			Time.deltaTime = frameTime;
			Time.time = frame * frameTime;
			Pass (b => !b.awoken && (b.awoken = true), "Awake");
			Pass (b => !b.started && b.enabled && (b.started = true), "Start");
			Pass (b => b.started && b.enabled, "Update");
			foreach (var call in invokes.Where (i => i.due <= Time.time + 1e-4f).ToList ()) {
				invokes.Remove (call);
				if (call.owner.alive) call.owner.Send (call.method);
			}
			foreach (Routine r in routines.ToList ()) {
				if (!r.owner.alive || !r.owner.gameObject.activeInHierarchy) routines.Remove (r);
				else if (r.frame < frame && r.due <= Time.time + 1e-4f) Resume (r);
			}
			iTween.Step ();
			Triggers ();
			foreach (GameObject g in destroying) Kill (g);
			destroying.Clear ();
			if (nextLevel != null) {
				string level = nextLevel;
				nextLevel = null;
				Load (level);
			}
		}

		// As the engine's mouse ray: only an active object with an enabled Collider2D is pressed.
		static bool Pressable (GameObject go) {
			Collider2D collider = go.GetComponent<Collider2D> ();
			return go.alive && go.activeInHierarchy && collider is not null && collider.enabled;
		}

		public static void Tap (GameObject go) {
			if (Pressable (go)) Tell (go, "OnMouseDown");
		}

		// Press on the object at one world point, move the mouse to another over a few frames with
		// OnMouseDrag on each, release.
		public static void Drag (GameObject go, Vector3 from, Vector3 to) {
			if (!Pressable (go)) return;
			Input.mousePosition = Camera.main.WorldToScreenPoint (from);
			Tell (go, "OnMouseDown");
			for (int i = 1; i <= 5; i++) {
				Input.mousePosition = Camera.main.WorldToScreenPoint (Vector3.Lerp (from, to, i / 5f));
				Tell (go, "OnMouseDrag");
				Frame ();
			}
		}

		// Enabled colliders on active objects whose boxes overlap: OnTriggerEnter2D on the first
		// frame of the overlap, OnTriggerStay2D on each later one, on both objects.
		static void Triggers () {
			List<Collider2D> colliders = GameObject.all.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider2D> ()).Where (c => c.enabled).ToList ();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (Overlap (colliders[i], colliders[j])) now.Add ((colliders[i], colliders[j]));
			foreach ((Collider2D a, Collider2D b) in now) {
				string message = touching.Contains ((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
				Tell (a.gameObject, message, b);
				Tell (b.gameObject, message, a);
			}
			touching = now;
		}

		static bool Overlap (Collider2D a, Collider2D b) {
			Vector3 p = a.transform.position, q = b.transform.position;
			return System.Math.Abs (p.x - q.x) * 2 < a.size.x + b.size.x && System.Math.Abs (p.y - q.y) * 2 < a.size.y + b.size.y;
		}

		internal static void Resume (Routine r) {
			routines.Remove (r);
			if (!r.steps.MoveNext ()) return;
			r.frame = frame;
			r.due = r.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			routines.Add (r);
		}

		static void Pass (System.Func<MonoBehaviour, bool> due, string message) {
			foreach (GameObject g in GameObject.all.ToList ())
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToList ())
					if (g.alive && g.activeInHierarchy && due (b)) b.Send (message);
		}

		static void Tell (GameObject go, string message, params object[] args) {
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ()) b.Send (message, args);
		}

		static void Kill (GameObject g) {
			foreach (Transform child in g.transform) Kill (child.gameObject);
			g.transform.parent?.children.Remove (g.transform);
			g.destroyed = true;
			GameObject.all.Remove (g);
		}
	}
}
