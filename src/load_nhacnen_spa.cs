using UnityEngine;

public class load_nhacnen_spa : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Spa music plays only in spa and ruamat, and never while btn_sound.musicPause is set.
		if (Application.loadedLevelName == "spa" && !btn_sound.musicPause){
			gameObject.GetComponent<AudioSource>().enabled=true;
		} else if (Application.loadedLevelName == "ruamat" && !btn_sound.musicPause) {
			gameObject.GetComponent<AudioSource>().enabled=true;	
		}  else {
			gameObject.GetComponent<AudioSource>().enabled=false;	
		}	


	}
}
