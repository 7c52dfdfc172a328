/*
 * Loads the "OffRoad" scene in the background with activation held back and mirrors its progress
 * on a slider. Progress stops at 0.9 until activation is allowed, so reaching 0.9 shows the play
 * button. ButtonPress("play") then lets the scene activate.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LoadingSceneScript : MonoBehaviour {

	AsyncOperation sceneLoadingOperation;

	public Slider missionLoadingProgressBar;

	public Text loading_text;

	public GameObject button;
	void Start(){

		button.SetActive (false);
		StartCoroutine (LoadLevelAsync ());
	}

	void Update () {
		if (sceneLoadingOperation == null)
			return;
			
	

		if (sceneLoadingOperation.progress >= 0.9f) {
			missionLoadingProgressBar.value = 1f;
			button.SetActive(true);
			loading_text.text="Play..";
		} else 
		{ 
			missionLoadingProgressBar.value = sceneLoadingOperation.progress;

		}
		
	}

	IEnumerator LoadLevelAsync()
	{
		yield return new WaitForSeconds (0.4f);
			sceneLoadingOperation =Application.LoadLevelAsync ("OffRoad");
			sceneLoadingOperation.allowSceneActivation = false;
			// While activation is held back isDone stays false, so this loop keeps waiting until
			// activation is allowed.
			while (!(sceneLoadingOperation.isDone && sceneLoadingOperation.progress >= 0.9f)) {
				yield return 0;
			}
		
	}


	public void ButtonPress(string btn_text){

		if (btn_text == "play") {

		// Only the exact text "play" does anything.
		sceneLoadingOperation.allowSceneActivation = true;

		StartCoroutine(LoadLevelAsync());
		}
	}
	
}
