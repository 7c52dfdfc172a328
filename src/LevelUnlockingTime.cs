/*
 * Enables each level button whose "levelLoaded_<index>" preference is 1 and disables the rest,
 * after first marking index 0 as loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUnlockingTime : MonoBehaviour {

    public Button[] levelbuttons;

	// Use this for initialization
	void Start () {
        PlayerPrefs.SetInt("levelLoaded_" + 0, 1);
        // Starts at 1, so button 0 keeps its scene setting.
        for (int i = 1; i < levelbuttons.Length; i++)
        {
            Debug.Log(PlayerPrefs.GetInt("levelLoaded_" + i));
            if (PlayerPrefs.GetInt("levelLoaded_" +i ) == 1)
            {
                levelbuttons[i].interactable = true;
            }
            else
            {
				levelbuttons[i].interactable = false;
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
