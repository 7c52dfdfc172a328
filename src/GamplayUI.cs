/*
 * Runs the in-race button layer for the bike scene. Start slows time to a tenth and wires each
 * button's click or press event to myClick, MyPress, BrakePress or StuntPress. Those handlers
 * switch panels, set Time.timeScale and load scenes. Throttle, brake and stunt input is reduced to
 * the public fields BikeSpeedvalue, BrakeValue and Stunt. LevelUP and LevelFail are called from
 * outside. LevelUP counts pick-ups against a target chosen by PlayerPrefs LevelNumber, and the
 * gameUp coroutine shows the level-up panel once LevelUp turns true. A time scale of 0.1 serves as
 * the paused state throughout.
 */
using UnityEngine;
using System.Collections;

public class GamplayUI : MonoBehaviour {
	public bool StartisClicked=false;
	public int Levelnumber;
	public bool LevelShouldFail=true;
	public GameObject PauseButton;
	public GameObject ChangeCamera;
	public MotorCamera _CameraScrippt;
	public int CurrentCamera;
	/// <summary>
	/// Running count of LevelUP calls in this scene; it returns to zero only when the scene
	/// reloads.
	/// </summary>
	public int Pickpointnumber;
	/// <summary>
	/// Set by LevelUP on level 1 and cleared by the level-up panel buttons; gameUp polls it to
	/// decide when to show LevelUPPanel.
	/// </summary>
	public bool LevelUp;
	public GameObject Bike;
	public bool Stunt;
	public GameObject panellActiveAfrerstart;
	public GameObject StartButton;
	public GameObject helpingWindow;
	public GameObject RadarCamera;
	public GameObject StuntButton,SpeedButon,BrakeButton;
	/// <summary>
	/// Throttle state written by the press handlers: 1 while speed is held, -1 while brake is held,
	/// 0 after either is released.
	/// </summary>
	public int BikeSpeedvalue;
	public MotorControl MotorControleScript;
	public MotorAnimation _playerDeath;
	public bool BrakeValue;
	public bool Race=false;
	public GameObject helpingWord;
	public GameObject Replay_Pause,Resume_Pause,Home_Pause,PausePanel,LevelUPPanel;
	/// <summary>
	/// Copy of PlayerPrefs LevelId as it stood at Start; later changes to LevelId are not reflected
	/// here.
	/// </summary>
	public int LevelIDDDValue;
	public GameObject NextLeve_But,Home_LevelUP,Replay_LevelUP,LevelFailedPanel,Home_Levelfail,Retry_levelFail;
	// Use this for initialization
	void Start () {
		// Starting at 0.1 keeps the scene nearly still behind the start prompt until the
		// StartButton click sets the scale to 1.
		Time.timeScale=0.1f;
		_CameraScrippt=GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MotorCamera>();
		StartCoroutine(gameUp());
		
		// GetInt returns 0 for an unset key, so on first run LevelId is seeded to 1 once, and
		// later runs keep the saved value.
		if(PlayerPrefs.GetInt("StartUp")<2)
		{
			PlayerPrefs.SetInt("StartUp",2);
			PlayerPrefs.SetInt("LevelId",1);
		}
		LevelIDDDValue=PlayerPrefs.GetInt("LevelId");
		
		// Every click button shares one handler that tells buttons apart by GameObject name, so
		// these buttons need distinct names.
		UIEventListener.Get(ChangeCamera).onClick += myClick;
		UIEventListener.Get(StartButton).onClick += myClick;
		UIEventListener.Get(PauseButton).onClick += myClick;
		UIEventListener.Get(Replay_Pause).onClick += myClick;
		UIEventListener.Get(Home_Pause).onClick += myClick;
		UIEventListener.Get(Resume_Pause).onClick += myClick;
		UIEventListener.Get(NextLeve_But).onClick += myClick;
		UIEventListener.Get(Home_LevelUP).onClick += myClick;
		UIEventListener.Get(Replay_LevelUP).onClick += myClick;
		UIEventListener.Get(Retry_levelFail).onClick += myClick;
		UIEventListener.Get(Home_Levelfail).onClick += myClick;
		
		// Press events arrive with true on press and false on release, which lets each handler
		// hold a value only while the button is down.
		UIEventListener.Get(SpeedButon).onPress += MyPress;
		UIEventListener.Get(BrakeButton).onPress += BrakePress;
		UIEventListener.Get(StuntButton).onPress += StuntPress;
		
		// The bike is found by the car tag, and MotorControl and MotorAnimation must both sit on
		// that object for these references to be set.
		MotorControleScript=GameObject.FindGameObjectWithTag("car").GetComponent<MotorControl>();
		_playerDeath=GameObject.FindGameObjectWithTag("car").GetComponent<MotorAnimation>();
	}
	
