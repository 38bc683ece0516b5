using UnityEngine;
using Xunit;

// Jobs 8, 17 and 19-23: the step guide, tool icons, dress-up, pages, music, layout and ads.
public class SalonTests : GameTest {
	[Fact]
	public void Step_guide_shows_only_the_current_arrow_cursor_and_icon () {
		// The controller sits on a body-tagged object; the icons, mice, arrows and mask are found
		// by tag.
		controll_nhanvat controll = Controller ();
		GameObject[] icons = { Tagged ("icon", Make ("icon_1", typeof (Collider2D), typeof (Animator))), Tagged ("icon", Make ("icon_2", typeof (Collider2D), typeof (Animator))) };
		GameObject[] mice = { Tagged ("mouse", Make ("mouse1")), Tagged ("mouse", Make ("mouse2")) };
		GameObject[] arrows = { Tagged ("muiten", Make ("muiten1")), Tagged ("muiten", Make ("muiten2")) };
		GameObject mask = Tagged ("mask", Make ("mask", typeof (SpriteRenderer)));
		Host.Frame ();
		// After the first frame the mask is transparent and every cursor, arrow and icon is off.
		Assert.Equal (0, Alpha (mask));
		Assert.False (mice[0].activeSelf || mice[1].activeSelf || arrows[0].activeSelf || arrows[1].activeSelf);
		Assert.False (icons[0].GetComponent<Collider2D> ().enabled || icons[0].GetComponent<Animator> ().enabled);

		// The numbers are 1-based: intMuiten 2 shows muiten2, intMouse 1 shows mouse1, and
		// intButton 2 enables and animates icon_2 only.
		controll.intMuiten = 2;
		controll.intMouse = 1;
		controll.intButton = 2;
		Host.Frame ();
		Assert.Equal ((false, true), (arrows[0].activeSelf, arrows[1].activeSelf));
		Assert.Equal ((true, false), (mice[0].activeSelf, mice[1].activeSelf));
		Assert.Equal ((false, true), (icons[0].GetComponent<Collider2D> ().enabled, icons[1].GetComponent<Collider2D> ().enabled));
		Assert.True (icons[1].GetComponent<Animator> ().enabled);
	}

	/// <summary>
	/// The tool icon scripts are different types, so their three public fields are set by
	/// reflection. The values 3, 4 and 5 tell them apart from the controller's own numbers.
	/// </summary>
	static T Icon<T> (string name) where T : MonoBehaviour {
		GameObject icon = Make (name, typeof (T), typeof (Collider2D));
		typeof (T).GetField ("intMuiten").SetValue (icon.GetComponent<T> (), 3);
		typeof (T).GetField ("intMouse").SetValue (icon.GetComponent<T> (), 4);
		typeof (T).GetField ("intButton").SetValue (icon.GetComponent<T> (), 5);
		return icon.GetComponent<T> ();
	}

	[Fact]
	public void Tool_icon_pops_then_hands_its_numbers_to_the_controller () {
		controll_nhanvat controll = Controller ();
		GameObject icon = Icon<icon_click_chuarang> ("icon_2").gameObject;
		Host.Frame ();
		// After 0.3 s the icon is still shown and the controller is unchanged. By 0.6 s the icon
		// has hidden itself and passed on 3, 4 and 5.
		Tap (icon, 0.3f);
		Assert.True (icon.activeSelf);
		Assert.Equal (0, controll.intMouse);
		Host.Run (0.3f);
		Assert.False (icon.activeSelf);
		Assert.Equal ((3, 4, 5), (controll.intMuiten, controll.intMouse, controll.intButton));
	}

	[Fact]
	public void Face_wash_icon_6_shows_the_body_icon () {
		controll_nhanvat controll = Controller ();
		GameObject bodyIcon = Make (controll.gameObject, "icon_6");
		bodyIcon.SetActive (false);
		GameObject icon = Icon<icon_click_ruamat> ("icon_6").gameObject;
		Host.Frame ();
		Tap (icon);
		Assert.True (bodyIcon.activeSelf && !icon.activeSelf);
		Assert.Equal (4, controll.intMouse);
	}

	[Fact]
	public void Nail_icons_cycle_the_designs_and_show_mouse5_once () {
		Controller ();
		// mouse5 lives under an object named mouse and starts hidden.
		GameObject mouse5 = Make (Make ("mouse"), "mouse5");
		mouse5.SetActive (false);
		icon_click_mong nail = Icon<icon_click_mong> ("icon_6"), first = Icon<icon_click_mong> ("icon_5");
		GameObject suamong = nail.suamong = first.suamong = Make ("suamong");
		nail.chuathuong = first.chuathuong = Make ("chuathuong");
		for (int i = 1; i <= 6; i++) Make (suamong, "mong_sat" + i);
		suamong.SetActive (false);
		Host.Frame ();
		Tap (nail.gameObject);
		Assert.True (suamong.activeSelf && mouse5.activeSelf && nail.gameObject.activeSelf);
		Assert.False (nail.chuathuong.activeSelf);
		// The first tap shows suamong, mouse5 and mong_sat1, and hides chuathuong.
		Assert.Equal ("mong_sat1", Shown (suamong));

		mouse5.SetActive (false);
		// With count at 5, the next tap shows mong_sat6 and the one after wraps to mong_sat1.
		// mouse5, hidden again by hand, stays hidden, so it is shown only once.
		nail.count = 5;
		Tap (nail.gameObject);
		Assert.Equal ("mong_sat6", Shown (suamong));
		Tap (nail.gameObject);
		Assert.Equal ("mong_sat1", Shown (suamong));
		Assert.False (mouse5.activeSelf);
		Tap (first.gameObject);
		// The icon_5 nail icon hides itself when tapped.
		Assert.False (first.gameObject.activeSelf);
	}

