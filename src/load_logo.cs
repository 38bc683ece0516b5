/*
 * Slides the object to a fixed point over two seconds, then enables its Animator.
 */
using UnityEngine;

public class load_logo : MonoBehaviour {
	// Use this for initialization
	
	
	void Start () {
		iTween.MoveTo(gameObject,new Vector3(-2.87f,1.68f,0),2.0f);
		Invoke("chamche",2.2f);
	
	}

	void chamche (){
	
		gameObject.GetComponent<Animator>().enabled=true;
	}
}
