/*
 * Makes level-select buttons interactable from a stored unlock count. Awake runs before Start and
 * seeds the "max_level" preference with 1 when it reads 0, so Start always has at least one level
 * to unlock. Start then enables buttons 0 through max_level minus 1 in array order. The script
 * only reads "max_level" and "LevelNumber"; neither is written here except for that seed.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUnlocking : MonoBehaviour {

	/// <summary>
	/// Buttons in unlock order; button i is enabled when i is below "max_level", so the array needs
	/// at least that many entries.
	/// </summary>
	public Button[] levelbuttons;

	void Awake(){
		// GetInt returns 0 for a missing key, so a fresh install and a stored 0 both become 1
		// here.
		if (PlayerPrefs.GetInt ("max_level") == 0) {
			PlayerPrefs.SetInt("max_level",1);		
		}
	} 

	// Use this for initialization
	void Start () {
		Debug.Log ("value of max_level"+PlayerPrefs.GetInt("max_level"));
		// Every branch below runs the same loop, so the result depends only on "max_level"
		// whenever "LevelNumber" is 1 to 16, or unset on a fresh install, which counts as 1; for any
		// other value no button is enabled here.
		if (PlayerPrefs.GetInt ("LevelNumber", 1) == 1) {
			// For "max_level" 3 the loop enables buttons 0, 1 and 2 and leaves the rest as set in
			// the scene; it never disables a button. The bound is re-read from PlayerPrefs on each
			// pass.
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
		}

		// Without a default, a missing "LevelNumber" reads 0 here and matches none of these later
		// checks.
		if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }
		if (PlayerPrefs.GetInt("LevelNumber") == 3) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }

		if (PlayerPrefs.GetInt("LevelNumber") == 4) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }


		if (PlayerPrefs.GetInt("LevelNumber") == 5) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }

	    if (PlayerPrefs.GetInt("LevelNumber") == 6) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }


		if (PlayerPrefs.GetInt("LevelNumber") == 7) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }

		if (PlayerPrefs.GetInt("LevelNumber") == 8) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }


		if (PlayerPrefs.GetInt("LevelNumber") == 9) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }


		if (PlayerPrefs.GetInt("LevelNumber") == 10) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }


		if (PlayerPrefs.GetInt("LevelNumber") == 11) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }


		if (PlayerPrefs.GetInt("LevelNumber") == 12) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }


		if (PlayerPrefs.GetInt("LevelNumber") == 13) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }

		if (PlayerPrefs.GetInt("LevelNumber") == 14) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }


	    if (PlayerPrefs.GetInt("LevelNumber") == 15) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }


		if (PlayerPrefs.GetInt("LevelNumber") == 16) {
			for (int i = 0; i < PlayerPrefs.GetInt("max_level"); i++) {
				levelbuttons [i].interactable=true;
			}
	    }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
