/*
 * Keeps the scene's tagged icons, masks, cursors and arrows in static arrays and shows only the
 * one of each kind whose name matches a step number that other scripts write. Start disables every
 * icon's animator and collider, hides every cursor and arrow, and makes every mask transparent.
 * Update then activates, on each frame, just the object named by the prefix plus its number.
 */
using UnityEngine;

public class controll_nhanvat : MonoBehaviour {
	public static GameObject[] listButton;
	public static GameObject[] listMouse;
	public static GameObject[] listMask;
	public static GameObject[] listMuiten;
	public int intMuiten; // so thu tu muiten hien thi
	public int intButton;//so thu tu iconbutton hien thi
	public int intMouse; // so thu tu hinh anh mouse
	// Use this for initialization
	void Start () {
		listButton = GameObject.FindGameObjectsWithTag ("icon");
		listMask = GameObject.FindGameObjectsWithTag ("mask");
		listMouse = GameObject.FindGameObjectsWithTag ("mouse");
		listMuiten = GameObject.FindGameObjectsWithTag ("muiten");
		foreach (GameObject obj in listButton) {
			obj.GetComponent<Animator>().enabled = false;
			obj.GetComponent<Collider2D>().enabled = false;
		}
		foreach (GameObject obj in listMouse) {
			obj.SetActive(false);
		}
		foreach (GameObject obj in listMuiten) {
			obj.SetActive(false);
		}
		foreach (GameObject obj in listMask) {
			MaskOpacity(obj,0,0);
		}


	}
	
	// Update is called once per frame
	void Update () {
		foreach (GameObject obj in listMuiten) {
			// With intMuiten 3 only the object named "muiten3" stays active; a number that matches
			// no name hides them all.
			if ("muiten"+intMuiten == obj.name) {
				obj.SetActive(true);
			} else {
				obj.SetActive(false);
			}
		}
		foreach (GameObject obj in listButton) {
			if (obj.name=="icon_"+intButton) {
				obj.GetComponent<Collider2D> ().enabled = true;
				obj.GetComponent<Animator> ().enabled = true;
			} else {
				obj.GetComponent<Collider2D>().enabled = false;
				obj.GetComponent<Animator>().enabled = false;
			}
		}
		foreach (GameObject obj in listMouse) {
			if ("mouse"+intMouse == obj.name) {
				obj.SetActive(true);
			} else {
				obj.SetActive(false);
			}
		}

	}
	/// <summary>
	/// A time of 0 sets the alpha at once; the hit scripts pass 0.5 for a gradual fade.
	/// </summary>
	public static void MaskOpacity(GameObject obj, float value, float time) {
			iTween.FadeTo (obj, value, time);
	}
}
