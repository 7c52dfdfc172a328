/*
 * Menu controller that restores the sound state from player prefs, requests a banner and an
 * interstitial in Start, and routes button presses to a scene load or to an external page. The key
 * tg_sound holds 1 for sound on, which is also its default, and 0 for off. Awake applies it, and
 * TglSound writes it and calls Awake again, so the music follows the toggle at once.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI;

public class UIScript : MonoBehaviour {

	private int soundcheck;
	public AudioClip bg_music; 
	public AudioSource backsound;
	public Toggle TgSound;
	public AudioClip buttonclick_sound;

	// Use this for initialization
	void Awake ()
	{

		// A missing key counts as 1, so a first run starts with the music looping. A 0 stops
		// playback and zeroes the backsound volume, and the toggle shows as on while the sound is
		// off.
		if(PlayerPrefs.GetInt("tg_sound", 1)== 0){
			TgSound.isOn = true;
			backsound.clip = bg_music;
			backsound.volume = 0;
			audio.loop = false;
			audio.clip = bg_music;
			audio.Stop();
		}else{

			TgSound.isOn = false;
			backsound.clip = bg_music;
			backsound.volume= 1;
			audio.loop = true;
			audio.clip = bg_music;
			audio.Play();
		}
		soundcheck = PlayerPrefs.GetInt ("soundcheck");

		if (soundcheck == 1) {
			soundoncontrol ();
		}
		if (soundcheck == 2) {
			soundoffcontrol();
		}
	
	}

	void Start (){

		// Needs a scene object named Admob that has GoogleMobileAdsDemoScript. Find returns null
		// when there is none, and this line then throws.
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();

		Chartboost.showInterstitial (CBLocation.HomeScreen);
	}

	// Update is called once per frame
	void Update () {

	}

	
	/// <summary>
	/// The click plays only while sound is on, then the scene at build index 5 loads.
	/// </summary>
	public void StartGame(){
		if(is_sound()) 
			audio.PlayOneShot(buttonclick_sound, 1F);
		Application.LoadLevel(5);
	}

	public void soundoncontrol(){
		
		PlayerPrefs.SetInt ("soundcheck",1);
	}

	public void soundoffcontrol(){
		PlayerPrefs.SetInt ("soundcheck",2);
	}

	/// <summary>
	/// A toggle that is on writes 0 (sound off) and one that is off writes 1, then Awake is rerun
	/// to apply the change.
	/// </summary>
	public void TglSound(){
		if(TgSound.isOn)
		{
			PlayerPrefs.SetInt("tg_sound", 0);
			Awake();
			
		}
		else
		{
			PlayerPrefs.SetInt("tg_sound", 1);
			Awake();
			
		}
		
	}

	/// <summary>
	/// True only for 1, and a missing key counts as 1.
	/// </summary>
	public bool is_sound(){
		if(PlayerPrefs.GetInt("tg_sound", 1) == 1){
			return true;
		}
		return false;
	}

	public void Rate_game(){
		if(is_sound()) 
			audio.PlayOneShot(buttonclick_sound, 1F);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.soldavia.bike.racing3d.free.game");
		
	}
	
	public void Moregames_button(){
		if(is_sound()) 
			audio.PlayOneShot(buttonclick_sound, 1F);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=QuaviTix");
		
	}
}
