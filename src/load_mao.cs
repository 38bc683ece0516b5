/*
 * Each time click_mao.kt is raised, Update clears it and schedules chamche two seconds later.
 * chamche hides mayhap and swaps the sprite between mao and the original saved in Start.
 */
using UnityEngine;

public class load_mao : MonoBehaviour {
	public Sprite mao;
	public Sprite mao_old;
	public GameObject mayhap;
	void Start () {
		mao_old = gameObject.GetComponent<SpriteRenderer>().sprite;
	}
	
	void chamche (){
		if (click_mao.count >1){
			click_mao.count=0;
			mayhap.gameObject.SetActive(false);
			gameObject.GetComponent<SpriteRenderer>().sprite = mao_old;	
		}  else {
			mayhap.gameObject.SetActive(false);
			gameObject.GetComponent<SpriteRenderer>().sprite = mao;	
		}
	}
	// Update is called once per frame
	void Update () {
	if (click_mao.kt)	
	{
	Invoke("chamche",2.0f);
	click_mao.kt=false;
	}
	}
}
