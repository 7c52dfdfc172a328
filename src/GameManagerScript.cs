using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
/// <summary>
/// Advances the saved level when the pickup target for the current level is reached, then hides the
/// controls, brakes the bike and shows the level-up panel after a delay.
/// </summary>
public class GameManagerScript : MonoBehaviour
{
	
	public MotorControl motor_obj;
	public GameObject right_button;
	public GameObject down_button;
	public GameObject up_button;
	public GameObject left_button;
	public GameObject stunt_button;
	public GameObject pause_button;
	public GameObject Setting_Button;
	public Text time_text;
	private UIManagerScript uimanager;
	public bool levelup_flag=false;
	public GameObject levelup_panel;
	public AudioSource gameplaySound;
	//---------Methods----------
	// Use this for initialization

	void Start () 
	{
		// Ads are initialized with test mode off, so a real game id must be set here.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
		
		// A saved tg_sound of 0 means sound is muted; 1 or an unset key plays the music.
		if (PlayerPrefs.GetInt("tg_sound", 1) == 0) {
			gameplaySound.Stop();
		} else {
			gameplaySound.Play();
		}
		uimanager= FindObjectOfType<UIManagerScript>();

	}
	void activeLevelPanel() {
		if(Advertisement.IsReady ()){Advertisement.Show();}
		levelup_panel.SetActive (true);
	
	}
	// Update is called once per frame
	void Update ()
	{
		// Each block fires only when both the pickup count and the level match, and it raises
		// LevelNumber at once, so the block cannot match again next frame. The pickup targets per
		// level are not in order, for example 2 pickups for level 5 after 4 for level 4.
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 1 && PlayerPrefs.GetInt("LevelNumber") == 1) {
			buttons_false();
			uimanager.BrakeValue=true;
			// The panel opens 3 seconds later, so the bike can come to a stop under the brake
			// before the panel covers the view.
			Invoke("activeLevelPanel", 3f);
			
			PlayerPrefs.SetInt ("LevelNumber", 2);
			// mycount always mirrors the new LevelNumber, read back right after it is written.
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 2 && PlayerPrefs.GetInt("LevelNumber") == 2) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			PlayerPrefs.SetInt ("LevelNumber", 3);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 3 && PlayerPrefs.GetInt("LevelNumber") == 3) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			Debug.Log("level 4 gpoing to be set or not started");
			PlayerPrefs.SetInt ("LevelNumber", 4);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 4 && PlayerPrefs.GetInt("LevelNumber") == 4) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			Debug.Log("level 5 gpoing to be set or not started");
			PlayerPrefs.SetInt ("LevelNumber", 5);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 2 && PlayerPrefs.GetInt("LevelNumber") == 5) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			Debug.Log ("level 6 started");
			PlayerPrefs.SetInt ("LevelNumber", 6);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 3 && PlayerPrefs.GetInt("LevelNumber") == 6) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			Debug.Log ("level 7 started");
			
			PlayerPrefs.SetInt ("LevelNumber", 7);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 5 && PlayerPrefs.GetInt("LevelNumber") == 7) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			Debug.Log ("level 8 started");
			
			PlayerPrefs.SetInt ("LevelNumber", 8);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 4 && PlayerPrefs.GetInt("LevelNumber") == 8) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			Debug.Log ("level 9 started");
			
			PlayerPrefs.SetInt ("LevelNumber", 9);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 3 && PlayerPrefs.GetInt("LevelNumber") == 9) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			Debug.Log ("level 10 started");
			
			PlayerPrefs.SetInt ("LevelNumber", 10);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 2 && PlayerPrefs.GetInt("LevelNumber") == 10) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			Debug.Log ("level 11 started");
			
			PlayerPrefs.SetInt ("LevelNumber", 11);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 4 && PlayerPrefs.GetInt("LevelNumber") == 11) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			Debug.Log ("level 12 started");
			
			PlayerPrefs.SetInt ("LevelNumber", 12);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		if (levelup_flag && PlayerPrefs.GetInt ("mypickpoints") == 2 && PlayerPrefs.GetInt("LevelNumber") == 12) {
			buttons_false();
			uimanager.BrakeValue=true;
			Invoke("activeLevelPanel", 3f);
			Debug.Log ("level 13 started");
			
			PlayerPrefs.SetInt ("LevelNumber", 13);
			PlayerPrefs.SetInt("mycount",PlayerPrefs.GetInt("LevelNumber"));
		}
		
		// This runs every frame, so max_level follows LevelNumber upward and is rewritten even
		// when the two are equal.
		if(PlayerPrefs.GetInt("max_level") <= PlayerPrefs.GetInt("LevelNumber"))
		{
			PlayerPrefs.SetInt("max_level",PlayerPrefs.GetInt("LevelNumber"));
			Debug.Log("value of max_level in gameManager" + PlayerPrefs.GetInt("max_level"));}
		
	}
	/// <summary>
	/// Hides every touch control and stops the engine sound, so no input reaches the bike while a
	/// panel is up.
	/// </summary>
	private void buttons_false()
	{
		stunt_button.SetActive (false);
		pause_button.SetActive (false);
		right_button.SetActive (false);
		down_button.SetActive (false);
		up_button.SetActive (false);
		left_button.SetActive (false);
		time_text.enabled = false;
		Setting_Button.SetActive (false);
		motor_obj.audioSource.Stop ();
		
	}

}
