/*
 * Lets the object be dragged with the mouse while the shared static kt is true, keeping the grab
 * offset recorded on mouse-down so the object does not jump to the pointer.
 */
using UnityEngine;

public class lb_drag : MonoBehaviour {
	public static bool kt = true;
	private Vector3 screenPoint;
	private Vector3 offset;

	
	void OnMouseDown(){
		
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position -Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		
	}
	
	void OnMouseDrag(){
		if (kt){	
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 currentPosition  = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		transform.position =currentPosition;	
		}
		
	}
	
}
