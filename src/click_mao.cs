/*
 * Chooses an option in the body's "mao" group. The object named "16" counts its clicks and shows
 * mayhap. Any other name resets that count, hides mayhap and shows only the "mao" child with its
 * own name.
 */
using UnityEngine;

public class click_mao : MonoBehaviour {
	public GameObject mayhap;
	public static bool kt;
	public static int count = 0;

	void Start () {

	}

	void OnMouseDown()
	{
		// Runs on every click, whichever option is pressed.
		GameObject mayphun = GameObject.Find ("16");
		mayphun.gameObject.GetComponent<Animator> ().enabled = true;
		if(name == "16")
		{
			count++;
			kt = true;
			mayhap.gameObject.SetActive (true);
		}
		else{
		count = 0;
		mayhap.gameObject.SetActive (false);
		Transform tranfomCate = GameObject.Find("body").transform.FindChild("mao");
		foreach(Transform p in tranfomCate)
		{
			if(name == p.name)
			{
				p.gameObject.SetActive (true);
			}
			else
			{
				p.gameObject.SetActive (false);
			}
		}
		}
	}
}
