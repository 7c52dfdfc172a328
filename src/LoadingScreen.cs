/*
 * Loads the scene for the chosen game mode in the background once myCalling_function is called,
 * and shows its progress on a slider. The mode comes from the "StuntsMode" and "TimeMode"
 * preferences, and stunts wins when both are 1. Until the coroutine assigns the operation, Update
 * returns early and the play button stays non-interactable.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingScreen : MonoBehaviour {
	AsyncOperation sceneLoadingOperation;

    public Slider missionLoadingProgressBar;
    public Button PlayButton;
    public Text loading_text;
	void Start(){
        PlayButton.interactable = false;
 

	}
  
	void Update () {
		if (sceneLoadingOperation == null)
			return;
			
		// Unlike LoadingSceneScript, activation is allowed here as soon as loading reaches 0.9.
		// The scene therefore switches without waiting for a button press.
		if (sceneLoadingOperation.progress >= 0.9f) {
			missionLoadingProgressBar.value = 1f;
            PlayButton.interactable = true;
            loading_text.text="Play..";
            sceneLoadingOperation.allowSceneActivation = true;
		} else 
		{ 
			missionLoadingProgressBar.value = sceneLoadingOperation.progress;
		
		}
		
	}
	
	public void myCalling_function(){
		StartCoroutine (LoadLevelAsync());
	}
	IEnumerator LoadLevelAsync()
	{
        yield return new WaitForSeconds(0.4f);
		if (PlayerPrefs.GetInt ("StuntsMode") == 1) {
		    
			Debug.Log ("Stunt mode Scene");
			sceneLoadingOperation =Application.LoadLevelAsync ("OffRoad");
            
		}
		else if(PlayerPrefs.GetInt ("TimeMode") == 1){
			sceneLoadingOperation =Application.LoadLevelAsync ("Checkpoint");
	        
			Debug.Log ("Time  mode Scene");
		
		}
			sceneLoadingOperation.allowSceneActivation = false;
			while (!(sceneLoadingOperation.isDone && sceneLoadingOperation.progress >= 0.9f)) {
				yield return 0;
			}
		
	}
}
