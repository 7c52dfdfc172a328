using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;
/// <summary>
/// Timed mode: a start countdown, then a level timer whose length depends on the level, ending in a
/// time-up or completion panel.
/// </summary>
public class GameManagerTimeMode : MonoBehaviour
{
	
	
	public MotorControl motor_obj;
	
	public Text time_text;
	public Text StartCountTxt;
	private UIManagerScript uimanager;
	public bool levelup_flag = false;
	public GameObject levelup_panel;
	private bool levelfailed;
	private bool levelComplete;
	public float gameTime;
	public bool GameEndTimer;
	private bool timeStop;
	private float minutes;
	private float seconds;
	public AudioSource TimerSound;
	public AudioSource GameOverClip;
	public AudioSource CounterSound;
	public AudioSource GamePlaysound;
	public int StartCount;
	//---------Methods----------
	// Use this for initialization
	void Start () 
	{
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
		if (PlayerPrefs.GetInt("tg_sound", 1) == 0) {
			GamePlaysound.Stop();
		} else {
			GamePlaysound.Play();
		}
		uimanager= FindObjectOfType<UIManagerScript>();
		// Controls stay hidden until StartCountEnum reaches "Go!" and shows them again.
		buttons_false ();
		
		SetObjective ();
		
		
		levelfailed = false;
		levelComplete = false;
		GameEndTimer = false;
		timeStop = false;
		
		
		// The countdown holds timeStop true, so the level timer does not start until the countdown
		// is over.
		StartCoroutine(StartCountEnum());
	}
	// Update is called once per frame
	void Update ()
	{
		
		// The timer stops counting at 0.5 seconds, so the display never goes negative. For
		// example, 65.3 seconds shows as 01:05.
		if (gameTime >= 0.5 && !timeStop)
		{ 
			gameTime -= Time.deltaTime;
			minutes = Mathf.Floor(gameTime / 60);
			seconds = Mathf.Floor(gameTime - (minutes * 60));
			time_text.text = string.Format("{00:00}:{01:00}",minutes,seconds);
		}
		
		// Time-up fires at 1 second or less. While any of the named panels is open, Update returns
		// early and the level-complete and warning checks below are skipped too.
		if (!levelfailed && gameTime <= 1) {
			
			if (GameObject.Find("Levelup_panel") || (GameObject.Find("GameOver_panel"))||(GameObject.Find("Pause_panel"))||(GameObject.Find("TimeUp_Panel"))||(GameObject.Find("SettingPannel"))) {
				return;
			} else {
				
				GameOver();
				levelfailed = true;
			}
		}
		if (!levelComplete && levelup_flag) {
			if (GameObject.Find("Levelup_panel") || (GameObject.Find("GameOver_panel"))||(GameObject.Find("Pause_panel"))||(GameObject.Find("TimeUp_Panel"))||(GameObject.Find("SettingPannel"))) {
				return;
			} else {
				int levelNum = PlayerPrefs.GetInt("LevelNumber");
				levelNum=levelNum+ 1;
				Debug.Log("Current Level:" + levelNum);
				// This unlocks the next level. If LevelNumber is 3, it sets levelLoaded_4 to 1.
				PlayerPrefs.SetInt ("levelLoaded_" + levelNum, 1);
				GameComplete();
				levelComplete = true;
			}
		}
		// When under 11 seconds are left, the warning tick starts once. GameEndTimer keeps it from
		// starting again.
		if (!GameEndTimer && gameTime < 11 && !levelfailed && !levelComplete) {
			TimerEnd();
			GameEndTimer = true;
		}
	}
	
	public void GameOver()
	{
		StartCoroutine (GameOverEnum ());
	}
	
	public IEnumerator GameOverEnum()
	{
		// The one-second wait lets the last frame of play show before the interstitial ad and the
		// time-up panel appear.
		yield return new WaitForSeconds(1f);
		HZInterstitialAd.Show();
		// Here an unset tg_sound counts as 1, so sound plays. A value of 0 silences it.
		if(PlayerPrefs.GetInt ("tg_sound",1) == 0)
		{GameOverClip.Stop();}
		else {GameOverClip.Play();}
		uimanager.Timeover_panel.SetActive(true);
		buttons_false ();
		timeStop = true;
		uimanager.BrakeValue = true;
	}
	
	//-----------For Players GameCompleteEnum--------
	public void GameComplete()
	{
		StartCoroutine (GameCompleteEnum ());
	}
	
