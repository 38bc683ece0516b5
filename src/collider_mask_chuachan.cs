/*
 * Each trigger entry on the object named like maskObj plays a sound, raises count and fades
 * maskObj one step toward fromToFade.y. Reaching countCollision runs complete. complete branches
 * on this object's name to choose which icon appears and what controll_nhanvat receives.
 */
using UnityEngine;

public class collider_mask_chuachan : MonoBehaviour {
	public GameObject maskObj;
	public int countCollision;
	public Vector2 fromToFade;
	public int count = 0;

	private float unitOpacity;
	public controll_nhanvat coltroll;
	public int intMuiten, intMouse, intButton;

	void Start () {
		coltroll = GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat>();
	}

	void Update () {

		if(count == 0){
			maskObj.GetComponent<Collider2D>().enabled = true;
			controll_nhanvat.MaskOpacity(maskObj, fromToFade.x, 0);
			// Example: fromToFade (1, 0) with countCollision 5 gives a step of -0.2 per entry.
			unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;
		}
		
		if(count == countCollision){
			complete();
			// -2, not the -1 that complete and chamche give countCollision, so later frames do not
			// complete again.
			count = -2;
	    }
	}

	void chamche()
	{
		coltroll.intMouse = intMouse;
		coltroll.intButton = intButton;
		countCollision = -1;
		maskObj.gameObject.SetActive (false);
		Transform dongho = GameObject.Find ("body").transform.FindChild ("dongho");
		dongho.gameObject.SetActive (false);
	}
	
	void complete(){

		// mouse3 finishes in two stages. Right away it zeroes intMouse and intMuiten, shows icon_3
		// and dongho, and hides vetthuong_daboithuoc. Five seconds later, chamche hides the mask
		// and dongho and passes on intMouse and intButton.
		if (name == "mouse3") 
		{
			coltroll.intMouse = 0;
			coltroll.intMuiten = 0;
			Transform icon_3 = GameObject.Find ("icon").transform.FindChild ("icon_3");
			icon_3.gameObject.SetActive (true);
			Transform dongho = GameObject.Find ("body").transform.FindChild ("dongho");
			dongho.gameObject.SetActive (true);

			Transform vetThuong =GameObject.Find("vetthuong_daboithuoc").transform;
			vetThuong.gameObject.SetActive(false);
			Invoke ("chamche",5.0f);
		}
		else {

		coltroll.intMuiten = intMuiten;
		coltroll.intMouse = intMouse;
		coltroll.intButton = intButton;
		
		countCollision = -1;

		// mouse1, mouse2 and mouse4 each show their matching icon. Any other name only passes the
		// three values on.
		if (name == "mouse1")
		{
			Transform icon_1 = GameObject.Find ("icon").transform.FindChild ("icon_1");
			icon_1.gameObject.SetActive (true);
		}
		if (name == "mouse2")
		{
			Transform icon_2 = GameObject.Find ("icon").transform.FindChild ("icon_2");
			icon_2.gameObject.SetActive (true);
		}
		if (name == "mouse4")
		{
			Transform icon_4 = GameObject.Find ("icon").transform.FindChild ("icon_4");
			icon_4.gameObject.SetActive (true);
		}
		}
		
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == maskObj.name) {

			if (!GetComponent<AudioSource>().isPlaying) {
				GetComponent<AudioSource>().Play ();
			}

			count++;
			
			controll_nhanvat.MaskOpacity(maskObj, fromToFade.x + (count * unitOpacity), 0.5f);
		}
	}
}
