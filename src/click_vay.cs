/*
 * Shows the child of body's "vay" group that has this object's name and hides every other child.
 */
using UnityEngine;

public class click_vay : MonoBehaviour {

	void Start () {
	}

	void OnMouseDown()
	{
		Transform tranfomCate = GameObject.Find("body").transform.FindChild("vay");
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
