/*
 * Next and back buttons move a shared static count clamped to 1 to 15, not wrapped, then show only
 * the child of the object named icon whose name is icon plus count.
 */
using UnityEngine;

public class next_back : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	public static int count = 1;
	
	void OnMouseDown() {
	
		Transform icon = GameObject.Find("icon").transform;
		if (name == "next") {
			count = count + 1;
			if (count > 15) {
				count = 15;	
			}
		} else {
			count = count - 1;
			if (count < 1) {
				count = 1;	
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
