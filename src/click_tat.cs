/*
 * Shows the child of body's "tat" group that has this object's name and hides every other child.
 */
using UnityEngine;

public class click_tat : MonoBehaviour {

	void Start () {
	}

	void OnMouseDown()
	{
		Transform tranfomCate = GameObject.Find("body").transform.FindChild("tat");
	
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
