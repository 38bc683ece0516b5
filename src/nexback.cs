/*
 * Next and back buttons share a static count that wraps through 1 to 5, showing only the child of
 * the object named icon whose name is icon plus count.
 */
using UnityEngine;

public class nexback : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	public static int count = 1;
	
	void OnMouseDown() {
	
		Transform icon = GameObject.Find("icon").transform;
		if (name == "next") {
			count = count + 1;
			if (count > 5) {
				count = 1;	
			}
		} else {
			count = count - 1;
			if (count < 1) {
				count = 5;	
			}
		}
		
		foreach (Transform child in icon) {
			if (child.name == "icon" +count.ToString()) {
				child.gameObject.SetActive(true);
			} else {
				child.gameObject.SetActive(false);	
			}
		}
		
	}
}
