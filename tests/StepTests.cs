/*
 * Tests for the treatment steps, which drag step tools across colliders the way a player would and
 * check the controller, masks, icons and loaded scenes afterwards. xUnit runs the constructor
 * before each test, so each test builds its own camera and controller. Tool builds a tool and
 * presets its step's fields by reflection. Start shows a tool by setting the controller's
 * intMouse, and Rub then drags that tool onto a target and back. The checks read the controller's
 * (intMuiten, intMouse, intButton) triple, mask alpha, which objects are active, and
 * Application.loadedLevelName, after simulated time passed to Host.Run.
 */
using System;
using UnityEngine;
using Xunit;

// Jobs 9-16 and 18: the treatment steps, played as a player plays them, by dragging the tool.
public class StepTests : GameTest {
	/// <summary>
	/// Each test gets a fresh controller, so intMouse and the other counters start from whatever
	/// Controller sets up.
	/// </summary>
	readonly controll_nhanvat controll;

	public StepTests () {
		MainCamera ();
		controll = Controller ();
	}

	// A tool the player drags, shown while the controller's intMouse names it, its step script on it
	// or, as the hammer, tweezers and pimple tools have it, on a child; the step moves the controller
	// on to (1, 7, 8) and fades its mask from full to none.
	static Component Tool (Type step, string name, int count = 0, GameObject mask = null, bool onChild = false) {
		GameObject tool = Tagged ("mouse", Make (name, typeof (Collider2D), typeof (AudioSource), typeof (lb_drag), typeof (Animator)));
		// With onChild the step goes on a child "tip" that has its own collider and audio source,
		// so collisions are met by the tip while the parent is what gets dragged.
		Component script = (onChild ? Make (tool, "tip", typeof (Collider2D), typeof (AudioSource)) : tool).AddComponent (step);
		// The tool starts at x = -3, clear of the targets placed at x = 0 to 5, so Rub's first
		// drag is a real move onto the target.
		tool.transform.position = new Vector3 (-3, 0);
		// GetField finds only public fields, and it returns null for a name the step type lacks,
		// so ?. skips that field. One list can therefore serve every step type.
		foreach ((string field, object value) in new (string, object)[] { ("intMuiten", 1), ("intMouse", 7), ("intButton", 8), ("countCollision", count), ("maskObj", mask), ("fromToFade", new Vector2 (1, 0)) })
			step.GetField (field)?.SetValue (script, value);
		return script;
	}

	static T Tool<T> (string name, int count = 0, GameObject mask = null, bool onChild = false) where T : Component => (T)Tool (typeof (T), name, count, mask, onChild);

	// The object the player holds: the tool itself, or the parent of a tool's tip.
	static GameObject Held (Component step) => (step.transform.parent ?? step.transform).gameObject;

	/// <summary>
	/// A target carries a collider, a sprite renderer and a rigidbody. The tests read the
	/// renderer's alpha and sprite, the collider's enabled flag and the rigidbody's gravityScale.
	/// </summary>
	static GameObject Target (string name, float x, string tag = "Untagged", GameObject parent = null) {
		GameObject target = Tagged (tag, parent == null ? Make (name) : Make (parent, name));
		target.AddComponent<Collider2D> ();
		target.AddComponent<SpriteRenderer> ();
		target.AddComponent<Rigidbody2D> ();
		target.transform.position = new Vector3 (x, 0);
		return target;
	}

	static GameObject Mask () => Tagged ("mask", Target ("mask", 0));

	// Onto the target and off again, then the given wait.
	static void Rub (Component step, GameObject target, float wait = 0.5f) {
		// Held picks the parent when the step sits on a tip, because the parent is the object that
		// moves.
		GameObject tool = Held (step);
		Vector3 home = tool.transform.position;
		Host.Drag (tool, home, target.transform.position);
		Host.Drag (tool, target.transform.position, home);
		Host.Run (wait);
	}

	static GameObject Hidden (GameObject parent, string name) {
		GameObject go = Make (parent, name, typeof (SpriteRenderer));
		go.SetActive (false);
		return go;
	}

	void Start (int mouse) {
		controll.intMouse = mouse;
		// The 0.1 s run lets the tool named by the new intMouse appear before it is dragged.
		Host.Run (0.1f);
	}

	void MovedOn () => Assert.Equal ((1, 7, 8), (controll.intMuiten, controll.intMouse, controll.intButton));

