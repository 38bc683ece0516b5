/*
 * Each frame, enables the AudioSource only in the intro, select_city and select_nv scenes while
 * btn_sound.musicPause is false, and disables it otherwise, so scene changes and pause toggles
 * apply at once.
 */
using UnityEngine;

public class load_nhacnen : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Application.loadedLevelName == "intro" && !btn_sound.musicPause){
			gameObject.GetComponent<AudioSource>().enabled=true;
		} else if (Application.loadedLevelName == "select_city" && !btn_sound.musicPause) {
			gameObject.GetComponent<AudioSource>().enabled=true;	
		} else if (Application.loadedLevelName == "select_nv" && !btn_sound.musicPause) {
			gameObject.GetComponent<AudioSource>().enabled=true;	
		} else {
			gameObject.GetComponent<AudioSource>().enabled=false;	
		}	


	}
}
