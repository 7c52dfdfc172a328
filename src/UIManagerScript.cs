/*
 * Runs the in-game HUD. Touch handlers turn presses and releases into shared input fields
 * (BikeSpeedvalue, bikeMoveValue, Race, Stunt) and write steering flags straight into the
 * MotorControl found on the "car"-tagged object in Start. The panel methods (pause, settings, time
 * over, restart, level up, home) each switch the same group of HUD buttons off or on together and
 * freeze or restore Time.timeScale, so a panel opened by one method is closed by its partner.
 * Scenes load by build index, and button clicks play a sound only when the "tg_sound" preference
 * is 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UIManagerScript : MonoBehaviour {

	/// <summary>
	/// Found in Start by the "car" tag. The steering handlers use it, so they must not run before
	/// Start.
	/// </summary>
	MotorControl MotorControleScript;
    /// <summary>
    /// Only read in this class. When true, releasing the race button leaves BikeSpeedvalue at -1
    /// instead of 0.
    /// </summary>
    public bool BrakeValue = false;
    public bool Race = false;
    /// <summary>
    /// Throttle state set by Break_press and MyRace: 1 accelerating, -1 braking, 0 idle.
    /// </summary>
    public int BikeSpeedvalue;
    public bool bikeBrakeValue = false;
    public bool Stunt=false;

	public GameObject gameover_panel;
	public GameObject levelup_panel;
	public GameObject Timeover_panel;
	public GameObject SettingsPannel;
	
	public GameObject pause_panel;

	public GameObject right_button;
	public GameObject down_button;
	public GameObject up_button;
	public GameObject left_button;
	public GameObject stunt_button;
	public GameObject pause_button;
	public GameObject Setting_btn;
	public GameObject TimerImage;
	public Text time_text;
	public AudioClip bg_music;


	/// <summary>
	/// Assigned in the Inspector, separately from MotorControleScript. pause_Game uses it to stop
	/// the engine audio.
	/// </summary>
	public MotorControl motor_obj;

	public AudioClip button_sound;

	public Toggle BtnTogle;
	public Toggle TiltTogle;
	void Start () {

        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_APP_ID", 0);  // Replace APP_ID with your Heyzap ID

		TiltTogle.isOn = false;
	    BtnTogle.isOn = true;
	    Time.timeScale = 1;
		MotorControleScript = GameObject.FindGameObjectWithTag ("car").GetComponent<MotorControl>();
	    // Resets the pickup points counter at the start of each run. Restart and levelup_Button
	    // reset it too.
	    PlayerPrefs.SetInt ("mypickpoints", 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Called with true on press and false on release, so Stunt mirrors the button state.
    /// </summary>
    public void StuntPress(bool stunt_event)
    {
        if (stunt_event)
        {
			Debug.Log("Show stunts");
            Stunt = true;
           
        }
        else if (!stunt_event)
        {
            Stunt = false;
			Debug.Log("Donot Shows stunts");
        }
    }


	public void Break_press(bool break_event){

		if (break_event) {
            BikeSpeedvalue = -1;
			
		}
		else if(!break_event){
            BikeSpeedvalue = 0;
			
		}
	}
	
	/// <summary>
	/// On release, the result depends on BrakeValue. False gives 0 and true gives -1, so a held
	/// brake keeps braking after the race button is let go.
	/// </summary>
	public void MyRace(bool race_event){
				if (race_event) {
			BikeSpeedvalue = 1;
            Race = true;
			
		}
		else if(!race_event){
            BikeSpeedvalue = 0;
            Race = false;


           if (BrakeValue == false)
            {
                BikeSpeedvalue = 0;
            }
           else
            {
                BikeSpeedvalue = -1;
            }
          
		}
	}

    /// <summary>
    /// Steering state: -1 left, 1 right, 0 centred.
    /// </summary>
    public int bikeMoveValue;
    private bool IsPressed = true;
	public void moving_left(bool event_left){
		if (event_left) {
            MotorControleScript.left_flag = true;
			bikeMoveValue = -1;

		}
		else if(!event_left){
			// Clamping to the range 0..0 always yields 0, so steering is centred on release
			// wherever this object sits.
			MotorControleScript.steer = Mathf.Clamp (transform.position.x,0,0);
            MotorControleScript.left_flag = false;
			bikeMoveValue = 0;
			
		}
	}
	public void moving_Right(bool event_right){
		if (event_right) {
			 bikeMoveValue = 1;
             MotorControleScript.right_flag = true;
		}
		else if(!event_right){
            MotorControleScript.steer = Mathf.Clamp(transform.position.x, 0, 0);
            MotorControleScript.right_flag = false;
			bikeMoveValue = 0;
		}
	}

	public void Restart(){
		
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {
			audio.PlayOneShot (button_sound, 1f);
		}
        Application.LoadLevel(3);
		PlayerPrefs.SetInt ("mypickpoints", 0);
		// Hides the time-over and game-over panels, shows every HUD button again and sets
		// timeScale back to 1, undoing the state left by TimerGameOver or a game over.
		gameover_panel.SetActive (false);
		Time.timeScale = 1;
       
		pause_button.SetActive (true);
		right_button.SetActive (true);
		down_button.SetActive (true);
		up_button.SetActive (true);
		left_button.SetActive (true);
        stunt_button.SetActive(true);
		Setting_btn.SetActive (true);
		TimerImage.SetActive (true);
		Timeover_panel.SetActive (false);
	}

	public void levelup_Button() {
		
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {
			audio.PlayOneShot (button_sound, 1f);
		}
		PlayerPrefs.SetInt ("mypickpoints", 0);
		levelup_panel.SetActive (false);
		Time.timeScale = 1;
		
		Application.LoadLevel(3);
		
	}
	/// <summary>
	/// Unlike levelup_Button, it loads build index 6 and leaves mypickpoints untouched.
	/// </summary>
	public void levelup_ButtonTime() {
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {
			audio.PlayOneShot (button_sound, 1f);
		}
		levelup_panel.SetActive (false);
		Time.timeScale = 1;
		Application.LoadLevel(6);
	}
	IEnumerator timeover()
	{
		yield return new WaitForSeconds(1f);
		
	
	}
	/// <summary>
	/// Sent once by MyTimerScript when time runs out.
	/// </summary>
	public void TimerGameOver () {
		StartCoroutine(timeover());
        Heyzap.HZInterstitialAd.Show();
		Timeover_panel.SetActive (true);
		Setting_btn.SetActive (false);
        stunt_button.SetActive(false);
		pause_button.SetActive (false);
		right_button.SetActive (false);
		down_button.SetActive (false);
		up_button.SetActive (false);
		left_button.SetActive (false);
		TimerImage.SetActive (false);
		// Freezing time stops physics and scaled timers until Restart or Home_Button sets
		// timeScale back to 1.
		Time.timeScale = 0;
		}

	public void pause_Game(){

		if (PlayerPrefs.GetInt ("tg_sound") == 1) {
			audio.PlayOneShot (button_sound, 1f);
		}
		// Engine sound is stopped explicitly because a zero timeScale alone does not silence an
		// AudioSource.
		motor_obj.audioSource.Stop();
		pause_panel.SetActive (true);
		Setting_btn.SetActive (false);
        stunt_button.SetActive(false);
		pause_button.SetActive (false);
		right_button.SetActive (false);
		down_button.SetActive (false);
		up_button.SetActive (false);
		left_button.SetActive (false);
		TimerImage.SetActive (false);
		Time.timeScale = 0;
        // Shows the interstitial that Start requested, after the HUD has been hidden.
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

	}

	public void Resume_Game () {
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {
			audio.PlayOneShot (button_sound, 1f);
		}
		Time.timeScale = 1;
		pause_panel.SetActive (false);
		pause_button.SetActive (true);
		right_button.SetActive (true);
		Setting_btn.SetActive (true);
		down_button.SetActive (true);
		up_button.SetActive (true);
		left_button.SetActive (true);
        stunt_button.SetActive(true);
		TimerImage.SetActive (true);
	}

	public void Home_Button () {
		if (PlayerPrefs.GetInt ("tg_sound") == 1) {
			audio.PlayOneShot (button_sound, 1f);
		}
		Time.timeScale = 1;
		pause_panel.SetActive (false);
		gameover_panel.SetActive (false);
		levelup_panel.SetActive (false);
		Timeover_panel.SetActive (false);
		TimerImage.SetActive (false);
		// timeScale carries across scene loads, so it is reset first to keep the menu from
		// starting frozen.
		Application.LoadLevel (0);

	}
	

	/// <summary>
	/// Hides the same buttons as pause_Game but leaves engine audio playing. SettingBtnclose
	/// restores the buttons.
	/// </summary>
	public void SettingBtn(){

		SettingsPannel.SetActive(true);
        stunt_button.SetActive(false);
		pause_button.SetActive (false);
		right_button.SetActive (false);
		down_button.SetActive (false);
		up_button.SetActive (false);
		left_button.SetActive (false);
		Setting_btn.SetActive(false);
		TimerImage.SetActive (false);
		Time.timeScale = 0;
		
		
	}
	
	public void SettingBtnclose(){
		
		SettingsPannel.SetActive(false);
        stunt_button.SetActive(true);
        pause_button.SetActive(true);
		right_button.SetActive (true);
		down_button.SetActive (true);
		up_button.SetActive (true);
		left_button.SetActive (true);
		Setting_btn.SetActive(true);
		TimerImage.SetActive (true);
		Time.timeScale = 1;
	}

	/// <summary>
	/// Stores the control mode in the "Button" preference (1 here, 0 in ToggleBtnControl) and keeps
	/// the two toggles mutually exclusive. Start resets the toggles to button mode but does not
	/// touch the preference.
	/// </summary>
	public void ToggleTiltControl(){
		PlayerPrefs.SetInt ("Button", 1);
		BtnTogle.isOn = false;
		TiltTogle.isOn = true;
	}
	public void ToggleBtnControl(){
		PlayerPrefs.SetInt ("Button", 0);
		TiltTogle.isOn = false;
		BtnTogle.isOn = true;
	}
}
