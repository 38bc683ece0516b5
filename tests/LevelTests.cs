using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Jobs 1-7: the buttons that move between levels and what each level keeps.
public class LevelTests : GameTest {
	static readonly string[] stations = { "horse", "spa", "dentist", "hair", "makeup", "dressup" };

	/// <summary>
	/// Loads select_city, then builds all six stations under bien with collider and animator off,
	/// so anything the frame turns on comes from click_level.
	/// </summary>
	static GameObject[] Map () {
		Host.Load ("select_city");
		GameObject bien = Make ("bien");
		return stations.Select (n => {
			GameObject station = Make (bien, n, typeof (click_level), typeof (Collider2D), typeof (Animator));
			station.GetComponent<Collider2D> ().enabled = station.GetComponent<Animator> ().enabled = false;
			return station;
		}).ToArray ();
	}

	// c: tappable, a: animated, for each station in order.
	static string Stations (GameObject[] map) => string.Join (" ", map.Select (s =>
		(s.GetComponent<Collider2D> ().enabled ? "c" : "-") + (s.GetComponent<Animator> ().enabled ? "a" : "-")));

	/// <summary>
	/// A bare object marked to survive loads; the tests check whether a tap's load destroys it
	/// anyway.
	/// </summary>
	static GameObject Kept (string name) {
		GameObject go = Make (name);
		Object.DontDestroyOnLoad (go);
		return go;
	}

