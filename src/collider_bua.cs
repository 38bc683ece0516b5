/*
 * A hit happens when the trigger overlaps an object tagged dinh1–dinh6 while flag is set. It plays
 * a sound and the parent's "bua" animation and turns that object's collider off. One second later,
 * setEnable swaps the object's sprite and decrements that tag's counter. When any counter reaches
 * zero, complete hides the parent, shows next and icon_5, and passes intButton to
 * controll_nhanvat.
 */
using UnityEngine;

public class collider_bua : MonoBehaviour {
	public static bool check_bua = false;
	/// <summary>
	/// Hits still needed per tag, and the first counter to reach zero ends the task. For example,
	/// count6 starts at 5, so five separate dinh6 objects must be hit.
	/// </summary>
	public int count1 = 6;
	public int count2 = 6;
	public int count3 = 8;
	public int count4 = 9;
	public int count5 = 7;
	public int count6 = 5;
	public Sprite dinh1, dinh2, dinh3, dinh4, dinh5, dinh6;
	public GameObject next;
	public controll_nhanvat control;
	public int intMuiten, intMouse, intButton;
	public bool flag = true;
	/// <summary>
	/// Holds the last object hit for setEnable, which Invoke calls with no arguments.
	/// </summary>
	Collider2D other;
	
	void Start () {
		control = GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat>();
	}

	void Update () {

		// complete deactivates this object's parent, and that also stops this Update.
		if(count1 == 0)
		{
			complete();
		}
		if(count2 == 0)
		{
			complete();
		}
		if(count3 == 0)
		{
			complete();
		}
		if(count4 == 0)
		{
			complete();
		}
		if(count5 == 0)
		{
			complete();
		}
		if(count6 == 0)
		{
			complete();
		}
	}

	void complete()
	{
		control.intMouse = 0;

		control.intButton = intButton;
		transform.parent.gameObject.SetActive (false);
		check_bua = true;
		next.gameObject.SetActive (true);

		Transform icon_5 = GameObject.Find ("icon").transform.FindChild ("icon_5");
		icon_5.gameObject.SetActive (true);
		
	}
	
	void OnTriggerStay2D(Collider2D other)
	{
		// flag stays false from a hit until setEnable, so an overlap lasting many frames counts
		// once.
		if((other.gameObject.tag == "dinh1" && flag) || (other.gameObject.tag == "dinh2"&& flag)
		   || (other.gameObject.tag == "dinh3" && flag) || (other.gameObject.tag == "dinh4" && flag)
		   || (other.gameObject.tag == "dinh5" && flag) || (other.gameObject.tag == "dinh6" && flag))
		{
			GetComponent<AudioSource>().Play ();

			transform.parent.gameObject.GetComponent<Animator> ().Play ("bua");
			Invoke ("setEnable", 1.0f);
			flag = false;
			// Turning the collider off keeps the same object from being counted twice.
			other.gameObject.GetComponent<Collider2D>().enabled = false;
			this.other = other;

			 lb_drag.kt = false;
		}
	}

	void setEnable()
	{
		
		if(!flag){
			flag = true;

			if(this != null) {
				Animator animator = GetComponentInParent<Animator>();
				
				if(animator != null)
					animator.Play("dungyen");
			}

			// Re-enables dragging, which was turned off for the one-second swing.
			lb_drag.kt = true;
			
			if(other.gameObject.tag == "dinh1")
			{
				other.gameObject.GetComponent<SpriteRenderer> ().sprite = dinh1;
				count1--;
			}
			if(other.gameObject.tag == "dinh2")
			{
				other.gameObject.GetComponent<SpriteRenderer> ().sprite = dinh2;
				count2--;
			}
			if(other.gameObject.tag == "dinh3")
			{
				other.gameObject.GetComponent<SpriteRenderer> ().sprite = dinh3;
				count3--;
			}
			if(other.gameObject.tag == "dinh4")
			{
				other.gameObject.GetComponent<SpriteRenderer> ().sprite = dinh4;
				count4--;
			}
			if(other.gameObject.tag == "dinh5")
			{
				other.gameObject.GetComponent<SpriteRenderer> ().sprite = dinh5;
				count5--;
			}
			if(other.gameObject.tag == "dinh6")
			{
				other.gameObject.GetComponent<SpriteRenderer> ().sprite = dinh6;
				count6--;
			}
		}
	}
}
