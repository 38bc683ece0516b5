/*
 * Pins the object to the camera's top-right corner, offset left by marginRight and down by
 * marginTop in world units. Awake places it before the first frame, and Update repeats this each
 * frame to follow the camera.
 */
using UnityEngine;

public class marginTopRight : MonoBehaviour {
	
	
	public float marginTop = 80, marginRight = 80;
	
	void Awake () {
		gameObject.transform.position = 
			new Vector2(Camera.main.ViewportToWorldPoint(
				new Vector2(1f, 1f)).x - marginRight,
			            
				Camera.main.ViewportToWorldPoint(
				new Vector2(1f, 1f)).y - marginTop);
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.position = 
			new Vector2(Camera.main.ViewportToWorldPoint(
				new Vector2(1f, 1f)).x - marginRight,
			            
				Camera.main.ViewportToWorldPoint(
				new Vector2(1f, 1f)).y - marginTop);
	}
}