	[Fact]
	public void Play_pops_then_keeps_intro_music_and_opens_map () {
		Host.Load ("intro");
		GameObject play = Make ("play", typeof (click_level), typeof (Collider2D));
		GameObject music = Make ("nhacnen_intro");
		// One frame first, so the click_level scripts have had Awake and Start before the tap.
		Host.Frame ();
		Host.Tap (play);
		// The tap shrinks play to half size at once. It is back to full size by 0.4 s, and the
		// level changes between 0.4 and 0.6 s.
		Assert.Equal (0.5f, play.transform.localScale.x);
		Host.Run (0.4f);
		Assert.Equal ("intro", Application.loadedLevelName);
		Assert.Equal (1, play.transform.localScale.x);
		Host.Run (0.2f);
		Assert.Equal ("select_city", Application.loadedLevelName);
		// The bare nhacnen_intro was never marked to survive, yet it outlives the load, so the tap
		// itself keeps it; play goes with intro.
		Assert.True (music != null && play == null);
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	[InlineData (5)]
	public void Map_opens_the_station_after_the_last_one_entered (int kt) {
		// kt1 to kt5 are set by name; a kt flag marks the last station entered.
		typeof (click_level).GetField ("kt" + kt).SetValue (null, true);
		GameObject[] map = Map ();
		Host.Frame ();
		// For kt = 3 this expects "c- c- c- ca -- --": stations before kt are tappable only,
		// station kt is tappable and animated, and the rest are off.
		Assert.Equal (string.Join (" ", Enumerable.Range (0, 6).Select (i => i < kt ? "c-" : i == kt ? "ca" : "--")), Stations (map));
		// ktt1 is always set, and so is ktt n for each n up to kt, so kt = 3 gives true, true,
		// true, false, false.
		Assert.Equal (new[] { true, kt > 1, kt > 2, kt > 3, kt > 4 },
			new[] { click_level.ktt1, click_level.ktt2, click_level.ktt3, click_level.ktt4, click_level.ktt5 });
	}

	[Fact]
	public void Map_rules () {
		// No kt flag set: the ktt values left from before are used.
		click_level.ktt1 = click_level.ktt2 = true;
		GameObject[] map = Map ();
		Host.Frame ();
		Assert.Equal ("c- c- -- -- -- --", Stations (map));

		// An inactive station is still reached through its parent, though Find skips it.
		click_level.ktt1 = click_level.ktt2 = false;
		click_level.kt2 = true;
		map = Map ();
		map[2].SetActive (false);
		Host.Frame ();
		Assert.Null (GameObject.Find ("dentist"));
		Assert.True (map[2].GetComponent<Collider2D> ().enabled);
	}

	[Theory]
	[InlineData ("horse", "select_nv", 1, true)]
	[InlineData ("spa", "spa", 2, true)]
	[InlineData ("dentist", "chuarang", 3, true)]
	[InlineData ("hair", "chamsoc_toc", 4, true)]
	[InlineData ("makeup", "make_up", 5, false)]
	[InlineData ("dressup", "dressup", 0, false)]
	public void Station_loads_its_level_and_drops_kept_bodies (string station, string level, int kt, bool dropsToc) {
		GameObject[] map = Map ();
		click_level.check_chamsoctoc = click_level.check_makeup = true;
		GameObject toc = Kept ("body_toc"), makeup = Kept ("body_makeup");
		// Only the tapped station's collider is enabled, since Host.Tap needs an enabled one.
		GameObject tapped = map[System.Array.IndexOf (stations, station)];
		tapped.GetComponent<Collider2D> ().enabled = true;
		Host.Frame ();
		Tap (tapped);
		Assert.Equal (level, Application.loadedLevelName);
		Assert.Equal (new[] { kt == 1, kt == 2, kt == 3, kt == 4, kt == 5 },
			new[] { click_level.kt1, click_level.kt2, click_level.kt3, click_level.kt4, click_level.kt5 });
		// body_toc survives only the make_up and dressup loads; body_makeup survives only the
		// dressup load.
		Assert.Equal (dropsToc, toc == null);
		Assert.Equal (station != "dressup", makeup == null);
	}

	[Fact]
	public void Hair_and_makeup_bodies_are_kept_hidden_for_later () {
		Host.Load ("chamsoc_toc");
		GameObject body = Make ("body", typeof (SpriteRenderer));
		GameObject mat = Make (body, "mat");
		GameObject next = Make ("next_chamsoctoc", typeof (click_level), typeof (Collider2D));
		Host.Frame ();
		Host.Tap (next);
		Assert.True (click_level.check_chamsoctoc);
		Host.Run (0.6f);
		Assert.Equal ("select_city", Application.loadedLevelName);
		// Leaving chamsoc_toc renames body to body_toc, keeps it, hides its child mat, turns off
		// its renderer and shrinks it to scale 0.
		Assert.True (body != null && body.name == "body_toc" && !mat.activeSelf);
		Assert.False (body.GetComponent<SpriteRenderer> ().enabled);
		Assert.Equal (0, body.transform.localScale.x);

		Host.Load ("make_up");
		GameObject makeup = Make ("body", typeof (SpriteRenderer));
		next = Make ("next_makeup", typeof (click_level), typeof (Collider2D));
		Host.Frame ();
		Tap (next);
		Assert.Equal ("select_city", Application.loadedLevelName);
		Assert.True (makeup != null && makeup.name == "body_makeup" && click_level.check_makeup);
		Assert.Equal (0, makeup.transform.localScale.x);
	}

	[Fact]
	public void Next_drops_spa_music_and_show_keeps_only_the_dressed_body_and_its_music () {
		Host.Load ("spa");
		GameObject spaMusic = Kept ("nhacnen_spa");
		GameObject next = Make ("next", typeof (click_level), typeof (Collider2D));
		Host.Frame ();
		Tap (next);
		Assert.Equal ("select_city", Application.loadedLevelName);
		Assert.True (spaMusic == null);

		Host.Load ("dressup");
		GameObject body = Make ("body"), vay = Make (body, "vay"), music = Make ("nhacnen_dressup");
		GameObject bg = Make ("bg"), bgChild = Make (bg, "icon");
		GameObject show = Make ("show", typeof (click_level), typeof (Collider2D));
		Host.Frame ();
		Tap (show);
		// The show level keeps body with its child and the dressup music, while bg goes together
		// with its child.
		Assert.Equal ("show", Application.loadedLevelName);
		Assert.True (body != null && vay != null && music != null);
		Assert.True (bg == null && bgChild == null);
	}

	[Fact]
	public void Replay_destroys_what_was_kept_and_clears_every_flag () {
		Host.Load ("show");
		// Six objects are marked to survive, and every one is expected gone after replay goes back
		// to intro.
		GameObject[] kept = new[] { "body_toc", "body_makeup", "body", "nhacnen_dressup", "nhacnen_intro", "music" }.Select (Kept).ToArray ();
		click_level.kt5 = click_level.ktt5 = click_level.check_chamsoctoc = click_level.check_makeup = true;
		GameObject replay = Make ("replay", typeof (click_level), typeof (Collider2D));
		Host.Frame ();
		Tap (replay);
		Assert.Equal ("intro", Application.loadedLevelName);
		Assert.All (kept, go => Assert.True (go == null));
		// Every public static click_level field must be false after replay.
		Assert.All (typeof (click_level).GetFields (BindingFlags.Public | BindingFlags.Static), f => Assert.Equal (false, f.GetValue (null)));
	}

	static GameObject[] CharacterChoice () {
		Host.Load ("select_nv");
		Sprite[] sprites = Sprites ("1", "2", "3", "4", "5", "6");
		GameObject nhanvat = Make ("nhanvat", typeof (SpriteRenderer), typeof (select_nhanvat), typeof (Collider2D));
		nhanvat.GetComponent<SpriteRenderer> ().sprite = sprites[0];
		// buttons[0] is the character itself, followed by next, back and next_selectnv, each
		// carrying a select_nhanvat.
		GameObject[] buttons = new[] { nhanvat }.Concat (new[] { "next", "back", "next_selectnv" }.Select (n => Make (n, typeof (select_nhanvat), typeof (Collider2D)))).ToArray ();
		foreach (GameObject b in buttons) {
			b.GetComponent<select_nhanvat> ().img_nv = sprites;
			b.GetComponent<select_nhanvat> ().nhanvat = nhanvat;
		}
		Host.Frame ();
		return buttons;
	}

	[Fact]
	public void Chosen_character_is_stored_by_sprite_name () {
		GameObject[] b = CharacterChoice ();
		// A time of 0 runs no frame, so only the tap's own effect counts: two taps on next move
		// from sprite 1 to sprite 3.
		Tap (b[1], 0);
		Tap (b[1], 0);
		Assert.Equal ("3", b[0].GetComponent<SpriteRenderer> ().sprite.name);
		// One frame after next_selectnv is enough for the load to select_city.
		Tap (b[3], Host.frameTime);
		Assert.Equal ("3", select_nhanvat.select_NV);
		Assert.Equal ("select_city", Application.loadedLevelName);
	}

	[Fact]
	public void Character_choice_wraps_at_both_ends () {
		GameObject[] b = CharacterChoice ();
		// back from the first sprite wraps to 6, and next from 6 wraps to 1.
		Tap (b[2], 0);
		Assert.Equal ("6", select_nhanvat.select_NV);
		Tap (b[1], 0);
		Assert.Equal ("1", select_nhanvat.select_NV);
		Assert.Equal ("1", b[0].GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void Chosen_character_is_shown_and_dressed_per_level () {
		select_nhanvat.select_NV = "4";
		Host.Load ("make_up");
		GameObject body = Make ("body", typeof (SpriteRenderer), typeof (load_nhanvat));
		body.GetComponent<load_nhanvat> ().nhanvat = Sprites ("1", "2", "3", "4", "5", "6");
		// Starting at scale 0 with every mat and mi child hidden, load_nhanvat is expected to show
		// sprite 4 at scale 1, with only mat_4 and mi_4 active.
		body.transform.localScale = new Vector3 (0, 0, 0);
		for (int i = 1; i <= 6; i++) {
			Make (body, "mat_" + i).SetActive (false);
			Make (body, "mi_" + i).SetActive (false);
		}
		Host.Frame ();
		Assert.Equal ("4", body.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (1, body.transform.localScale.x);
		Assert.Equal ("mat_4 mi_4", Shown (body));

		Object.DontDestroyOnLoad (body);
		Host.Load ("show");
		Host.Frame ();
		// In show, the kept body is expected at (-1, 0.24).
		Assert.Equal ((-1f, 0.24f), (body.transform.position.x, body.transform.position.y));
	}
}
