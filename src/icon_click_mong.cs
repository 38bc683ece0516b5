/*
 * Clicking starts a coroutine that plays a short scale-in tween and waits half a second. Objects
 * named icon_5 or icon_6 then step through six mong_sat children of suamong, showing one at a
 * time. Any other icon instead copies its three values into the controll_nhanvat on the object
 * tagged body and hides itself.
 */
using UnityEngine;
using System.Collections;

public class icon_click_mong : MonoBehaviour {
	public int intMuiten = 0;
	public int intButton = 0;
	public int intMouse = 0;
	public int count = 0;
	public controll_nhanvat controll;
	public GameObject suamong;
	public GameObject chuathuong;
	public bool kt =true;
	void Start () {
		controll = GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat>();
	
	}

	void chamche () {
		controll.intMuiten = intMuiten;
		controll.intMouse = intMouse;
		controll.intButton = intButton;	
	}
	IEnumerator WaitAndShoot (){
		iTween.ScaleFrom(gameObject, new Vector3(0.5f,0.5f,0), 0.2f);
		yield return new WaitForSeconds(0.5f);
		if (name=="icon_5" || name=="icon_6"){
			if (name == "icon_5"){
				gameObject.SetActive(false);	
			}
			
			if (kt){
				Transform mouse5 = GameObject.Find("mouse").transform.FindChild("mouse5").transform;
					mouse5.gameObject.SetActive(true);
					kt=false;
			}
			
			suamong.gameObject.SetActive(true);
			chuathuong.gameObject.SetActive(false);
			// count cycles from 1 to 6: starting from 0, the first click shows mong_sat1, and
			// after mong_sat6 it wraps back to 1.
			count = count + 1;
			if (count > 6) {
				count = 1;	
			} 
			foreach (Transform child in suamong.transform) {
				if (child.name == "mong_sat" + count.ToString()) {
					child.gameObject.SetActive(true);
				} else {
					child.gameObject.SetActive(false);	
				}
			}
		} else {	
		controll.intMuiten = intMuiten;
		controll.intMouse = intMouse;
		controll.intButton = intButton;	
		gameObject.SetActive(false);
		}
	}
	
	void OnMouseDown(){
		StartCoroutine(WaitAndShoot());
	}
}