	// A finished tool shown again leaves the controller alone: its step does not complete twice.
	void ShownAgain (int mouse) {
		Start (mouse);
		Host.Run (0.3f);
		Assert.Equal (mouse, controll.intMouse);
	}

	// A two-stroke step: half the mask after the first stroke, the controller moved on after the second.
	void TwoStrokes (Component tool, GameObject mask, GameObject icon, float wait = 0.5f) {
		// The current intMouse is saved so ShownAgain can show the same tool again after the step
		// has set it to 7.
		int mouse = controll.intMouse;
		Rub (tool, mask);
		// With countCollision 2 and a fade from 1 to 0, each stroke removes half: 1 - 1/2 = 0.5.
		Assert.Equal (0.5f, Alpha (mask), 4);
		Assert.False (icon.activeSelf);
		Rub (tool, mask, wait);
		MovedOn ();
		Assert.True (icon.activeSelf);
		ShownAgain (mouse);
	}

	[Fact]
	public void Spa_wash_fades_the_mask_a_step_a_stroke_then_leaves_for_ruamat () {
		GameObject mask = Mask (), mask2 = Target ("mask2", 5), icon4 = Target ("icon_4", 5, parent: Make (Make ("tu"), "icon"));
		// Both start invisible, so the later checks for alpha 1 show that the step itself raised
		// them.
		icon4.GetComponent<SpriteRenderer> ().color.a = mask2.GetComponent<SpriteRenderer> ().color.a = 0;
		// The first tool needs 6 strokes and the last one needs 1, and both fade the same mask.
		collider_mask_spa tool = Tool<collider_mask_spa> ("mouse2", 6, mask), last = Tool<collider_mask_spa> ("mouse14", 1, mask);
		tool.maskObj2 = last.maskObj2 = mask2;
		// This tool's intMouse overrides the 7 set by Tool, and the check after the sixth stroke
		// expects (1, 14, 8).
		tool.intMouse = 14;
		GameObject music = Make ("nhacnen_spa");
		Start (2);
		Assert.Equal (1, Alpha (mask));
		for (int i = 1; i <= 5; i++) {
			Rub (tool, mask);
			// The alpha falls by 1/6 per stroke, so after i = 3 it is 1 - 3/6 = 0.5.
			Assert.Equal (1 - i / 6f, Alpha (mask), 4);
		}
		Assert.InRange (Alpha (mask2), 0.1f, 0.9f);
		Rub (tool, mask, 1);
		Assert.Equal ((1, 14, 8), (controll.intMuiten, controll.intMouse, controll.intButton));
		Assert.Equal (1, Alpha (icon4));
		Assert.Equal (1, Alpha (mask2));
		ShownAgain (2);

		// mask2 is switched off before the last stroke so that the check can see the step turn it
		// on again.
		Start (14);
		mask2.SetActive (false);
		Rub (last, mask, 2.5f);
		Assert.True (mask2.activeSelf);
		Assert.NotEqual ("ruamat", Application.loadedLevelName);
		// The scene has not changed 2.5 s after the stroke but has changed by 3 s, which brackets
		// the delay before loading.
		Host.Run (0.5f);
		Assert.Equal ("ruamat", Application.loadedLevelName);
		// After the load the background music object still exists, while the tool has been
		// destroyed.
		Assert.True (music != null && tool == null);
	}

	[Fact]
	public void Face_wash_shows_its_icons_then_leaves_for_foot_care () {
		// icon_6 hangs under the controller's own object, and the sixth tool is expected to hide
		// it.
		GameObject mask = Mask (), icon = Hidden (Make ("icon"), "icon_1"), bodyIcon = Make (controll.gameObject, "icon_6");
		icon.GetComponent<SpriteRenderer> ().color.a = 0;
		collider_mask_ruamat first = Tool<collider_mask_ruamat> ("mouse1", 2, mask), sixth = Tool<collider_mask_ruamat> ("mouse6", 1, mask), last = Tool<collider_mask_ruamat> ("mouse9", 1, mask);
		first.icon = sixth.icon = last.icon = icon;
		Start (1);
		TwoStrokes (first, mask, icon);
		Assert.Equal (1, Alpha (icon));

		Start (6);
		Rub (sixth, mask);
		Assert.False (bodyIcon.activeSelf);
		Start (9);
		Rub (last, mask, 2.5f);
		Assert.NotEqual ("chamsoc_ChanMong", Application.loadedLevelName);
		Host.Run (0.5f);
		Assert.Equal ("chamsoc_ChanMong", Application.loadedLevelName);
	}

