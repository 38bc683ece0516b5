/*
 * Next and back buttons cycle Count through 0 to 5, show img_nv[Count] on nhanvat and store its
 * name in select_NV. The nhanvat and next_selectnv buttons store the shown sprite's name and load
 * select_city.
 */
using UnityEngine;

	
public class select_nhanvat : MonoBehaviour { // nhan vat
	public Sprite[] img_nv; 
	public static string select_NV;
	
	public static int Count ;

	public GameObject nhanvat;
	void Start () {
		Count=0;
	}
	void Update(){
		
	}
	void OnMouseDown (){
		if (name == "next") {
			
			Count = Count +1;
			if (Count > 5) {
				Count = 0;	
			}
			nhanvat.gameObject.GetComponent<SpriteRenderer>().sprite = img_nv[Count];
			select_NV = img_nv[Count].name;
		} 
			
		if (name == "back") {
			Count = Count -1;
			if (Count < 0) {
				Count = 5;	
			}
			nhanvat.gameObject.GetComponent<SpriteRenderer>().sprite = img_nv[Count];
			select_NV = img_nv[Count].name;
		} 
				
		if (name == "nhanvat") {
			// Reading the shown sprite covers the case where no next or back click has set
			// select_NV yet.
			select_NV = nhanvat.gameObject.GetComponent<SpriteRenderer>().sprite.name;
			Application.LoadLevel("select_city");
			}
			
		if (name == "next_selectnv") {
			select_NV = nhanvat.gameObject.GetComponent<SpriteRenderer>().sprite.name;
			Application.LoadLevel("select_city");
				}	
		
	}
}
