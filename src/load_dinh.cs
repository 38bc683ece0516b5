using UnityEngine;

public class load_dinh : MonoBehaviour {
	public Sprite img;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// While collider_bua.check_bua holds, every child gets img each frame.
		if (collider_bua.check_bua) {
			foreach (Transform child in transform){
			child.gameObject.GetComponent<SpriteRenderer>().sprite = img;
			}
		}
	}
}