	[Fact]
	public void Foot_care_shows_the_next_icon () {
		GameObject mask = Mask (), icon1 = Hidden (Make ("icon"), "icon_1");
		collider_mask_chuachan tool = Tool<collider_mask_chuachan> ("mouse1", 2, mask);
		Start (1);
		TwoStrokes (tool, mask, icon1);
	}

	[Fact]
	public void Foot_care_mouse3_finishes_in_two_phases_5_s_apart () {
		GameObject mask = Mask (), icon3 = Hidden (Make ("icon"), "icon_3"), dongho = Hidden (controll.gameObject, "dongho");
		GameObject wound = Make ("vetthuong_daboithuoc");
		collider_mask_chuachan tool = Tool<collider_mask_chuachan> ("mouse3", 1, mask);
		// The mouse3 foot step is set up with intMuiten already at 3.
		controll.intMuiten = 3;
		Start (3);
		Rub (tool, mask, 4.5f);
		// 4.5 s after the stroke the controller has been zeroed, the clock and icon are showing,
		// the mask is still active and the wound object is hidden.
		Assert.Equal ((0, 0, 0), (controll.intMuiten, controll.intMouse, controll.intButton));
		Assert.True (icon3.activeSelf && dongho.activeSelf && mask.activeSelf);
		Assert.False (wound.activeSelf);
		Host.Run (0.5f);
		// Half a second later the controller moves to (0, 7, 8), leaving intMuiten at 0, and the
		// clock and mask are hidden.
		Assert.Equal ((0, 7, 8), (controll.intMuiten, controll.intMouse, controll.intButton));
		Assert.False (dongho.activeSelf || mask.activeSelf);
	}

	[Fact]
	public void Teeth_cleaning_shows_the_stars_then_returns_to_the_map () {
		GameObject mask = Mask (), icon = Hidden (Make ("icon"), "icon_4"), sao = Hidden (controll.gameObject, "sao");
		collider_chuarang tool = Tool<collider_chuarang> ("mouse3", 2, mask);
		tool.icon = icon;
		Start (3);
		// The longer 2.1 s wait after the second stroke gives time for the stars to appear.
		TwoStrokes (tool, mask, icon, 2.1f);
		Assert.True (sao.activeSelf);
		Assert.NotEqual ("select_city", Application.loadedLevelName);
		Host.Run (0.5f);
		Assert.Equal ("select_city", Application.loadedLevelName);
	}

	// The hammer, and a board of nails whose children load_dinh gives the finished sprite.
	static collider_bua Hammer (GameObject board) {
		collider_bua bua = Tool<collider_bua> ("mouse5", onChild: true);
		// Two nails finish the board, and count1 counts down with each one.
		bua.count1 = 2;
		bua.dinh1 = Sprites ("dinh1")[0];
		bua.next = Hidden (board, "next");
		board.GetComponent<load_dinh> ().img = Sprites ("xong")[0];
		return bua;
	}

	[Fact]
	public void Hammer_beats_each_nail_once_then_the_board_is_done () {
		GameObject board = Make ("bang", typeof (load_dinh)), icon5 = Hidden (Make ("icon"), "icon_5");
		GameObject nail = Target ("dinh_a", 0, "dinh1", board), other = Target ("dinh_b", 3, "dinh1", board);
		collider_bua bua = Hammer (board);
		GameObject tool = Held (bua);
		Start (5);
		Host.Drag (tool, tool.transform.position, nail.transform.position);
		Host.Frame ();
		// During a hit the animator plays "bua", the tip's audio plays, and lb_drag.kt is false,
		// which blocks further dragging.
		Assert.Equal ("bua", tool.GetComponent<Animator> ().state);
		Assert.True (bua.GetComponent<AudioSource> ().isPlaying);
		Assert.False (lb_drag.kt);
		// A second later the hit is over: count1 has dropped to 1, the nail shows the dinh1
		// sprite, and dragging works again.
		Host.Run (1);
		Assert.Equal ((1, "dinh1"), (bua.count1, nail.GetComponent<SpriteRenderer> ().sprite.name));
		Assert.True (lb_drag.kt);

		Host.Drag (tool, nail.transform.position, other.transform.position);
		Host.Run (1.1f);
		Assert.Equal ((0, 8), (controll.intMouse, controll.intButton));
		Assert.False (tool.activeSelf);
		Assert.True (bua.next.activeSelf && icon5.activeSelf);
		// Once the board is done, every nail shows load_dinh's "xong" sprite, not just the last
		// one hit.
		Assert.Equal (("xong", "xong"), (nail.GetComponent<SpriteRenderer> ().sprite.name, other.GetComponent<SpriteRenderer> ().sprite.name));
	}

