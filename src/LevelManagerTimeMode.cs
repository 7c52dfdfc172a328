/*
 * Handles the time-mode level buttons. Start asks the GoogleMobileAdsDemoScript on the object
 * named Admob to request an interstitial. Each of the ten level handlers then shows that
 * interstitial, plays a click sound when sound is enabled, saves a zero-based LevelNumber and
 * loads build scene 3. Back_Button plays the sound and loads scene 5 without touching ads or
 * LevelNumber. The chosen level reaches scene 3 only through the LevelNumber key in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class LevelManagerTimeMode : MonoBehaviour {

	public GameObject main_panel;
	public LoadingScreen loadingscreen_script;
	/// <summary>
	/// Played through this object's AudioSource via the legacy audio shortcut, so the object needs
	/// one.
	/// </summary>
	public AudioClip  buttonclick_sound;
	void Awake(){

	}
	
	void Start () {
		
		// GameObject.Find searches by name on each call and returns null when no active object is
		// named Admob, so the chained GetComponent would then throw.
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// All ten level handlers follow this shape and differ only in the saved value, which is one
	/// below the button's number: level1Button stores 0 and level10Button stores 9.
	/// </summary>
	public void level1Button()
	{
		StartCoroutine (Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		// GetInt returns 0 for a missing key, so the click stays silent until tg_sound has been
		// saved as 1.
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);		
		}
		PlayerPrefs.SetInt ("LevelNumber", 0);		
		// The level is saved before LoadLevel because every handler loads the same scene index 3,
		// and only the pref tells the levels apart.
		Application.LoadLevel(3);
	}
	
	public void level2Button()
	{
		StartCoroutine (Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);			
		}
		PlayerPrefs.SetInt ("LevelNumber", 1);	
		Application.LoadLevel(3);
	}
	
	public void level3Button()
	{
		StartCoroutine (Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);			
		}
		PlayerPrefs.SetInt ("LevelNumber", 2);
		Application.LoadLevel(3);

		
		
	}
	
	public void level4Button()
	{
		StartCoroutine (Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);			
		}
		PlayerPrefs.SetInt ("LevelNumber", 3);
		Application.LoadLevel(3);
	}
	
	public void level5Button()
	{
		StartCoroutine (Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);			
		}
		PlayerPrefs.SetInt ("LevelNumber", 4);	
		Application.LoadLevel(3);
	}
	
	public void level6Button()
	{
		StartCoroutine (Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);			
		}
		PlayerPrefs.SetInt ("LevelNumber", 5);
		Application.LoadLevel(3);		
	}
		
	public void level7Button()
	{
		StartCoroutine (Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);			
		}
		PlayerPrefs.SetInt ("LevelNumber", 6);	
		Application.LoadLevel(3);
	}
	public void level8Button()
	{
		StartCoroutine (Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);			
		}
		PlayerPrefs.SetInt ("LevelNumber", 7);
		Application.LoadLevel(3);
	}
	public void level9Button()
	{
		StartCoroutine (Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);			
		}
		PlayerPrefs.SetInt ("LevelNumber", 8);
		Application.LoadLevel(3);
	}
		
	public void level10Button()
	{
		StartCoroutine (Wait());
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);			
		}
		PlayerPrefs.SetInt ("LevelNumber", 9);		
		Application.LoadLevel(3);
	}

	
	public void Back_Button()
	{

		if (PlayerPrefs.GetInt ("tg_sound") == 1) {			
			audio.PlayOneShot(buttonclick_sound, 1.0F);			
		}
		Application.LoadLevel(5);
	}

	public IEnumerator Wait()
	{		
		yield return new WaitForSeconds(2);			
	}
}
