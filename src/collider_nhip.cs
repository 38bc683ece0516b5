/*
 * Counts the objects tagged collisionName at Start and ticks one off each time one of them stays
 * in this trigger. A hit plays the sound and the parent's "nhip" animation, disables the object's
 * collider and sets lb_drag.kt false; half a second later setEnable returns the parent to
 * "dungyen", sets lb_drag.kt true, lets the object fall and decrements count. At zero, complete
 * passes the next step's numbers to the controller and shows icon_1.
 */
using UnityEngine;

public class collider_nhip : MonoBehaviour {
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
	void Update () {
		if (count == 0) {
			complete();
		}
	}
	void complete () {
		// Setting count to -1 stops Update from calling complete again.
		count = -1;
		control.intMuiten = intMuiten;
		control.intMouse = intMouse;
		control.intButton = intButton;
		Transform icon_1;
		icon_1 = GameObject.Find ("icon").transform.FindChild ("icon_1").transform;
		icon_1.gameObject.SetActive (true);
	}
	void OnTriggerStay2D (Collider2D other) {

		if (other.gameObject.tag == collisionName && flag== true) {
			GetComponent<AudioSource>().Play ();
			transform.parent.gameObject.GetComponent<Animator>().Play("nhip");
			Invoke ("setEnable",0.5f );
			flag= false;
			lb_drag.kt=false;
			other.gameObject.GetComponent<Collider2D>().enabled = false;
			this.other=other;
			if(other.name=="7")
			{
				control.intMuiten=0;
			}
		}
	}
	void setEnable()
	{
		if (flag == false) {
			flag = true;
			if (this != null) {
				Animator anim = GetComponentInParent<Animator>();
				if (anim != null) {
					anim.Play ("dungyen");
				}
				if(other.name=="buarang (12)")
				{
					control.intMuiten=0;
				}
			}
			lb_drag.kt=true;
			other.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 1;
			count--;
		}
	}
}
