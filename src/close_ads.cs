using UnityEngine;

public class close_ads : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
		// GameObject.Find sees only active objects, so once hidden, www isn't found again.
		GameObject ads = GameObject.Find("www");
		ads.SetActive(false);
	}
}
