/*
 * Runs a level-selection screen. Start routes clicks from fifteen level buttons and a home button
 * to one shared handler, then calls ShowLock. ShowLock rebuilds the per-level flags in PlayerPrefs
 * from the saved LevelId and hides lock overlays to match. A level click restores Time.timeScale
 * to 1, saves a one-based LevelNumber and a Scene value of 1 or 2, and activates LoadingPanel. The
 * home click instead loads scene 0. Those keys, together with the Level flags written by ShowLock,
 * persist in PlayerPrefs.
 */
using UnityEngine;
public class LevelSlectionWidow : MonoBehaviour {
	/// <summary>
	/// Lock overlays are numbered by the level they cover. For a saved LevelId of N, ShowLock
	/// deactivates Lock2 up to LockN, capped at Lock14.
	/// </summary>
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;	public GameObject Lock5;	public GameObject Lock6;	public GameObject Lock7;	public GameObject Lock8;	public GameObject Lock9;	public GameObject Lock10;	public GameObject Lock11;	public GameObject Lock12;	public GameObject Lock13;
	public GameObject Lock14;	public GameObject Lock15;
	/// <summary>
	/// MyOnClick reads the name of every button field in turn until one matches, so an unassigned
	/// field throws as soon as the comparison chain reaches it.
	/// </summary>
	public GameObject oneButton;
	public GameObject twoButton;
	public GameObject threeButton;	
	public GameObject fourButton;
	public GameObject fiveButton;
	public GameObject sixButton;
	public GameObject sevenButton;	
	public GameObject eightButton;	
	public GameObject nineButton;	
	public GameObject tenButton;	
	/// <summary>
	/// The buttons for levels 11 to 15 are only subscribed and name-matched here; ShowLock never
	/// changes whether they are active.
	/// </summary>
	public GameObject Level11_Button;	
	public GameObject Level12_Button;	
	public GameObject Level13_Button;	
	public GameObject Level14_Button;	
	public GameObject Level15_Button;	
	public GameObject homeButton;
	/// <summary>
	/// Every level branch of MyOnClick activates this panel. For level buttons, the handler itself
	/// loads no scene.
	/// </summary>
	public GameObject LoadingPanel;
	// Use this for initialization
	void Start () {
		// All sixteen buttons share MyOnClick, which tells them apart only by GameObject name.
		// Button names therefore have to be distinct: two buttons with the same name would both
		// run whichever matching branch comes first.
		UIEventListener.Get(oneButton).onClick += MyOnClick;
		UIEventListener.Get(twoButton).onClick += MyOnClick;
		UIEventListener.Get(threeButton).onClick += MyOnClick;
		UIEventListener.Get(fourButton).onClick += MyOnClick;
		UIEventListener.Get(fiveButton).onClick += MyOnClick;
		UIEventListener.Get(sixButton).onClick += MyOnClick;
		UIEventListener.Get(sevenButton).onClick += MyOnClick;
		UIEventListener.Get(eightButton).onClick += MyOnClick;
		UIEventListener.Get(nineButton).onClick += MyOnClick;
		UIEventListener.Get(tenButton).onClick += MyOnClick;
		UIEventListener.Get(Level11_Button).onClick += MyOnClick;
		UIEventListener.Get(Level12_Button).onClick += MyOnClick;
		UIEventListener.Get(Level13_Button).onClick += MyOnClick;
		UIEventListener.Get(Level14_Button).onClick += MyOnClick;
		UIEventListener.Get(Level15_Button).onClick += MyOnClick;
		UIEventListener.Get(homeButton).onClick += MyOnClick;
		// ShowLock runs after the subscriptions, so lock state and Level flags are rebuilt every
		// time this component starts.
		ShowLock ();
	}

