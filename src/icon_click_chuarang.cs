/*
 * When clicked, the icon plays a short scale-in tween, then after half a second copies its three
 * values into the controll_nhanvat on the object tagged body and hides itself.
 */
using UnityEngine;
using System.Collections;

public class icon_click_chuarang : MonoBehaviour {
	public int intMuiten = 0;
	public int intButton = 0;
	public int intMouse = 0;
	public controll_nhanvat controll;
	public bool kt = true;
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
	}
	
	void OnMouseDown(){
		StartCoroutine(WaitAndShoot());
	}

}
