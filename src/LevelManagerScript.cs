/*
 * Handles the level-select menu. Each levelNButton handler follows the same steps: start the Wait
 * coroutine, show an interstitial ad through the Admob object, play a click when tg_sound is 1,
 * store the chosen number under LevelNumber and load a scene by build index. The ad is requested
 * once in Start so that any button can show it later. The gameplay scripts read LevelNumber back
 * to pick the layout and the pick-up target.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelManagerScript : MonoBehaviour {

	public GameObject main_panel;
	public LoadingScreen loadingscreen_script;
	public AudioClip buttonclick_sound;

	void Awake() {
	}


	// Use this for initialization
	void Start () {

		// The Admob object is looked up by name, so this throws if that object or its component is
		// absent.
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
	}



	// Update is called once per frame
	void Update () {

	}


	public void level1Button()
	{
		// Wait yields only inside its own coroutine, so the lines below run at once and the scene
		// load is not held back by it.
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		// The click plays only when tg_sound is exactly 1, and an unset key reads as 0, which
		// keeps it silent.
		if(PlayerPrefs.GetInt("tg_sound") == 1)
		audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",1);
		// LevelNumber is saved before the load so the next scene can read it as it starts.
		Application.LoadLevel(3);
	}

	public void level2Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",2);
		Application.LoadLevel(3);
	}

	public void level3Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",3);
		Application.LoadLevel(3);
	}

	public void level4Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",4);
		Application.LoadLevel(3);
	}

	public void level5Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",5);
		Application.LoadLevel(3);
	}

	public void level6Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",6);
		// Level 6 loads scene index 2, while every other level button loads index 3.
		Application.LoadLevel(2);
	}

	public void level7Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",7);
		Application.LoadLevel(3);
	}

	public void level8Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",8);
		Application.LoadLevel(3);
	}

	public void level9Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",9);
		Application.LoadLevel(3);
	}

	public void level10Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",10);
		Application.LoadLevel(3);
	}

	public void level11Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",11);
		// Also copies the stored value, here 11, into mycount.
		PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		Application.LoadLevel(3);
	}

	public void level12Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",12);
		Application.LoadLevel(3);
	}

	public void level13Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",13);
		Application.LoadLevel(3);
	}

	public void level14Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",14);
		Application.LoadLevel(3);
	}

	public void level15Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",15);
		Application.LoadLevel(3);
	}

	public void level16Button()
	{
		StartCoroutine(Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		PlayerPrefs.SetInt("LevelNumber",16);
		Application.LoadLevel(3);
	}


	public void Back_Button()
	{

		if(PlayerPrefs.GetInt("tg_sound") == 1)
			audio.PlayOneShot(buttonclick_sound , 1);

		// Back plays the click and loads scene index 5 without showing an ad.
		Application.LoadLevel(5);
	}

	/// <summary>
	/// The two seconds are measured in scaled game time, so they depend on Time.timeScale.
	/// </summary>
	public IEnumerator Wait(){
		yield return new WaitForSeconds(2);
	}
}
