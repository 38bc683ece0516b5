/*
 * Counts the objects tagged collisionName at start. Each one that enters this trigger plays a
 * sound, loses its collider and, 0.1 seconds later, falls under gravity and lowers the count. At
 * zero, the three ints are copied to the player's controller and an icon is shown.
 */
using UnityEngine;

public class collider_luoc_chai : MonoBehaviour {
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public controll_nhanvat control;
	public int intMuiten ;
	public int intMouse;
	public int intButton;
	public bool flag = true;
	void Start () {
		control = GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat> ();
		listObj = GameObject.FindGameObjectsWithTag (collisionName);
		count = listObj.Length;
	}
	public virtual void Update () {
		if(count==0)
		{
			// This runs every frame while count is 0; complete sets count to -1, which stops
			// further scheduling.
			Invoke("complete",0.3f);
		}
	}
	void complete()
	{
		count = -1;
		control.intMuiten = intMuiten;
		control.intMouse = intMouse;
		control.intButton = intButton;
		Transform iconNextPartTemp = GameObject.Find("tu").transform.FindChild("icon").transform.FindChild("icon_1").transform;
		iconNextPartTemp.gameObject.SetActive(true);
	}
	Collider2D other;
	void OnTriggerStay2D( Collider2D other){
		if(other.gameObject.tag == collisionName && flag)
		{
			GetComponent<AudioSource>().Play();
			Invoke("setEnable",0.1f);
			// Clearing flag ignores other objects until setEnable runs, so only one object is
			// handled per 0.1-second window.
			flag = false;
			other.gameObject.GetComponent<Collider2D>().enabled = false;
			// Kept so that setEnable, called later by Invoke, can reach the same object.
			this.other = other;
		}
	}
	public void setEnable()
	{
		if(!flag)
		{
			flag = true;
			if(this!=null)
			{
				Animator anim = GetComponentInParent<Animator>();
				if(anim!=null)
				{
				}
			}
			other.gameObject.GetComponent<Rigidbody2D>().gravityScale = 1f;
			count --;
		}
	}
}
