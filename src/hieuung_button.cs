using UnityEngine;
using System.Collections;

public class hieuung_button : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	void OnMouseDown()
	{
		StartCoroutine(WaitAndShoot());
		
	}
	IEnumerator WaitAndShoot()
	{
		// Click pop: the object starts at half scale and grows back to its own scale in 0.2 s.
		iTween.ScaleFrom (gameObject,new Vector3(0.5f,0.5f,0 ),0.2f );
		yield return new WaitForSeconds(.5f);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
