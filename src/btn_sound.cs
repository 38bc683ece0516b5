using UnityEngine;

public class btn_sound : MonoBehaviour {
	// load_nhacnen and load_nhacnen_spa keep the music off while this is set.
	public static bool musicPause;

	void OnMouseDown () {
		musicPause = !musicPause;
	}
}