	/// <summary>
	/// Compares the clicked object's name with each known button in order, and only the first
	/// matching branch runs.
	/// </summary>
	public void myClick (GameObject btn) 
	{
		
		if(btn.gameObject.name==PauseButton.name)
		{
			// Pause uses a 0.1 time scale rather than 0, so the game keeps running at a tenth of
			// normal speed behind the panel.
			Time.timeScale=0.1f;
			PausePanel.SetActive(true);
			RadarCamera.SetActive(false);
		}else if(btn.gameObject.name==StartButton.name)
		{
			StartisClicked=true;
			helpingWord.SetActive(false);
			panellActiveAfrerstart.SetActive(true);
			helpingWindow.SetActive(false);
			RadarCamera.SetActive(true);
			StartButton.SetActive(false);
			Time.timeScale=1f;
		}else if(btn.gameObject.name==Replay_Pause.name)
		{
			Time.timeScale=1;
			RadarCamera.SetActive(true);
			PausePanel.SetActive(false);
			// The time scale is restored before reloading because Time.timeScale carries over
			// across scene loads.
			Application.LoadLevel(Application.loadedLevel);
		}else if(btn.gameObject.name==Home_Pause.name)
		{
			Time.timeScale=1;
			Application.LoadLevel(1);
			PausePanel.SetActive(false);
			Debug.Log("Hoe pauseButon is pressed");
		}else if(btn.gameObject.name==Resume_Pause.name)
		{
			Time.timeScale=1;
			PausePanel.SetActive(false);
			RadarCamera.SetActive(true);
		}else if(btn.gameObject.name==NextLeve_But.name)
		{
			LevelUp=false;
			// Only the 0.1 pause value is reset here; any other scale is left unchanged.
			if(Time.timeScale==0.1f)
			{
				Time.timeScale=1;
			}
			LevelUPPanel.SetActive(false);
			// LevelId advances only when the level just played is at or past it. For example,
			// LevelNumber 3 with LevelId 3 gives LevelId 4, while replaying level 2 leaves LevelId
			// at 3.
			if(PlayerPrefs.GetInt("LevelNumber")>=PlayerPrefs.GetInt("LevelId"))
			{
				PlayerPrefs.SetInt("LevelId",PlayerPrefs.GetInt("LevelId")+1);
			}
			
			Application.LoadLevel(1);
		}else if (btn.gameObject.name==Replay_LevelUP.name)
		{
			LevelUp=false;
			if(Time.timeScale==0.1f)
			{
				Time.timeScale=1;
			}
			
			LevelUPPanel.SetActive(false);	
			Application.LoadLevel(Application.loadedLevel);
		}else if(btn.gameObject.name==Home_LevelUP.name)
		{
			LevelUp=false;
			if(Time.timeScale==0.1f)
			{
				Time.timeScale=1;
			}
			LevelUPPanel.SetActive(false);
			
			// GoingHome is stored as 1 for whichever scene loads next to read.
			PlayerPrefs.SetInt("GoingHome",1);
			Application.LoadLevel(1);
		}else if(btn.gameObject.name==Retry_levelFail.name)
		{
			_playerDeath._levelfail=false;
			Application.LoadLevel(Application.loadedLevel);
			Debug.Log("Rety level fail btton is pressed");
			if(Time.timeScale==0.1f)
			{
				Time.timeScale=1;
			}
			
			LevelFailedPanel.SetActive(false);
		}else if(btn.gameObject.name==Home_Levelfail.name)
		{
			_playerDeath._levelfail=false;
			
			if(Time.timeScale==0.1f)
			{
				Time.timeScale=1;
			}
			LevelFailedPanel.SetActive(false);
			PlayerPrefs.SetInt("GoingHome",1);
			// Unlike the other home buttons, which load scene index 1, this one loads scene index
			// 0.
			Application.LoadLevel(0);
		}else if(btn.gameObject.name==ChangeCamera.name)
		{
			// RequireReceiver makes Unity log an error if no component on the camera object has a
			// ChangeCamera method.
			_CameraScrippt.SendMessage("ChangeCamera",SendMessageOptions.RequireReceiver);
		}
		
	}
	