	[Fact]
	public void Hammer_does_not_count_a_second_nail_touched_during_its_lock () {
		GameObject board = Make ("bang", typeof (load_dinh));
		Target ("dinh_a", 0, "dinh1", board);
		// The second nail is 0.6 away and tagged dinh2, close enough to touch while the first
		// nail's hit still holds the lock.
		GameObject other = Target ("dinh_b", 0.6f, "dinh2", board);
		collider_bua bua = Hammer (board);
		Start (5);
		Host.Drag (Held (bua), new Vector3 (-3, 0), new Vector3 (0, 0));
		Host.Run (0.9f);
		Assert.True (other.GetComponent<Collider2D> ().enabled);
		Host.Run (0.2f);
		// Only the first nail counted: count1 went from 2 to 1, and count2 reads 6.
		Assert.Equal ((1, 6), (bua.count1, bua.count2));
	}

	[Fact]
	public void Drag_moves_the_tool_with_its_grab_offset_unless_locked () {
		GameObject tool = Make ("mouse1", typeof (lb_drag), typeof (Collider2D));
		tool.transform.position = new Vector3 (1, 1);
		Host.Frame ();
		// Grabbing at x = 1.5 on a tool at x = 1 gives an offset of 0.5, so dragging to (3, 2)
		// places the tool at (2.5, 2).
		Host.Drag (tool, new Vector3 (1.5f, 1), new Vector3 (3, 2));
		Assert.Equal (2.5f, tool.transform.position.x, 3);
		Assert.Equal (2, tool.transform.position.y, 3);
		// Clearing the lock by hand makes the next drag leave the tool at x = 2.5.
		lb_drag.kt = false;
		Host.Drag (tool, new Vector3 (3, 2), new Vector3 (0, 0));
		Assert.Equal (2.5f, tool.transform.position.x, 3);
	}

	// The tweezers, pimples and comb steps: each tagged item counts once, then the step moves on.
	[Theory]
	[InlineData (typeof (collider_nhip), "nhip", 0.5f, "icon_1")]
	[InlineData (typeof (collider_trimun), null, 1.3f, "icon_5")]
	[InlineData (typeof (collider_luoc_chai), null, 0.4f, "tu")]
	public void Tagged_items_count_once_then_the_step_moves_on (Type kind, string animation, float wait, string icon) {
		GameObject a = Target ("item_a", 0, "item"), b = Target ("item_b", 3, "item");
		// The comb's next icon is icon_1 under "tu/icon", while the other two steps use the named
		// child of "icon".
		GameObject next = Hidden (icon == "tu" ? Make (Make ("tu"), "icon") : Make ("icon"), icon == "tu" ? "icon_1" : icon);
		Component step = Tool (kind, "mouse1", onChild: true);
		kind.GetField ("collisionName").SetValue (step, "item");
		GameObject tool = Held (step);
		Start (1);
		Host.Drag (tool, tool.transform.position, a.transform.position);
		Host.Frame ();
		Assert.Equal (animation, tool.GetComponent<Animator> ().state);
		Host.Run (wait);
		// A counted item has its collider turned off, so touching it again cannot add to count.
		Assert.False (a.GetComponent<Collider2D> ().enabled);
		Assert.Equal (1, kind.GetField ("count").GetValue (step));
		Host.Drag (tool, a.transform.position, b.transform.position);
		Host.Run (wait + 0.4f);
		MovedOn ();
		Assert.True (next.activeSelf);
		ShownAgain (1);
		// The pimple items are destroyed. For the other kinds the last item is left with
		// gravityScale 1.
		if (kind == typeof (collider_trimun)) Assert.True (a == null && b == null);
		else Assert.Equal (1, b.GetComponent<Rigidbody2D> ().gravityScale);
	}
}
