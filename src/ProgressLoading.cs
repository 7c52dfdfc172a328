/*
 * Starts loading the scene for the chosen mode as soon as the object starts, and shows progress on
 * a slider. At 0.9 it enables the play button and allows activation, so the scene switches without
 * further input. ButtonPress does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ProgressLoading : MonoBehaviour {


	AsyncOperation sceneLoadingOperation;

	public Slider missionLoadingProgressBar;

	public Button PlayButton;

	public Text loading_text;
	
	void Awake()
	{
	
	}

	void Start(){
		// Resets the time scale first, since a time scale of 0 would stall scaled-time waits such
		// as WaitForSeconds.
		Time.timeScale = 1;
		PlayButton.interactable = false;
		StartCoroutine (LoadLevelAsync ());
	}
	void Update () {
		if (sceneLoadingOperation == null)
			return;
		
		if (sceneLoadingOperation.progress >= 0.9f) {
			missionLoadingProgressBar.value = 1f;
			PlayButton.interactable = true;
			sceneLoadingOperation.allowSceneActivation = true;
		} else 
		{ 
			missionLoadingProgressBar.value = sceneLoadingOperation.progress;
			
		}
		
	}

	IEnumerator LoadLevelAsync()
	{
		yield return new WaitForSeconds (0f);
		if (PlayerPrefs.GetInt ("StuntsMode") == 1) {
			
			Debug.Log ("Stunt mode Scene");
			sceneLoadingOperation =Application.LoadLevelAsync ("OffRoad");
			
		}
		// This is not an else-if as in LoadingScreen, so when both flags are 1 the field ends up
		// holding the "Checkpoint" operation.
		if(PlayerPrefs.GetInt ("TimeMode") == 1){
			sceneLoadingOperation =Application.LoadLevelAsync ("Checkpoint");
			
			Debug.Log ("Time  mode Scene");
			
		}
		sceneLoadingOperation.allowSceneActivation = false;
		while (!(sceneLoadingOperation.isDone && sceneLoadingOperation.progress >= 0.9f)) {
			yield return 0;
		}
		
	}
	public void ButtonPress(string btn_text){
	}
}