	/// <summary>
	/// Reacts only to SpeedButon, and releasing it resets BikeSpeedvalue to 0 even if the brake is
	/// still held.
	/// </summary>
	public void MyPress (GameObject btn,bool IsPressed) 
	{
		
		if(IsPressed==true)
		{
			if(btn.gameObject.name==SpeedButon.name)
			{
				BikeSpeedvalue=1;
			}
			
		}else if(IsPressed==false)
		{if(btn.gameObject.name==SpeedButon.name)
			{
				BikeSpeedvalue=0;
			}
		}
	}
	
	/// <summary>
	/// A brake press overwrites a held throttle with -1, and a release clears both BikeSpeedvalue
	/// and BrakeValue.
	/// </summary>
	public void BrakePress (GameObject btn,bool IsPressed) 
	{
		
		if(IsPressed==true)
		{
			if(btn.gameObject.name==BrakeButton.name)
			{
				BikeSpeedvalue=-1;
			}
			
		}else if(IsPressed==false)
		{if(btn.gameObject.name==BrakeButton.name)
			{
				BrakeValue=false;
				BikeSpeedvalue=0;
			}
		}
	}
	
	public void StuntPress (GameObject btn,bool IsPressed) 
	{
		
		if(IsPressed==true)
		{
			if(btn.gameObject.name==StuntButton.name)
			{
				Stunt=true;
			}
			
		}else if(IsPressed==false)
		{if(btn.gameObject.name==StuntButton.name)
			{
				Stunt=false;
			}
		}
	}
	
	public void LevelFail()
	{
		LevelFailedPanel.SetActive(true);
		Time.timeScale=0.1f;
		_playerDeath._levelfail=false;
		RadarCamera.SetActive(false);
	}
	
	/// <summary>
	/// Each call counts one pick-up and then compares the total with the target for the current
	/// LevelNumber; for example, level 3 completes on the 13th call. Because the test uses
	/// equality, calls beyond the target do nothing more. Level 1 only sets LevelUp and leaves the
	/// panel to gameUp, while levels 2 to 15 open LevelUPPanel directly. Other LevelNumber values
	/// never complete.
	/// </summary>
	public void LevelUP()
	{ 
		Pickpointnumber=Pickpointnumber+1;
		if(PlayerPrefs.GetInt("LevelNumber")==1)//level 1
		{
			if(Pickpointnumber==4)
			{
				LevelUp=true;
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==2)//level2
		{
			if(Pickpointnumber==5)
			{
				//Stop the time
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==3)
		{
			if(Pickpointnumber==13)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==4)
		{
			if(Pickpointnumber==11)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==5)
		{
			if(Pickpointnumber==13)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==6)
		{
			if(Pickpointnumber==18)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==7)
		{
			if(Pickpointnumber==18)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==8)
		{
			if(Pickpointnumber==11)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==9)
		{
			if(Pickpointnumber==18)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==10)
		{
			if(Pickpointnumber==21)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==11)
		{
			if(Pickpointnumber==18)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==12)
		{
			if(Pickpointnumber==26)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==13)
		{
			if(Pickpointnumber==18)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==14)
		{
			if(Pickpointnumber==26)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}else if(PlayerPrefs.GetInt("LevelNumber")==15)
		{
			if(Pickpointnumber==17)
			{
				LevelUPPanel.SetActive(true);
				Time.timeScale=0.1f;
			}
		}

	}
	
	// Update is called once per frame
	void Update () {
		Levelnumber=PlayerPrefs.GetInt("LevelNumber");
		if(Time.timeScale>0.1f)
		{
		}
		if(CurrentCamera==0)
		{
			
		}else if(CurrentCamera==1)
		{
			
		}else if(CurrentCamera==2)
		{
			
		}
	}
	
	
	/// <summary>
	/// Once LevelUp is true, waits 0.25 scaled seconds, which at the 0.1 time scale LevelUP sets is
	/// 2.5 real seconds, then shows LevelUPPanel and hides the radar.
	/// </summary>
	IEnumerator gameUp()
	{
		if(LevelUp==true)
		{
			yield return new WaitForSeconds(0.25f);
			LevelUPPanel.SetActive(true);
			RadarCamera.SetActive(false);
		}
		
		// After a zero-length wait it starts a new copy of itself, so the LevelUp check repeats
		// after every wait.
		yield return new WaitForSeconds(0);
		StartCoroutine(gameUp());
		if(LevelUp==false)
		{
			StopCoroutine(gameUp());
		}
	}
}
