/*
 * Level countdown. Each frame it takes the static counter minus the whole seconds since the level
 * loaded and floors the result at 0. At 0 it flags levelFail and reports LevelFail to GamplayUI.
 * The limit comes from LevelNumber but is assigned after the countdown in Update, so the first
 * frame uses the earlier static value.
 */
using UnityEngine;

public class timer : MonoBehaviour {

	public GameObject TimerWindow;
	public int counterDown;//the time holder
	public int temp;

	/// <summary>
	/// Static, so the value persists across scene loads.
	/// </summary>
	public static int counter=45;//45 is an arbitrary nubmer, use whatever you want :)

	public UILabel counterLabel;//will be used to output our GUI.
	public bool levelFail;
	
	public GamplayUI _GameplayUI;
	
	void Start () {
		_GameplayUI=GameObject .FindGameObjectWithTag ("UIController").GetComponent <GamplayUI >();
		counterDown=counter ;
		
	}
	
	void Update () {
		
		// Example: counter 120 with 7.8 s since load gives 120 − 7 = 113, because the cast
		// truncates the seconds.
		counterDown= counter -(int)Time .timeSinceLevelLoad;
		
		counterDown=Mathf.Max (0,counterDown);
		
		if(counterDown<10 )
		{
			// From the frame it reaches 0, LevelFail is sent and the pref is written on every
			// frame, not only once.
			if(counterDown<=0)
			{
				
				levelFail=true;
				_GameplayUI .SendMessage ("LevelFail",SendMessageOptions.DontRequireReceiver);
				PlayerPrefs .SetInt ("LevelFailed",1);
			}
			else
			{
				levelFail =false;
			}
			
		}
		
		// Levels 1 to 15 set the limit; any other LevelNumber, including the 0 of a missing key,
		// keeps the current counter.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			counter=120;
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 2)
		{
			counter=120;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 3)
		{
			
			counter=150;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 4)
		{
			
			counter=135;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 5)
		{
			
			counter=140;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 6)
		{
			
			counter=145;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 7)
		{
			
			counter=150;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 8)
		{
			
			counter=180;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 9)
		{
			
			counter=180;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 10)
		{
			
			counter=190;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 11)
		{
			
			counter=200;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 12)
		{
			
			counter=190;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 13)
		{
			
			counter=200;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 14)
		{
			
			counter=200;
			
		}
		else if(PlayerPrefs.GetInt ("LevelNumber") == 15)
		{
			
			counter=200;
			
		}
		
		
		// The label is blanked whenever the time scale is below 1, for example at 0 while paused.
		if(Time .timeScale  <1f)
		{
			
			counterLabel.text =string.Empty ;
			
		}
		else
		{
			
			counterLabel.text =string.Empty +counterDown;
			
		}
		
	}

}
