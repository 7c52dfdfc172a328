/*
 * Handles the mode-select menu. Each handler sets the mode flags read by the loading scripts so
 * that one of "TimeMode" and "StuntsMode" is 1 and the other 0. It plays the click sound when
 * "tg_sound" is 1, then loads a scene by build index: 6 for time, 1 for stunts, 0 for back.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneManagerScript : MonoBehaviour {


	public GameObject main_panel;
	public AudioClip buttonclick_sound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SceneTime () {
		PlayerPrefs.SetInt ("TimeMode", 1);
		PlayerPrefs.SetInt ("StuntsMode", 0);

		if (PlayerPrefs.GetInt ("tg_sound") == 1) {
			audio.PlayOneShot (buttonclick_sound, 1f);
		}
		Application.LoadLevel(6);
	}
	public void SceneStunt () {
		
		PlayerPrefs.SetInt ("StuntsMode", 1);
		PlayerPrefs.SetInt ("TimeMode", 0);	
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {
			audio.PlayOneShot (buttonclick_sound, 1f);
		}
		Application.LoadLevel(1);
	}

	public void Back_Button(){
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {
			audio.PlayOneShot (buttonclick_sound, 1f);
		}
		Application.LoadLevel(0);
		}


}
