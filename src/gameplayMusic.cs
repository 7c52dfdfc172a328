/*
 * Each frame, plays the attached AudioSource while Music is 1 and the time scale is above 0.1. It
 * stops the source when Music is 0 or the time scale is at most 0.1. Other Music values leave it
 * as it is.
 */
using UnityEngine;

public class gameplayMusic : MonoBehaviour {

	public AudioSource _GameplayMusic;

	
	// Use this for initialization
	void Start () {
	
		
		_GameplayMusic=gameObject.GetComponent <AudioSource>();

	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(PlayerPrefs.GetInt("Music") ==1 && Time.timeScale > 0.1f)
		{
			if(!_GameplayMusic.isPlaying)
			{
				
				_GameplayMusic.Play();
				
			}
		}
		else if (PlayerPrefs.GetInt("Music") ==0 || Time.timeScale  <= 0.1f)
		{
			
			if(_GameplayMusic.isPlaying)
			{
				
				_GameplayMusic.Stop();
				
			}
			
		}
	
	}
}
