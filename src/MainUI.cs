/*
 * Drives the main menu. Start shows the on or off button for music and sound from the "Music" and
 * "Sound" preferences, and hooks all six buttons to one MyClick handler through UIEventListener.
 * Clicking an "On" button turns that setting off and shows its "Off" button, and the reverse;
 * turning sound off also turns music off. Update polls "Music" every frame, so a change made in
 * MyClick starts or stops the menu AudioSource on the next frame.
 */
using UnityEngine;

public class MainUI : MonoBehaviour {

	public GameObject PlayButton;
	public GameObject SoundOnButon;
	public GameObject SoundOffButton;
	public GameObject MusicOnButton;
	public GameObject MusicOffButton;
	public GameObject MoreGamesButton;

	public AudioSource _mainmenueMusic;
	// Use this for initialization
	void Start () {
		_mainmenueMusic = gameObject.GetComponent<AudioSource>();
		// A missing key reads 0, so both settings show as off on a fresh install; other values
		// leave the buttons as set in the scene.
		if (PlayerPrefs.GetInt ("Music") == 0) {
			MusicOffButton.SetActive (true);
			MusicOnButton.SetActive (false);		
		} else if (PlayerPrefs.GetInt ("Music") == 1) {
			MusicOffButton.SetActive (false);
			MusicOnButton.SetActive (true);	
		}

		if (PlayerPrefs.GetInt ("Sound") == 0) {
			SoundOnButon.SetActive (false);
			SoundOffButton.SetActive (true);		
		} else if (PlayerPrefs.GetInt ("Sound") == 1) {
			SoundOnButon.SetActive (true);
			SoundOffButton.SetActive (false);	
		}
		UIEventListener.Get(PlayButton).onClick += MyClick;
		UIEventListener.Get(SoundOffButton).onClick += MyClick;
		UIEventListener.Get(SoundOnButon).onClick += MyClick;
		UIEventListener.Get(MusicOnButton).onClick += MyClick;
		UIEventListener.Get(MusicOffButton).onClick += MyClick;
		UIEventListener.Get(MoreGamesButton).onClick += MyClick;
	
	}
	
	public void MyClick(GameObject btn){
		// Buttons are matched by GameObject name, so each needs a distinct name.
		if (btn.gameObject.name == PlayButton.name) {
			// Loads the scene whose build index follows the current one.
			Application.LoadLevel(Application.loadedLevel + 1);
		} else if (btn.gameObject.name == MoreGamesButton.name) {
			Application.OpenURL("https://play.google.com/store/search?q=dravito");
		}
		else if (btn.gameObject.name == MusicOnButton.name) {
			MusicOffButton.SetActive (true);
			MusicOnButton.SetActive (false);
			PlayerPrefs.SetInt("Music",0);
		}
		else if (btn.gameObject.name == MusicOffButton.name) {
			MusicOffButton.SetActive (false);
			MusicOnButton.SetActive (true);
			PlayerPrefs.SetInt("Music",1);
		}

		else if (btn.gameObject.name == SoundOnButon.name) {
			SoundOnButon.SetActive (false);
			SoundOffButton.SetActive (true);
			PlayerPrefs.SetInt("Sound",0);
			MusicOffButton.SetActive (true);
			MusicOnButton.SetActive (false);
			PlayerPrefs.SetInt("Music",0);
		}
		else if (btn.gameObject.name == SoundOffButton.name) {
			SoundOnButon.SetActive (true);
			SoundOffButton.SetActive (false);
			PlayerPrefs.SetInt("Sound",1);
		}

	}
	void Update () {
		if (PlayerPrefs.GetInt ("Music") == 1) {


			if(!_mainmenueMusic.isPlaying){
				_mainmenueMusic.Play();
			}
		} 
		else if (PlayerPrefs.GetInt ("Music") == 0) {

			if(_mainmenueMusic.isPlaying){
				_mainmenueMusic.Stop();
			}
		}
	}
}