	[Fact]
	public void Dress_up_shows_the_tapped_item_and_the_spray_swaps_the_hat () {
		GameObject body = Make ("body");
		foreach (string part in new[] { "vay", "tat", "mao" }) {
			GameObject parent = Make (body, part);
			for (int i = 1; i <= 3; i++) Make (parent, part + i);
		}
		// Each item's name carries the child to show: vay2 shows vay2 under vay, and tat3 shows
		// tat3 under tat.
		GameObject vay = Make ("vay2", typeof (click_vay), typeof (Collider2D));
		GameObject tat = Make ("tat3", typeof (click_tat), typeof (Collider2D));
		GameObject mayhap = Make ("mayhap");
		GameObject spray = Make ("16", typeof (click_mao), typeof (Collider2D), typeof (Animator));
		GameObject hat = Make ("mao1", typeof (click_mao), typeof (Collider2D));
		spray.GetComponent<Animator> ().enabled = false;
		spray.GetComponent<click_mao> ().mayhap = hat.GetComponent<click_mao> ().mayhap = mayhap;
		GameObject worn = Make ("hat", typeof (SpriteRenderer), typeof (load_mao));
		Sprite[] sprites = Sprites ("old", "new");
		worn.GetComponent<SpriteRenderer> ().sprite = sprites[0];
		worn.GetComponent<load_mao> ().mao = sprites[1];
		worn.GetComponent<load_mao> ().mayhap = mayhap;
		Host.Frame ();
		Tap (vay, 0);
		Tap (tat, 0);
		Assert.Equal ("vay2", Shown (body.transform.FindChild ("vay").gameObject));
		Assert.Equal ("tat3", Shown (body.transform.FindChild ("tat").gameObject));

		// At 1.9 s after the spray tap, its animator is on and mayhap is shown, but the worn hat
		// is still the old one. By 2.1 s the hat is the new one and mayhap is hidden.
		Tap (spray, 1.9f);
		Assert.True (spray.GetComponent<Animator> ().enabled && mayhap.activeSelf);
		Assert.Equal ("old", worn.GetComponent<SpriteRenderer> ().sprite.name);
		Host.Run (0.2f);
		Assert.Equal ("new", worn.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.False (mayhap.activeSelf);
		// A second spray tap swaps the hat back to the old one.
		Tap (spray, 2.1f);
		Assert.Equal ("old", worn.GetComponent<SpriteRenderer> ().sprite.name);
		Tap (hat, 0);
		Assert.Equal ("mao1", Shown (body.transform.FindChild ("mao").gameObject));
	}

	/// <summary>
	/// An icon parent holding icon1 to icon15, plus next and back buttons that carry the page
	/// script.
	/// </summary>
	static GameObject[] Pages<T> () where T : MonoBehaviour {
		GameObject icon = Make ("icon");
		for (int i = 1; i <= 15; i++) Make (icon, "icon" + i);
		return new[] { icon, Make ("next", typeof (T), typeof (Collider2D)), Make ("back", typeof (T), typeof (Collider2D)) };
	}

	[Fact]
	public void Pages_show_one_icon_and_backgrounds_cycle () {
		GameObject[] pages = Pages<nexback> ();
		// nexback.count starts at 1 from the constructor, so next shows icon2.
		Tap (pages[1], 0);
		Assert.Equal ("icon2", Shown (pages[0]));

		// Reset clears the objects only; the static counters keep their values.
		Host.Reset ();
		GameObject bg = Make ("bg", typeof (SpriteRenderer));
		GameObject next = Make ("next", typeof (nextback_bg), typeof (Collider2D)), back = Make ("back", typeof (nextback_bg), typeof (Collider2D));
		next.GetComponent<nextback_bg> ().bg = back.GetComponent<nextback_bg> ().bg = Sprites ("0", "1", "2", "3", "4", "5");
		// nextback_bg.count starts at 0, so back wraps to the last background, 5, and next then
		// wraps to 0.
		Tap (back, 0);
		Assert.Equal ("5", bg.GetComponent<SpriteRenderer> ().sprite.name);
		Tap (next, 0);
		Assert.Equal ("0", bg.GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void Page_counters_wrap_or_stop_at_their_ends () {
		GameObject[] pages = Pages<nexback> ();
		// nexback wraps within 1 to 5: back from 1 shows icon5, and next from there shows icon1.
		Tap (pages[2], 0);
		Assert.Equal ("icon5", Shown (pages[0]));
		Tap (pages[1], 0);
		Assert.Equal ("icon1", Shown (pages[0]));

		Host.Reset ();
		pages = Pages<next_back> ();
		// next_back stops at its ends: back at 1 stays on icon1, and next at 15 stays on icon15.
		Tap (pages[2], 0);
		Assert.Equal ("icon1", Shown (pages[0]));
		next_back.count = 15;
		Tap (pages[1], 0);
		Assert.Equal ("icon15", Shown (pages[0]));
	}

	[Fact]
	public void Music_follows_the_level_and_the_sound_button () {
		Host.Load ("intro");
		MainCamera ();
		GameObject music = Make ("music", typeof (load_music), typeof (marginTopLeft), typeof (btn_sound), typeof (Collider2D));
		music.GetComponent<marginTopLeft> ().enabled = false;
		music.GetComponent<marginTopLeft> ().marginTop = 1;
		GameObject intro = Make ("nhacnen_intro", typeof (load_nhacnen), typeof (AudioSource));
		GameObject spa = Make ("nhacnen_spa", typeof (load_nhacnen_spa), typeof (AudioSource));
		Object.DontDestroyOnLoad (intro);
		Object.DontDestroyOnLoad (spa);
		Host.Frame ();
		// In intro only the intro music source is on, and the sound button keeps scale 1.
		Assert.Equal ((true, false), (intro.GetComponent<AudioSource> ().enabled, spa.GetComponent<AudioSource> ().enabled));
		Assert.Equal (1, music.transform.localScale.x);

		Host.Load ("spa");
		MainCamera ();
		Host.Run (0.1f);
		Assert.Equal ((false, true), (intro.GetComponent<AudioSource> ().enabled, spa.GetComponent<AudioSource> ().enabled));
		Assert.True (music != null && music.GetComponent<marginTopLeft> ().enabled);
		// In spa the button is shrunk to 0.6 and pinned to the top-left corner. The camera is 800
		// by 480 pixels with orthographic size 5, which gives 48 pixels per unit, so the left edge
		// is (0 - 400) / 48 = -25/3. The top edge is 5, and marginTop 1 gives y 4.
		Assert.Equal (0.6f, music.transform.localScale.x);
		Assert.Equal ((-25f / 3, 4f), (music.transform.position.x, music.transform.position.y));

		// Each tap flips btn_sound.musicPause. One frame later the spa music is off, and the next
		// tap turns it back on.
		Tap (music, Host.frameTime);
		Assert.False (spa.GetComponent<AudioSource> ().enabled);
		Tap (music, Host.frameTime);
		Assert.True (spa.GetComponent<AudioSource> ().enabled);
	}

	[Fact]
	public void Layout_and_effects () {
		MainCamera ();
		GameObject corner = Make ("corner", typeof (marginTopRight));
		corner.GetComponent<marginTopRight> ().marginTop = 1;
		corner.GetComponent<marginTopRight> ().marginRight = 2;
		GameObject button = Make ("button", typeof (hieuung_button), typeof (Collider2D));
		GameObject icon = Make ("icon", typeof (load_icon), typeof (SpriteRenderer));
		GameObject logo = Make ("logo", typeof (load_logo), typeof (Animator));
		logo.GetComponent<Animator> ().enabled = false;
		Host.Frame ();
		// With the same camera, the right edge 25/3 minus marginRight 2 gives x, and the top edge
		// 5 minus marginTop 1 gives y.
		Assert.Equal ((25f / 3 - 2, 4f), (corner.transform.position.x, corner.transform.position.y));
		Assert.Equal (0, Alpha (icon));
		Host.Tap (button);
		// The button pops to half scale on the tap and is back to 1 within 2 s.
		Assert.Equal (0.5f, button.transform.localScale.x);
		Host.Run (2);
		Assert.Equal (1, button.transform.localScale.x);
		// Within 2 s the logo has reached (-2.87, 1.68) with its animator still off; the animator
		// is on by 2.2 s.
		Assert.Equal ((-2.87f, 1.68f), (logo.transform.position.x, logo.transform.position.y));
		Assert.False (logo.GetComponent<Animator> ().enabled);
		Host.Run (0.2f);
		Assert.True (logo.GetComponent<Animator> ().enabled);
	}

	[Fact]
	public void Ad_closes_and_more_games_opens_its_address () {
		GameObject ad = Make ("www");
		GameObject close = Make (ad, "close", typeof (close_ads), typeof (Collider2D));
		GameObject more = Make ("more", typeof (more), typeof (Collider2D));
		Host.Frame ();
		Tap (close, 0);
		Assert.False (ad.activeSelf);
		Tap (more, 0);
		Assert.Equal ("http://redirect.example/com.example.ponybeauty&device=UNITY_ANDROID", Host.openedURL);
	}
}
