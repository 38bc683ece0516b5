/*
 * Handles the clicks on the game's navigation buttons. OnMouseDown picks a coroutine by the
 * clicked object's name. Each coroutine plays a short scale-from pop, waits half a second and
 * loads a scene. Static flags carry state across those loads: kt1–kt5 record the activity entered
 * last, ktt1–ktt5 record which entries under "bien" count as passed, and check_chamsoctoc and
 * check_makeup record whether a renamed body was kept alive. Start reads these flags only in
 * select_city, and replay clears them all.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class click_level : MonoBehaviour {
	/// <summary>
	/// Copied from the GameObject's name in Start. OnMouseDown switches on it, so a name that
	/// matches no case makes the click do nothing.
	/// </summary>
	public string Name;
	/// <summary>
	/// At most one of these is true. Each activity coroutine sets its own flag and clears the
	/// others: horse sets kt1, spa kt2, dentist kt3, hair kt4 and makeup kt5. Because they are
	/// static, they outlive scene loads.
	/// </summary>
	public static bool kt1 = false;
	public static bool kt2;
	public static bool kt3;
	public static bool kt4;
	public static bool kt5;
	/// <summary>
	/// Rewritten in Start from the kt flags. When kt(n) is set, ktt1..ktt(n) become true and the
	/// rest false, so they follow the activity entered last, not the furthest one.
	/// </summary>
	public static bool ktt1;
	public static bool ktt2;
	public static bool ktt3;
	public static bool ktt4;
	public static bool ktt5;
	/// <summary>
	/// Set in OnMouseDown when a result is kept as body_toc or body_makeup. An activity coroutine
	/// that finds one set clears it and destroys that object.
	/// </summary>
	public static bool check_chamsoctoc;
	public static bool check_makeup;

	static Dictionary<string, int> bd;

	/// <summary>
	/// Worked case: after the dentist button, kt3 is true. "hair" gets its collider and animator
	/// on, and ktt1..ktt3 become true. The ktt blocks then re-enable horse, spa and dentist with
	/// their animators off.
	/// </summary>
	void Start () {
		Name = name;
		if (Application.loadedLevelName == "select_city")
		{
			if(kt1)
			{
				Transform category = GameObject.Find("bien").transform.FindChild("spa");
				category.gameObject.GetComponent<Collider2D>().enabled = true;
				category.gameObject.GetComponent<Animator>().enabled = true;
				ktt1 = true;
				ktt2 = false;
				ktt3 = false;
				ktt4 = false;
				ktt5 = false;
			}
			if(kt2)
			{
				Transform category = GameObject.Find("bien").transform.FindChild("dentist");
				category.gameObject.GetComponent<Collider2D>().enabled = true;
				category.gameObject.GetComponent<Animator>().enabled = true;
				ktt1 = true;
				ktt2 = true;
				ktt3 = false;
				ktt4 = false;
				ktt5 = false;
			}
			if(kt3)
			{
				Transform category = GameObject.Find("bien").transform.FindChild("hair");
				category.gameObject.GetComponent<Collider2D>().enabled = true;
				category.gameObject.GetComponent<Animator>().enabled = true;
				ktt1 = true;
				ktt2 = true;
				ktt3 = true;
				ktt4 = false;
				ktt5 = false;
			}
			if(kt4)
			{
				Transform category = GameObject.Find("bien").transform.FindChild("makeup");
				category.gameObject.GetComponent<Collider2D>().enabled = true;
				category.gameObject.GetComponent<Animator>().enabled = true;
				ktt1 = true;
				ktt2 = true;
				ktt3 = true;
				ktt4 = true;
				ktt5 = false;
			}
			if(kt5)
			{
				Transform category = GameObject.Find("bien").transform.FindChild("dressup");
				category.gameObject.GetComponent<Collider2D>().enabled = true;
				category.gameObject.GetComponent<Animator>().enabled = true;
				ktt1 = true;
				ktt2 = true;
				ktt3 = true;
				ktt4 = true;
				ktt5 = true;
			}
			// These run after the kt blocks, so entries already passed stay clickable but
			// unanimated, and only the newest entry keeps its animation.
			if(ktt1)
			{
				Transform category = GameObject.Find("bien").transform.FindChild("horse");
				category.gameObject.GetComponent<Collider2D>().enabled = true;
				category.gameObject.GetComponent<Animator>().enabled = false;
			}
			if(ktt2)
			{
				Transform category = GameObject.Find("bien").transform.FindChild("spa");
				category.gameObject.GetComponent<Collider2D>().enabled = true;
				category.gameObject.GetComponent<Animator>().enabled = false;
			}
			if(ktt3)
			{
				Transform category = GameObject.Find("bien").transform.FindChild("dentist");
				category.gameObject.GetComponent<Collider2D>().enabled = true;
				category.gameObject.GetComponent<Animator>().enabled = false;
			}
			if(ktt4)
			{
				Transform category = GameObject.Find("bien").transform.FindChild("hair");
				category.gameObject.GetComponent<Collider2D>().enabled = true;
				category.gameObject.GetComponent<Animator>().enabled = false;
			}
			if(ktt5)
			{
				Transform category = GameObject.Find("bien").transform.FindChild("makeup");
				category.gameObject.GetComponent<Collider2D>().enabled = true;
				category.gameObject.GetComponent<Animator>().enabled = false;
			}

		}
	}
	
	void Update () {
	}
	
	/// <summary>
	/// Keeps nhacnen_intro alive through the load so it carries into select_city.
	/// </summary>
	IEnumerator WaitAndShoot () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);
		
		GameObject nhacnen_intro = GameObject.Find("nhacnen_intro");
		DontDestroyOnLoad(nhacnen_intro);
		Application.LoadLevel("select_city");
	}

	IEnumerator WaitAndShoot1 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("select_nv");
		kt1 = true;
		kt2 = false;
		kt3 = false;
		kt4 = false;
		kt5 = false;
		// Destroys a body kept from the hair or makeup step and clears its flag, so the object is
		// not looked for again.
		if(check_chamsoctoc)
		{
			check_chamsoctoc = false;
			GameObject body_toc = GameObject.Find("body_toc");
			Destroy(body_toc);
		}
		if(check_makeup)
		{
			check_makeup = false;
			GameObject body_makeup = GameObject.Find("body_makeup");
			Destroy(body_makeup);
		}
    }

	IEnumerator WaitAndShoot2 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("spa");
		kt1 = false;
		kt2 = true;
		kt3 = false;
		kt4 = false;
		kt5 = false;
		if(check_chamsoctoc)
		{
			check_chamsoctoc = false;
			GameObject body_toc = GameObject.Find("body_toc");
			Destroy(body_toc);
		}
		if(check_makeup)
		{
			check_makeup = false;
			GameObject body_makeup = GameObject.Find("body_makeup");
			Destroy(body_makeup);
		}
    }

	IEnumerator WaitAndShoot3 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("chuarang");
		kt1 = false;
		kt2 = false;
		kt3 = true;
		kt4 = false;
		kt5 = false;
		if(check_chamsoctoc)
		{
			check_chamsoctoc = false;
			GameObject body_toc = GameObject.Find("body_toc");
			Destroy(body_toc);
		}
		if(check_makeup)
		{
			check_makeup = false;
			GameObject body_makeup = GameObject.Find("body_makeup");
			Destroy(body_makeup);
		}
    }

	IEnumerator WaitAndShoot4 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("chamsoc_toc");
		kt1 = false;
		kt2 = false;
		kt3 = false;
		kt4 = true;
		kt5 = false;
		if(check_chamsoctoc)
		{
			check_chamsoctoc = false;
			GameObject body_toc = GameObject.Find("body_toc");
			Destroy(body_toc);
		}
		if(check_makeup)
		{
			check_makeup = false;
			GameObject body_makeup = GameObject.Find("body_makeup");
			Destroy(body_makeup);
		}
    }

	/// <summary>
	/// Unlike WaitAndShoot1–4, this leaves body_toc alone, so a kept hair result reaches make_up.
	/// </summary>
	IEnumerator WaitAndShoot5 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("make_up");
		kt1 = false;
		kt2 = false;
		kt3 = false;
		kt4 = false;
		kt5 = true;
		if(check_makeup)
		{
			check_makeup = false;
			GameObject body_makeup = GameObject.Find("body_makeup");
			Destroy(body_makeup);
		}
    }

	/// <summary>
	/// Changes no flags and destroys nothing, so any kept body_toc or body_makeup carries into
	/// dressup.
	/// </summary>
	IEnumerator WaitAndShoot6 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("dressup");
    }

	/// <summary>
	/// Each case only starts a coroutine, so the scene changes half a second after the click.
	/// </summary>
	void OnMouseDown()
	{

		switch(Name)
		{
		case "play":
			StartCoroutine (WaitAndShoot());
			break;
		case "horse":
			StartCoroutine (WaitAndShoot1());
			break;
		case "spa":
			StartCoroutine (WaitAndShoot2());
			break;
		case "dentist":
			StartCoroutine (WaitAndShoot3());
			break;
		case "hair":
			StartCoroutine (WaitAndShoot4());
			break;
		case "makeup":
			StartCoroutine (WaitAndShoot5());
			break;
		case "dressup":
			StartCoroutine (WaitAndShoot6());
			break;
		case "next":
			StartCoroutine (WaitAndShoot7());
			break;
		case "show":
			StartCoroutine (WaitAndShoot8());
			break;
		case "next_chamsoctoc":
			StartCoroutine (WaitAndShoot9());
			// Lets WaitAndShoot1–4 later find and destroy body_toc.
			check_chamsoctoc = true;
			break;
		case "next_makeup":
			StartCoroutine (WaitAndShoot10());
			check_makeup = true;
			break;
		case "replay":
			StartCoroutine (WaitAndShoot11());
			break;
		}
	}

	IEnumerator WaitAndShoot7 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);
		GameObject nhacnen_spa = GameObject.Find("nhacnen_spa");
		Destroy(nhacnen_spa);
		Application.LoadLevel("select_city");
	}

	/// <summary>
	/// Keeps body and the dressup music alive through the load into show.
	/// </summary>
	IEnumerator WaitAndShoot8 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);

		GameObject body = GameObject.Find ("body");
		DontDestroyOnLoad (body);
		
		GameObject nhacnen_dressup = GameObject.Find("nhacnen_dressup");
		DontDestroyOnLoad(nhacnen_dressup);
		
		Application.LoadLevel("show");
	}

	/// <summary>
	/// Turns the current body into a hidden carry-over. The mat child is switched off, the body's
	/// own sprite is hidden, and the body is renamed, kept alive and scaled to zero.
	/// </summary>
	IEnumerator WaitAndShoot9 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);

		Transform mat = GameObject.Find ("body").transform.FindChild ("mat");
		mat.gameObject.SetActive (false);

		GameObject body = GameObject.Find ("body");
		body.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
		// After the rename, later Find("body") lookups no longer match this object, while
		// Find("body_toc") does.
		body.name = "body_toc";
		DontDestroyOnLoad (body);

		body.transform.localScale = new Vector3(0f,0f,0f);

		Application.LoadLevel("select_city");
	}

	/// <summary>
	/// Does the same for the makeup result. It also shrinks body_toc, which needs a body_toc kept
	/// from the hair step, because Find returns null when none exists.
	/// </summary>
	IEnumerator WaitAndShoot10 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);

		GameObject body = GameObject.Find ("body");
		body.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
		body.name = "body_makeup";
		DontDestroyOnLoad (body);

		body.transform.localScale = new Vector3(0f,0f,0f);

		GameObject toc = GameObject.Find ("body_toc");
		toc.transform.localScale = new Vector3(0f,0f,0f);
	
		Application.LoadLevel("select_city");
	}

	/// <summary>
	/// Destroys every kept body and music object and clears every static flag before loading intro.
	/// </summary>
	IEnumerator WaitAndShoot11 () {
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.0f), 0.2f);
		yield return new WaitForSeconds (0.5f);

		GameObject body_toc = GameObject.Find ("body_toc");
		Destroy (body_toc);

		GameObject body_makeup = GameObject.Find ("body_makeup");
		Destroy (body_makeup);

		GameObject body = GameObject.Find ("body");
		Destroy (body);

		GameObject nhacnen_dressup = GameObject.Find("nhacnen_dressup");
		Destroy(nhacnen_dressup);

		GameObject nhacnen_intro = GameObject.Find("nhacnen_intro");
		Destroy(nhacnen_intro);

		GameObject music = GameObject.Find("music");
		Destroy(music);

		kt1 = false;
		kt2 = false;
		kt3 = false;
		kt4 = false;
		kt5 = false;
		
		ktt1 = false;
		ktt2 = false;
		ktt3 = false;
		ktt4 = false;
		ktt5 = false;

		check_chamsoctoc = false;
		check_makeup = false;

		Application.LoadLevel("intro");
	}
}
