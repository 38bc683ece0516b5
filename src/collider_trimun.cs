/*
 * Uses the same counting scheme as collider_nhip, but each object tagged collisionName that stays
 * in the trigger is destroyed one second after the hit, and completion shows icon_5. flag blocks
 * new hits until setEnable runs, and lb_drag.kt stays false for that second.
 */
using UnityEngine;

public class collider_trimun : MonoBehaviour {
	public string collisionName;
	public GameObject[] listObj;
	public int count; // so obj can gan icon
	public controll_nhanvat control;
	public int intMuiten;
	public int intMouse;
	public int intButton;
	public bool flag=true;
	private Collider2D other ;
	// Use this for initialization
	void Start () {
		control = GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat> ();
		listObj = GameObject.FindGameObjectsWithTag (collisionName);
		count = listObj.Length;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (count == 0) {
			// Each frame with count still 0 schedules another call; the first to run, 0.3 seconds
			// later, sets count to -1 and ends the scheduling.
			Invoke("complete",0.3f);
		}
	}
	void complete () {
		count = -1;
		control.intMuiten = intMuiten;
		control.intMouse = intMouse;
		control.intButton = intButton;
		Transform icon;
		icon = GameObject.Find ("icon").transform.FindChild ("icon_5").transform;
		icon.gameObject.SetActive (true);
	}
	void OnTriggerStay2D (Collider2D other) {
		if (other.gameObject.tag == collisionName && flag== true) {
			GetComponent<AudioSource>().Play ();
			if(other.name=="mun")
			{
				control.intMuiten=0;
			}
			// The delay keeps the hit object in this.other until setEnable destroys it.
			Invoke ("setEnable", 1);
			flag= false;
			other.gameObject.GetComponent<Collider2D>().enabled = false;
			this.other=other;
			lb_drag.kt=false;
		}

	}
	public void setEnable()
	{
		if (flag == false) {
			flag = true;
			if (this != null) {
				Animator anim = GetComponentInParent<Animator>();
				if (anim != null) {
				}
			}
			if(other.name=="mun_0")
			{
				control.intMuiten=0;
			}
			Destroy(other.gameObject);
			lb_drag.kt=true;
			count--;
		}
	}
}
