/*
 * Next and back cycle a static count through 0 to 5 and put bg[count] on the object named bg, so
 * bg needs six sprites.
 */
using UnityEngine;

public class nextback_bg : MonoBehaviour {
	public Sprite[] bg;
	public static int count;
	void Start () {
	
	}
	
	void OnMouseDown() {
		if (name == "next") {
			count = count + 1;
			if (count > 5) {
				count = 0;	
			}
		} else {
			count = count - 1;
			if (count < 0) {
				count = 5;	
			}
		}
		
		GameObject bgObj = GameObject.Find("bg");
		bgObj.gameObject.GetComponent<SpriteRenderer>().sprite = bg[count];
		
	}
}
