// The start: does the engine's part for the first levels, intro, select_city and select_nv, by
// building their objects with the game's own scripts on the engine stand-in. It loads intro, then
// taps each object named on the command line, one second of frames apart, and prints what came out.
using System;
using System.Linq;
using UnityEngine;

static class Program {
	/// <summary>
	/// Station names in map order. Report lists them in this order and looks each one up as a
	/// direct child of bien.
	/// </summary>
	static readonly string[] stations = { "horse", "spa", "dentist", "hair", "makeup", "dressup" };

	static GameObject Make (string name, params Type[] components) => new GameObject (name, components);

	static void MainCamera () {
		GameObject camera = Make ("Main Camera", typeof (Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 0, -10);
	}

	static void Main (string[] taps) {
		// Each builder runs inside Host.Load after the previous level's unkept objects are gone,
		// and creates what that level's scene would hold.
		Host.levels["intro"] = () => {
			MainCamera ();
			Make ("play", typeof (click_level), typeof (Collider2D));
			Make ("nhacnen_intro", typeof (load_nhacnen), typeof (AudioSource));
			Make ("music", typeof (load_music), typeof (marginTopLeft), typeof (btn_sound), typeof (Collider2D)).GetComponent<marginTopLeft> ().enabled = false;
			Make ("logo", typeof (load_logo), typeof (Animator)).GetComponent<Animator> ().enabled = false;
			// close sits under www, the object that SalonTests expects a tap on close to
			// deactivate.
			Make ("close", typeof (close_ads), typeof (Collider2D)).transform.parent = Make ("www").transform;
			Make ("more", typeof (more), typeof (Collider2D));
		};
		Host.levels["select_city"] = () => {
			MainCamera ();
			Transform bien = Make ("bien").transform;
			foreach (string name in stations) {
				GameObject station = Make (name, typeof (click_level), typeof (Collider2D), typeof (Animator));
				station.transform.parent = bien;
				// The map's first station is open from the start.
				station.GetComponent<Collider2D> ().enabled = station.GetComponent<Animator> ().enabled = name == "horse";
			}
		};
		Host.levels["select_nv"] = () => {
			MainCamera ();
			// The sprites are named 1 to 6 because select_nhanvat.select_NV ends up holding the
			// chosen sprite's name, which Report prints.
			Sprite[] sprites = Enumerable.Range (1, 6).Select (i => new Sprite { name = i.ToString () }).ToArray ();
			GameObject nhanvat = Make ("nhanvat", typeof (SpriteRenderer), typeof (select_nhanvat), typeof (Collider2D));
			nhanvat.GetComponent<SpriteRenderer> ().sprite = sprites[0];
			// The three buttons and the character object itself each get the full sprite list and
			// a reference to the character, whose shown sprite starts at sprites[0].
			foreach (GameObject button in new[] { "next", "back", "next_selectnv" }.Select (n => Make (n, typeof (select_nhanvat), typeof (Collider2D))).Append (nhanvat)) {
				button.GetComponent<select_nhanvat> ().img_nv = sprites;
				button.GetComponent<select_nhanvat> ().nhanvat = nhanvat;
			}
		};

		Host.Load ("intro");
		// Run (1) is 30 frames of 1/30 s, which covers the first Awake, Start and Update passes
		// before the first report.
		Host.Run (1);
		Report ("start");
		foreach (string name in taps) {
			// Find sees only active objects, so a name found only in another level, or only on an
			// inactive object, is skipped.
			GameObject target = GameObject.Find (name);
			if (target == null) {
				Console.WriteLine ($"{name}: {Application.loadedLevelName} holds no {name}, skipped");
				continue;
			}
			// Host.Tap does nothing unless the object is active with an enabled Collider2D, so a
			// tap on a locked station changes nothing.
			Host.Tap (target);
			// A second of frames lets timed steps such as delayed level loads finish before the
			// report. A requested level is built at the end of the frame that asked for it.
			Host.Run (1);
			Report (name);
		}
	}

	static void Report (string after) {
		Transform bien = GameObject.Find ("bien")?.transform;
		// Outside select_city bien is absent and each list reads "-"; inside it an empty list
		// reads "none". FindChild reaches stations even when they are inactive.
		string Stations (Func<GameObject, bool> state) => bien == null ? "-" : string.Join (",", stations.Select (s => bien.FindChild (s).gameObject).Where (state).Select (s => s.name).DefaultIfEmpty ("none"));
		AudioSource music = GameObject.Find ("nhacnen_intro")?.GetComponent<AudioSource> ();
		Console.WriteLine ($"{after}: level {Application.loadedLevelName}"
			+ $"; tappable {Stations (s => s.GetComponent<Collider2D> ().enabled)}; animated {Stations (s => s.GetComponent<Animator> ().enabled)}"
			+ $"; select_NV {select_nhanvat.select_NV ?? "-"}; intro music {(music != null && music.enabled ? "on" : "off")}; URL {Host.openedURL ?? "-"}");
	}
}