	public IEnumerator GameCompleteEnum()
	{
		yield return new WaitForSeconds(1f);
		if(Advertisement.IsReady ()){Advertisement.Show();}
		uimanager.levelup_panel.SetActive(true);
		buttons_false ();
		timeStop = true;
		uimanager.BrakeValue = true;
		
		
	}
	private void buttons_false()
	{
		uimanager.stunt_button.SetActive(false);
		uimanager.pause_button.SetActive (false);
		uimanager.right_button.SetActive (false);
		uimanager.down_button.SetActive (false);
		uimanager.up_button.SetActive (false);
		uimanager.left_button.SetActive (false);
		uimanager.time_text.enabled = false;
		uimanager.TimerImage.SetActive(false);
		uimanager.Setting_btn.SetActive (false);
		uimanager.motor_obj.audioSource.Stop ();

	}
	public void TimerEnd()
	{
		StartCoroutine (EnumTimerEnd ());
	}
	/// <summary>
	/// Replays the tick every second, restarting itself until the level is failed or completed.
	/// </summary>
	public IEnumerator EnumTimerEnd( ){
		if(PlayerPrefs.GetInt ("tg_sound",1) == 0)
		{TimerSound.Stop();}
		else {TimerSound.Play();}
		yield return new WaitForSeconds(1f);
		
		if (!levelfailed && !levelComplete) {
			StartCoroutine(EnumTimerEnd());
		}
	}
	
	
	/// <summary>
	/// Sets the time limit in seconds from the saved level. Levels above 10 keep whatever gameTime
	/// was set in the inspector.
	/// </summary>
	public void SetObjective(){
		//---------time change at Level Complete--------------
		if(PlayerPrefs.GetInt("LevelNumber")== 0){
			gameTime = 20f;}
		else if (PlayerPrefs.GetInt("LevelNumber")== 1){
				gameTime = 25f;}
		else if (PlayerPrefs.GetInt("LevelNumber")== 2){
				gameTime = 30f;}
		else if (PlayerPrefs.GetInt("LevelNumber")== 3){
				gameTime = 35f;}
		else if (PlayerPrefs.GetInt("LevelNumber")== 4){
				gameTime = 35f;}
		else if (PlayerPrefs.GetInt("LevelNumber")== 5){
				gameTime = 40f;}
		else if (PlayerPrefs.GetInt("LevelNumber")== 6){
				gameTime = 40f;}
		else if (PlayerPrefs.GetInt("LevelNumber")== 7){
				gameTime = 40f;}
		else if (PlayerPrefs.GetInt("LevelNumber")== 8){
				gameTime = 45f;}
		else if (PlayerPrefs.GetInt("LevelNumber")== 9){
				gameTime = 45f;}
		else if (PlayerPrefs.GetInt("LevelNumber")== 10){
				gameTime = 50f;
			}
		if(PlayerPrefs.GetInt("max_levelTime") <= PlayerPrefs.GetInt("LevelNumber"))
			PlayerPrefs.SetInt("max_levelTime",PlayerPrefs.GetInt("LevelNumber"));
	}
	
	public IEnumerator StartCountEnum()
	{   
		yield return new WaitForSeconds(0.1f);   
		if(PlayerPrefs.GetInt ("tg_sound",1) == 0)
		{CounterSound.Stop();}
		else {CounterSound.Play();}
		// The loop counts StartCount down to 0 instead of incrementing i. Each step blinks the
		// number for 0.1 seconds, then shows it for 0.5 seconds.
		for(int i=0;i<StartCount;)
		{
			timeStop = true;
			StartCountTxt.enabled=false;
			yield return new WaitForSeconds(0.1f);   
			StartCountTxt.enabled=true;
			StartCountTxt.text=StartCount.ToString();
			yield return new WaitForSeconds(0.5f);   
			StartCount--;
		}
		// After the loop StartCount is 0 when it started positive, so the controls come back. A
		// negative start value skips this and leaves the controls hidden.
		if(StartCount==0)
		{  
			yield return new WaitForSeconds(0.5f);   
			StartCountTxt.text="Go!";
			yield return new WaitForSeconds(1.5f); 
			StartCountTxt.enabled=false;
			uimanager.stunt_button.SetActive (true);
			uimanager.pause_button.SetActive (true);
			uimanager.right_button.SetActive (true);
			uimanager.down_button.SetActive (true);
			uimanager.up_button.SetActive (true);
			uimanager.left_button.SetActive (true);
			uimanager.time_text.enabled = true;
			uimanager.Setting_btn.SetActive (true);
			uimanager.TimerImage.SetActive(true);
			timeStop = false;
		}  
	}
}
