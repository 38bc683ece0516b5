/*
 * Shows the character chosen in select_nhanvat and adjusts it for each scene. Each frame it resets
 * the scale in make_up and dressup, moves to a fixed point in show, and sets the sprite whose name
 * matches select_nhanvat.select_NV. On the first frame in make_up, it enables the mat_N and mi_N
 * children of body that match the sprite name.
 */
using UnityEngine;

public class load_nhanvat : MonoBehaviour {
	public Sprite[]  nhanvat;
	public bool kt=true;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Application.loadedLevelName=="make_up" || Application.loadedLevelName=="dressup"){
			transform.localScale = new Vector3(1f,1f,1f); // chỉnh độ lớn ở màn thay đồ
		}
		
		if (Application.loadedLevelName=="show"){
			transform.position = new Vector3(-1.0f,0.24f,0);
		}
		
		// Only the first six entries are checked, so nhanvat needs at least six sprites; if none
		// matches select_NV, the current sprite stays.
		for (int i=0; i< 6; i++){
			if (nhanvat[i].name == select_nhanvat.select_NV){
			gameObject.GetComponent<SpriteRenderer>().sprite = nhanvat[i];		
			}
		}
		
		
		// kt makes this run once per instance; the sprite was already matched above in the same
		// frame, so its name picks the set to show.
		if (Application.loadedLevelName =="make_up" && kt)
		{
			kt=false;
			// For example, a sprite named 3 enables mat_3 and mi_3; names other than 1 to 6 enable
			// nothing.
			if (gameObject.GetComponent<SpriteRenderer>().sprite.name =="1")	
			{
				
			Transform mat_1 = GameObject.Find("body").transform.FindChild("mat_1").transform;
				mat_1.gameObject.SetActive(true);
				Transform mi_1 = GameObject.Find("body").transform.FindChild("mi_1").transform;
				mi_1.gameObject.SetActive(true);
			}
			if (gameObject.GetComponent<SpriteRenderer>().sprite.name =="2")	
			{
				
			Transform mat_2 = GameObject.Find("body").transform.FindChild("mat_2").transform;
				mat_2.gameObject.SetActive(true);
				Transform mi_2 = GameObject.Find("body").transform.FindChild("mi_2").transform;
				mi_2.gameObject.SetActive(true);
			}	
			
			if (gameObject.GetComponent<SpriteRenderer>().sprite.name =="3")	
			{
				
			Transform mat_3 = GameObject.Find("body").transform.FindChild("mat_3").transform;
				mat_3.gameObject.SetActive(true);
				Transform mi_3 = GameObject.Find("body").transform.FindChild("mi_3").transform;
				mi_3.gameObject.SetActive(true);
			}
			
			if (gameObject.GetComponent<SpriteRenderer>().sprite.name =="4")	
			{
				
			Transform mat_4 = GameObject.Find("body").transform.FindChild("mat_4").transform;
				mat_4.gameObject.SetActive(true);
				Transform mi_4 = GameObject.Find("body").transform.FindChild("mi_4").transform;
				mi_4.gameObject.SetActive(true);
			}
			if (gameObject.GetComponent<SpriteRenderer>().sprite.name =="5")	
			{
				
			Transform mat_5 = GameObject.Find("body").transform.FindChild("mat_5").transform;
				mat_5.gameObject.SetActive(true);
				Transform mi_5 = GameObject.Find("body").transform.FindChild("mi_5").transform;
				mi_5.gameObject.SetActive(true);
			}	
			if (gameObject.GetComponent<SpriteRenderer>().sprite.name =="6")	
			{
				
			Transform mat_6 = GameObject.Find("body").transform.FindChild("mat_6").transform;
				mat_6.gameObject.SetActive(true);
				Transform mi_6 = GameObject.Find("body").transform.FindChild("mi_6").transform;
				mi_6.gameObject.SetActive(true);
			}	
		}
	}
}
