/*
 * Each time the trigger enters the object named like maskObj, count rises and maskObj fades one
 * step from fromToFade.x toward fromToFade.y. After countCollision entries, complete passes
 * intMuiten, intMouse and intButton to controll_nhanvat and shows icon.
 */
using UnityEngine;

public class collider_chuarang : MonoBehaviour {
	public GameObject maskObj;
	public GameObject icon;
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
			// Example: fromToFade (1, 0) with countCollision 4 gives a step of -0.25, so two
			// entries leave opacity at 0.5.
			unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;
		}
		
		if(count == countCollision){
			complete();
			// -2, not the -1 that complete gives countCollision, so later frames do not complete again.
			count = -2;
	    }

	}
	
	void complete(){
		
		coltroll.intMuiten = intMuiten;
		coltroll.intMouse = intMouse;
		coltroll.intButton = intButton;

		countCollision = -1;
		
		icon.gameObject.SetActive(true);

		// Only mouse3 also shows the sao child and loads select_city three seconds later.
		if (name == "mouse3") {
			Transform sao = GameObject.Find("body").transform.FindChild("sao");
			sao.gameObject.SetActive (true);
			Invoke("chamche",3.0f);
		}
		
	}
	void chamche()
	{
		Application.LoadLevel("select_city");
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == maskObj.name) {

			if (name != "mouse3" && !GetComponent<AudioSource>().isPlaying) {
				GetComponent<AudioSource>().Play ();
			}

			count++;
			
			controll_nhanvat.MaskOpacity(maskObj, fromToFade.x + (count * unitOpacity), 0.5f);


		}
	}
}
