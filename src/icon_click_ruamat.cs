/*
 * Clicking plays a short scale-in tween and waits half a second. It then copies this icon's three
 * values into the controll_nhanvat on the object tagged body and hides the icon.
 */
using UnityEngine;
using System.Collections;

public class icon_click_ruamat : MonoBehaviour {
	public int intMuiten = 0;
	public int intButton = 0;
	public int intMouse = 0;
	public controll_nhanvat controll;
	public bool kt =true;
	void Start () {
		controll = GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat>();
	
	}

	IEnumerator WaitAndShoot (){
		iTween.ScaleFrom(gameObject, new Vector3(0.5f,0.5f,0), 0.2f);
		yield return new WaitForSeconds(0.5f);
	
		controll.intMuiten = intMuiten;
		controll.intMouse = intMouse;
		controll.intButton = intButton;	
		gameObject.SetActive(false);
		// An icon named icon_6 also enables the child icon_6 under the object named body.
		if (name=="icon_6" ){
			Transform icon_6 = GameObject.Find("body").transform.FindChild("icon_6").transform;
				icon_6.gameObject.SetActive(true);
		} 
	}
	
	void OnMouseDown(){
		StartCoroutine(WaitAndShoot());
	}
	

}
