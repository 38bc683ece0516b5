using UnityEngine;

public class load_icon : MonoBehaviour {
	// Use this for initialization
	
	void Start () {
		// A zero duration makes the object fully transparent at once.
		iTween.FadeTo(gameObject, 0, 0);	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