	void LoadLevel ()	{	}

	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Compares the clicked object's name with each button field's name in declaration order and
	/// runs only the first branch that matches. A click from an object that matches no field does
	/// nothing. Every level branch sets timeScale to 1, so a scale changed elsewhere is back to
	/// normal speed before the next level.
	/// </summary>
	private void MyOnClick(GameObject btn){
		// btn is already the GameObject, so btn.gameObject is btn itself.
		if (btn.gameObject.name == oneButton.name) {
			Time.timeScale = 1.0f;
			// LevelNumber is one-based here: oneButton writes 1 and Level15_Button writes 15. The
			// time-mode buttons instead write 0 for level one.
			PlayerPrefs.SetInt ("LevelNumber", 1);
			// Scene is 1 for levels 1, 2, 6, 7, 10, 13 and 15, and 2 for levels 3, 4, 5, 8, 9, 11,
			// 12 and 14. The order of writes inside a branch does not change the saved values.
			PlayerPrefs.SetInt ("Scene", 1);
			LoadingPanel.SetActive (true);
		}
		else if (btn.gameObject.name == twoButton.name) {
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt("Scene",1);
			PlayerPrefs.SetInt ("LevelNumber", 2);
			LoadingPanel.SetActive (true);
		}
		else if (btn.gameObject.name == threeButton.name) {
			PlayerPrefs.SetInt("Scene",2);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 3);
			LoadingPanel.SetActive (true);
		}
		else if (btn.gameObject.name == fourButton.name) {
			PlayerPrefs.SetInt("Scene",2);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 4);
			LoadingPanel.SetActive (true);
		}
		else if (btn.gameObject.name == fiveButton.name) {
			PlayerPrefs.SetInt("Scene",2);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 5);
			LoadingPanel.SetActive (true);
		}
		else if (btn.gameObject.name == sixButton.name) {
			PlayerPrefs.SetInt("Scene",1);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 6);
			LoadingPanel.SetActive (true);
		}
		else if (btn.gameObject.name == sevenButton.name) {
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt("Scene",1);
			PlayerPrefs.SetInt ("LevelNumber", 7);
			LoadingPanel.SetActive (true);
		}
		else if (btn.gameObject.name == eightButton.name) {
			// SetActive(true) runs Awake and OnEnable of the panel's components at once, before
			// the next line. Any of them that reads LevelNumber or Scene at that point sees
			// whatever was saved before this call.
			LoadingPanel.SetActive (true);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 8);
			PlayerPrefs.SetInt("Scene",2);
		}
		else if (btn.gameObject.name == nineButton.name) {
			LoadingPanel.SetActive (true);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 9);
			PlayerPrefs.SetInt("Scene",2);
		}
		else if (btn.gameObject.name == tenButton.name) {
			LoadingPanel.SetActive (true);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 10);
			PlayerPrefs.SetInt("Scene",1);
		}
		else if (btn.gameObject.name == Level11_Button.name) {
			LoadingPanel.SetActive (true);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 11);
			PlayerPrefs.SetInt("Scene",2);
		}else if (btn.gameObject.name == Level12_Button.name) {
			LoadingPanel.SetActive (true);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 12);
			PlayerPrefs.SetInt("Scene",2);
		}else if (btn.gameObject.name == Level13_Button.name) {
			LoadingPanel.SetActive (true);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 13);
			PlayerPrefs.SetInt("Scene",1);
		}
		else if (btn.gameObject.name == Level14_Button.name) {
			PlayerPrefs.SetInt("Scene",2);
			LoadingPanel.SetActive (true);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 14);
		}else if (btn.gameObject.name == Level15_Button.name) {
			PlayerPrefs.SetInt("Scene",1);
			LoadingPanel.SetActive (true);
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt ("LevelNumber", 15);
		}
		else if (btn.gameObject.name == homeButton.name) {
			Time.timeScale = 1.0f;
			Application.LoadLevel(0);
		}
	}
	/// <summary>
	/// Every Start first overwrites all flags: Level1 to 1, Level2 through Level14 to 0. Level15 is
	/// not reset here. Only the switch below sets any back to 1, so saved flags don't survive
	/// opening this window.
	/// </summary>
	void ShowLock()	{		PlayerPrefs.SetInt ("Level1", 1);		PlayerPrefs.SetInt ("Level2", 0);		PlayerPrefs.SetInt ("Level3", 0);		PlayerPrefs.SetInt ("Level4", 0);		PlayerPrefs.SetInt ("Level5", 0);		PlayerPrefs.SetInt ("Level6", 0);		PlayerPrefs.SetInt ("Level7", 0);		PlayerPrefs.SetInt ("Level8", 0);		PlayerPrefs.SetInt ("Level9", 0);		PlayerPrefs.SetInt ("Level10", 0);		PlayerPrefs.SetInt ("Level11", 0);		PlayerPrefs.SetInt ("Level12", 0);		PlayerPrefs.SetInt ("Level13", 0);		PlayerPrefs.SetInt ("Level14", 0);
		// GetInt returns 0 when LevelId was never saved. Zero or a negative value matches no case,
		// so Level1 stays the only flag at 1 and no overlay or button changes.
		int level = PlayerPrefs.GetInt ("LevelId");

		// Values above 14 are clamped so the largest case applies. For example, LevelId 20 becomes
		// 14, which sets Level2 through Level15 to 1 and hides Lock2 through Lock14.
		if(level>14)
		{
			level = 14;
		}
		// Case N sets Level2 through Level(N+1) to 1, so N+1 levels end up flagged. For N of 2 or
		// more it also hides Lock2 through LockN, while the lock of level N+1 is left alone. C#
		// cases do not fall through, so each case writes its whole range itself.
		switch (level) {
			// Case 1 only flags level two; no overlay or button changes.
			case 1: PlayerPrefs.SetInt ("Level2", 1);
				break;
			// For cases 2 to 10, button activation runs from twoButton up to the button of level
			// N. With LevelId 2, twoButton is activated, Lock2 is hidden, and Level2 and Level3
			// become 1.
			case 2: Lock2.SetActive (false);
				twoButton.SetActive(true);
				PlayerPrefs.SetInt ("Level2", 1);				PlayerPrefs.SetInt ("Level3", 1);
				break;
			case 3: 
				twoButton.SetActive (true);
				threeButton.SetActive(true);
				Lock2.SetActive (false);
				Lock3.SetActive (false);
				PlayerPrefs.SetInt ("Level2", 1);				PlayerPrefs.SetInt ("Level3", 1);				PlayerPrefs.SetInt ("Level4", 1);
				break;
			// Worked example for LevelId 4: Level1 to Level5 end as 1, Lock2 to Lock4 are hidden,
			// twoButton to fourButton are activated, and Lock5 keeps the state the scene gave it.
			case 4: 
				twoButton.SetActive (true);
				threeButton.SetActive (true);
				fourButton.SetActive (true);
				
				PlayerPrefs.SetInt ("Level2", 1);
				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				break;
			case 5: 
				twoButton.SetActive(true);				threeButton.SetActive (true);				fourButton.SetActive (true);				fiveButton.SetActive (true);
				
				PlayerPrefs.SetInt ("Level2", 1);
				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				Lock5.SetActive (false);				PlayerPrefs.SetInt ("Level6", 1);
				break;
			case 6: 
				twoButton.SetActive(true);				threeButton.SetActive (true);				fourButton.SetActive (true);				fiveButton.SetActive (true);				sixButton.SetActive (true);
				
				PlayerPrefs.SetInt ("Level2", 1);
				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				Lock5.SetActive (false);				PlayerPrefs.SetInt ("Level6", 1);
				Lock6.SetActive (false);				PlayerPrefs.SetInt ("Level7", 1);
				break;
				
			case 7: 
				twoButton.SetActive(true);				threeButton.SetActive (true);				fourButton.SetActive (true);				fiveButton.SetActive (true);				sixButton.SetActive (true);				sevenButton.SetActive (true);				PlayerPrefs.SetInt ("Level2", 1);
				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				Lock5.SetActive (false);				PlayerPrefs.SetInt ("Level6", 1);
				Lock6.SetActive (false);				PlayerPrefs.SetInt ("Level7", 1);
				Lock7.SetActive (false);				PlayerPrefs.SetInt ("Level8", 1);
				break;
				
			case 8: 
				twoButton.SetActive(true);				threeButton.SetActive (true);				fourButton.SetActive (true);				fiveButton.SetActive (true);				sixButton.SetActive (true);				sevenButton.SetActive (true);				eightButton.SetActive (true);				PlayerPrefs.SetInt ("Level2", 1);
				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				Lock5.SetActive (false);				PlayerPrefs.SetInt ("Level6", 1);
				Lock6.SetActive (false);				PlayerPrefs.SetInt ("Level7", 1);
				Lock7.SetActive (false);				PlayerPrefs.SetInt ("Level8", 1);				Lock8.SetActive (false);				PlayerPrefs.SetInt ("Level9", 1);
				break;
			case 9: 
				twoButton.SetActive(true);				threeButton.SetActive (true);				fourButton.SetActive (true);				fiveButton.SetActive (true);				sixButton.SetActive (true);				sevenButton.SetActive (true);				eightButton.SetActive (true);				nineButton.SetActive (true);				
				PlayerPrefs.SetInt ("Level2", 1);
				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				Lock5.SetActive (false);				PlayerPrefs.SetInt ("Level6", 1);
				Lock6.SetActive (false);				PlayerPrefs.SetInt ("Level7", 1);
				Lock7.SetActive (false);				PlayerPrefs.SetInt ("Level8", 1);
				Lock8.SetActive (false);				PlayerPrefs.SetInt ("Level9", 1);
				Lock9.SetActive (false);				PlayerPrefs.SetInt ("Level10", 1);
				break;
			// LevelId 10 sets Level2 through Level11 to 1, hides Lock2 through Lock10 and
			// activates twoButton through tenButton. Lock11 is not touched.
			case 10: 
				twoButton.SetActive(true);				threeButton.SetActive (true);				fourButton.SetActive (true);				fiveButton.SetActive (true);				sixButton.SetActive (true);				sevenButton.SetActive (true);				eightButton.SetActive (true);				nineButton.SetActive (true);				tenButton.SetActive (true);				
				PlayerPrefs.SetInt ("Level2", 1);
				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				Lock5.SetActive (false);				PlayerPrefs.SetInt ("Level6", 1);
				Lock6.SetActive (false);				PlayerPrefs.SetInt ("Level7", 1);
				Lock7.SetActive (false);				PlayerPrefs.SetInt ("Level8", 1);
				Lock8.SetActive (false);				PlayerPrefs.SetInt ("Level9", 1);
				Lock9.SetActive (false);				PlayerPrefs.SetInt ("Level10", 1);
				Lock10.SetActive (false);				PlayerPrefs.SetInt ("Level11", 1);
				
				break;
				
			// Case 11 activates twoButton through tenButton and hides Lock2 through Lock11.
			// Level11_Button's active state is not changed here.
			case 11: 
				twoButton.SetActive(true);				threeButton.SetActive (true);				fourButton.SetActive (true);				fiveButton.SetActive (true);				sixButton.SetActive (true);				sevenButton.SetActive (true);				eightButton.SetActive (true);				nineButton.SetActive (true);				tenButton.SetActive (true);
				PlayerPrefs.SetInt ("Level2", 1);
				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				Lock5.SetActive (false);				PlayerPrefs.SetInt ("Level6", 1);
				Lock6.SetActive (false);				PlayerPrefs.SetInt ("Level7", 1);
				Lock7.SetActive (false);				PlayerPrefs.SetInt ("Level8", 1);
				Lock8.SetActive (false);				PlayerPrefs.SetInt ("Level9", 1);
				Lock9.SetActive (false);				PlayerPrefs.SetInt ("Level10", 1);
				Lock10.SetActive (false);				PlayerPrefs.SetInt ("Level11", 1);				Lock11.SetActive (false);				PlayerPrefs.SetInt ("Level12", 1);
				break;
				
			// Cases 12 to 14 change no button's active state, only the flags and overlays, so
			// every button keeps the state the scene or an earlier call gave it.
			case 12: 
				PlayerPrefs.SetInt("Level2",1);				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				Lock5.SetActive (false);				PlayerPrefs.SetInt ("Level6", 1);
				Lock6.SetActive (false);				PlayerPrefs.SetInt ("Level7", 1);
				Lock7.SetActive (false);				PlayerPrefs.SetInt ("Level8", 1);
				Lock8.SetActive (false);				PlayerPrefs.SetInt ("Level9", 1);
				Lock9.SetActive (false);				PlayerPrefs.SetInt ("Level10", 1);
				Lock10.SetActive (false);				PlayerPrefs.SetInt ("Level11", 1);				Lock11.SetActive (false);				PlayerPrefs.SetInt ("Level12", 1);				Lock12.SetActive (false);				PlayerPrefs.SetInt ("Level13", 1);				
				
				// Case 13 does all of case 12's work, then also hides Lock13 and sets Level14 to
				// 1.
				break;				case 13: 
				PlayerPrefs.SetInt("Level2",1);				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				Lock5.SetActive (false);				PlayerPrefs.SetInt ("Level6", 1);
				Lock6.SetActive (false);				PlayerPrefs.SetInt ("Level7", 1);
				Lock7.SetActive (false);				PlayerPrefs.SetInt ("Level8", 1);
				Lock8.SetActive (false);				PlayerPrefs.SetInt ("Level9", 1);
				Lock9.SetActive (false);				PlayerPrefs.SetInt ("Level10", 1);
				Lock10.SetActive (false);				PlayerPrefs.SetInt ("Level11", 1);				Lock11.SetActive (false);				PlayerPrefs.SetInt ("Level12", 1);				Lock12.SetActive (false);				PlayerPrefs.SetInt ("Level13", 1);				Lock13.SetActive (false);				PlayerPrefs.SetInt ("Level14", 1);
				
				break;				case 14: 
				PlayerPrefs.SetInt("Level2",1);				Lock2.SetActive (false);				PlayerPrefs.SetInt ("Level3", 1);
				Lock3.SetActive (false);				PlayerPrefs.SetInt ("Level4", 1);
				Lock4.SetActive (false);				PlayerPrefs.SetInt ("Level5", 1);
				Lock5.SetActive (false);				PlayerPrefs.SetInt ("Level6", 1);
				Lock6.SetActive (false);				PlayerPrefs.SetInt ("Level7", 1);
				Lock7.SetActive (false);				PlayerPrefs.SetInt ("Level8", 1);
				Lock8.SetActive (false);				PlayerPrefs.SetInt ("Level9", 1);
				Lock9.SetActive (false);				PlayerPrefs.SetInt ("Level10", 1);
				Lock10.SetActive (false);				PlayerPrefs.SetInt ("Level11", 1);				Lock11.SetActive (false);				PlayerPrefs.SetInt ("Level12", 1);				Lock12.SetActive (false);				PlayerPrefs.SetInt ("Level13", 1);				Lock13.SetActive (false);				PlayerPrefs.SetInt ("Level14", 1);
				// Only case 14 writes Level15. Because ShowLock's reset skips that key, a 1 saved
				// here stays even if LevelId is later below 14.
				Lock14.SetActive (false);				PlayerPrefs.SetInt ("Level15", 1);
				break;		}	}}
