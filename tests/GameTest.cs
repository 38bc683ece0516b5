using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from an empty engine and the scripts' static state as a fresh game has it, then
// builds the objects its level would hold.
public abstract class GameTest {
	protected GameTest () {
		Host.Reset ();
		foreach (FieldInfo flag in typeof (click_level).GetFields (BindingFlags.Public | BindingFlags.Static)) flag.SetValue (null, false);
		btn_sound.musicPause = false;
		lb_drag.kt = true;
		collider_bua.check_bua = false;
		click_mao.kt = false;
		click_mao.count = 0;
		select_nhanvat.select_NV = null;
		nexback.count = next_back.count = 1;
		nextback_bg.count = 0;
	}

	protected static GameObject Make (string name, params Type[] components) => new GameObject (name, components);

	protected static GameObject Make (GameObject parent, string name, params Type[] components) {
		GameObject go = new GameObject (name, components);
		go.transform.parent = parent.transform;
		return go;
	}

	protected static GameObject Tagged (string tag, GameObject go) {
		go.tag = tag;
		return go;
	}

	// body, tagged and holding the step controller.
	protected static controll_nhanvat Controller () => Tagged ("body", Make ("body", typeof (controll_nhanvat))).GetComponent<controll_nhanvat> ();

	protected static GameObject MainCamera () {
		GameObject camera = Tagged ("MainCamera", Make ("Main Camera", typeof (Camera)));
		camera.transform.position = new Vector3 (0, 0, -10);
		return camera;
	}

	protected static Sprite[] Sprites (params string[] names) => names.Select (n => new Sprite { name = n }).ToArray ();

	protected static string Shown (GameObject parent) => string.Join (" ", parent.transform.Cast<Transform> ().Where (t => t.gameObject.activeSelf).Select (t => t.name));

	protected static float Alpha (GameObject go) => go.GetComponent<SpriteRenderer> ().color.a;

	// A tap, then the given time of frames.
	protected static void Tap (GameObject go, float seconds = 0.6f) {
		Host.Tap (go);
		Host.Run (seconds);
	}
}
