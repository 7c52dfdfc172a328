/*
 * Counts down time-mode levels. Start picks the starting seconds from "LevelNumber". Update
 * subtracts frame time and writes minutes, seconds and a hundredths counter to a Text. When time
 * runs out it stops the motor's audio, sends TimerGameOver to the "UIManager" object and disables
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyTimerScript : MonoBehaviour {

	public MotorControl motor_obj;
	
	public Text myTime;
	public float timeLeft;

	private float milliSeconds ;
		
		void Start () {
        // Level 16 and above, or a missing key read as 0, keeps the timeLeft set in the Inspector.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            timeLeft = 50f;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            timeLeft = 50f;

        }
		if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			timeLeft = 69f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
			timeLeft = 50f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
			timeLeft = 50f;
			Debug.Log("level 5th time");
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			timeLeft = 59f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
			timeLeft = 99f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			timeLeft = 71f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			timeLeft = 84f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			timeLeft = 59f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			timeLeft = 59f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
			timeLeft = 59f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
			timeLeft = 221f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
			timeLeft = 221f;
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
			timeLeft = 221f;
		}
    }
	
	// Update is called once per frame
       void Update () {
		//timer
		timeLeft -= Time.deltaTime;
		float minutes = Mathf.Floor (timeLeft/60);


		// For timeLeft 69.4, minutes is Floor(1.16) = 1 and seconds is Floor(69.4 - 60) = 9.
		float seconds = Mathf.Floor (timeLeft - minutes * 60); 
			// This counter rises at 100 per second on its own and wraps to 0 past 99; it is not
			// derived from timeLeft.
			milliSeconds +=Time.deltaTime*100;
			if(milliSeconds>99){
				milliSeconds=0;
			}


	

		myTime.text = string.Format("{00:00}:{01:00}:{02:00}",minutes,seconds,milliSeconds);
				
		// Fires once: the script turns itself off after telling the HUD.
		if(timeLeft<=0) {
			myTime.text="Time's UP";
			motor_obj.audioSource.Stop();

			GameObject.Find("UIManager").SendMessage("TimerGameOver");
			enabled = false;
		}
			
	}
  
}
