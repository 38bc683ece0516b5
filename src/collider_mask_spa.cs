/*
 * Drives one hit-count cleaning step: each time this object's trigger meets the object named like
 * maskObj, count rises and maskObj fades one step from fromToFade.x toward fromToFade.y. Update
 * resets maskObj while count is 0, runs a name-specific effect on maskObj2 or another scene object
 * at five hits, and calls complete once count equals countCollision. complete passes the next
 * step's arrow, cursor and button numbers to the shared controll_nhanvat and reveals a
 * name-specific icon under "tu"/"icon"; for mouse14 it loads the next scene after three seconds.
 */
using UnityEngine;

public class collider_mask_spa : MonoBehaviour {
	public GameObject maskObj; // obj bị mask
	public GameObject maskObj2;
	public int countCollision; // khai bao so lan collider
	public Vector2 fromToFade; // from 0 to 1 => alpha = "from" to "to"
	public int count; // bien dem
	/// <summary>
	/// Alpha change per hit; it is negative when fading from a higher alpha to a lower one.
	/// </summary>
	float unitOpacity; // gia tri thay doi opacity sau moi collider
	public controll_nhanvat coltroll;
	public int intMuiten;
	public int intMouse;
	public int intButton;
	// Use this for initialization
	void Start () {
		coltroll = GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat> ();
	}
	
	// Update is called once per frame
	void Update () {
		// tinh unitOpacity
		if (count == 0) {
			maskObj.GetComponent<Collider2D>().enabled = true;
			controll_nhanvat.MaskOpacity (maskObj, fromToFade.x, 0);
			// This is recomputed on every frame while count is 0; with fromToFade (1, 0) and
			// countCollision 10 it is -(1 - 0) / 10 = -0.1.
			unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;
		}
		// This branch runs again on every frame that count stays at 5, so each effect here is
		// re-applied until the next hit.
		if (count == 5) {
			if (name == "mouse2" || name == "mouse4") {
				iTween.FadeTo (maskObj2.gameObject, 1, 1);
			}
			if (name == "mouse3") {
				maskObj2.gameObject.SetActive(false);
			}
			if (name == "mouse5") {
				maskObj2.gameObject.SetActive(false);
				GameObject nuoc = GameObject.Find("hatnuoc");
				iTween.FadeTo (nuoc.gameObject, 1, 1);
			}
			if (name == "mouse6") {
				maskObj2.gameObject.SetActive(false);
			}
			if (name == "mouse8") {
				iTween.FadeTo (maskObj2.gameObject, 1, 1);
			}
			if (name == "mouse9") {
				iTween.FadeTo (maskObj2.gameObject, 0, 1);
			}
			if (name == "mouse10") {
				iTween.FadeTo (maskObj2.gameObject, 0, 1);
				GameObject nuoc = GameObject.Find("hatnuoc_nguoi");
				iTween.FadeTo (nuoc.gameObject, 1, 1);
			}
			if (name == "mouse11") {
				maskObj2.gameObject.SetActive(false);
			}
			if (name == "mouse13") {
				iTween.FadeTo (maskObj2.gameObject, 1, 1);
			}
		}
		// count becomes -2, clear of both 0 and the new countCollision of -1, so neither branch
		// above fires on the next frame.
		if (count == countCollision) {
			complete ();
			count = -2;
		}
	}
	void complete () {
		// The controller's Update reads these three numbers each frame to choose which arrow,
		// cursor and button are shown.
		coltroll.intMuiten = intMuiten;
		coltroll.intMouse = intMouse;
		coltroll.intButton = intButton;
		countCollision = -1;
		if (name == "mouse2") {
			Transform icon_4 ;
			// Icons are found by path under the objects named "tu" and "icon" on every call, not
			// cached.
			icon_4 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_4").transform;			
			iTween.FadeTo (icon_4.gameObject, 1, 0);
		}
		if (name == "mouse4") {
			Transform icon_6 ;
			icon_6 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_6").transform;			
			iTween.FadeTo (icon_6.gameObject, 1, 0);
		}
		if (name == "mouse3") {
			Transform icon_3 ;
			icon_3 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_3").transform;			
			icon_3.gameObject.SetActive (true);
		}
		if (name == "mouse5") {
			Transform icon_5 ;
			icon_5 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_5").transform;			
			icon_5.gameObject.SetActive (true);
		}
		if (name == "mouse6") {
			Transform icon_8 ;
			icon_8 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_8").transform;			
			iTween.FadeTo (icon_8.gameObject, 1, 0);
		}
		if (name == "mouse7") {
			Transform icon_13 ;
			icon_13 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_13").transform;			
			iTween.FadeTo (icon_13.gameObject, 1, 0);
		}
		if (name == "mouse8") {
			Transform icon_10 ;
			icon_10 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_10").transform;			
			iTween.FadeTo (icon_10.gameObject, 1, 0);
		}
		if (name == "mouse9") {
			Transform icon_9 ;
			icon_9 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_9").transform;			
			icon_9.gameObject.SetActive (true);
		}

		if (name == "mouse10") {
			Transform icon_12 ;
			icon_12 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_12").transform;			
			iTween.FadeTo (icon_12.gameObject, 1, 0);
		}
		if (name == "mouse11") {
			Transform icon_11 ;
			icon_11 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_11").transform;			
			icon_11.gameObject.SetActive (true);
		}
		if (name == "mouse12") {
			Transform icon_12 ;
			icon_12 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_12").transform;			
			icon_12.gameObject.SetActive (true);
		}
		if (name == "mouse13") {
			Transform icon_13 ;
			icon_13 = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_13").transform;			
			icon_13.gameObject.SetActive (true);
		}
		if (name == "mouse14") {
			maskObj2.gameObject.SetActive(true);
			Invoke ("chamche", 3);
		}
	}
	void chamche() {
		// Keeps the background music object alive across the load of the "ruamat" scene.
		GameObject obj = GameObject.Find ("nhacnen_spa");
		DontDestroyOnLoad (obj);
		Application.LoadLevel ("ruamat");
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.name == maskObj.name) {
			// The even-numbered names mouse2 to mouse14 make no sound; the others play their sound
			// only when it is not already playing.
			if (name != "mouse2" && name != "mouse4" && name != "mouse6" && name != "mouse8" && name != "mouse10" && name != "mouse12" && name != "mouse14"
			    && GetComponent<AudioSource>().isPlaying == false) {
				GetComponent<AudioSource>().Play ();
			}
			count += 1;
			// With fromToFade.x 1 and unitOpacity -0.1, the third hit fades maskObj to 1 + 3 *
			// -0.1 = 0.7 over half a second.
			controll_nhanvat.MaskOpacity (maskObj, fromToFade.x + count * unitOpacity, 0.5f);
		}
	}
}
