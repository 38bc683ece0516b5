using UnityEngine;

public class load_music : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Survives scene loads; outside intro it shrinks and pins top-left.
		DontDestroyOnLoad(gameObject);	
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.loadedLevelName != "intro"){
			gameObject.GetComponent<marginTopLeft>().enabled=true; 
			transform.localScale = new Vector3(0.6f,0.6f);
		}
	}
}
