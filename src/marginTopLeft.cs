using UnityEngine;

public class marginTopLeft : MonoBehaviour {
	public float marginTop, marginLeft;
	private float itemWidth, itemHeight;
	public static bool zooming = false;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
		// Re-anchors to the camera's top-left corner every frame, offset by margins in world
		// units, unless zooming is set.
		if (!zooming ){
		gameObject.transform.position = 
			new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).x + itemWidth + marginLeft,
			            Camera.main.ViewportToWorldPoint(new Vector2(0,1)).y-marginTop);
		}
	}
}
