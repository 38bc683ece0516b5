using UnityEngine;

/// <summary>
/// Wipes a mask off the character. Each trigger hit by maskObj fades it one step from fromToFade.x
/// toward fromToFade.y. After countCollision hits, it passes the next indices to the character
/// controller.
/// </summary>
public class collider_mask_ruamat : MonoBehaviour {
	public GameObject maskObj; // obj bị mask
	public GameObject icon;
	public int countCollision; // khai bao so lan collider
	public Vector2 fromToFade; // from 0 to 1 => alpha = "from" to "to"
	public int count; // bien dem
	float unitOpacity; // gia tri thay doi opacity sau moi collider
	public controll_nhanvat coltroll; // obj dieu khien nhan vat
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
			// Step per hit, e.g. x=1, y=0, countCollision=4 gives -0.25, so alpha goes 0.75, 0.5,
			// 0.25, 0.
			unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;
		}
		if (count == countCollision) {
			complete ();
			count = -2;
		}
	}
	void complete () {
		coltroll.intMuiten = intMuiten;
		coltroll.intMouse = intMouse;
		coltroll.intButton = intButton;
		countCollision = -1;
		icon.gameObject.SetActive (true);
		if (name == "mouse1" || name == "mouse3") {
			iTween.FadeTo (icon.gameObject, 1, 0);
		}
		if (name == "mouse6") {
			Transform icon_6;
			icon_6 = GameObject.Find ("body").transform.FindChild ("icon_6").transform;
			icon_6.gameObject.SetActive (false);
		}
		if (name == "mouse9") {
			// mouse9 is the last tool, and the next scene loads 3 s after it.
			Invoke ("chamche", 3);
		}
	}
	void chamche() {
		Application.LoadLevel ("chamsoc_ChanMong");
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.name == maskObj.name) {
			if (name != "mouse9" && GetComponent<AudioSource>().isPlaying == false) {
				GetComponent<AudioSource>().Play ();
			}
			count += 1;
			controll_nhanvat.MaskOpacity (maskObj, fromToFade.x + count * unitOpacity, 0.5f);
		}
	}
}
