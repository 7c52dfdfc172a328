/*
 * Collectible: on contact with an object tagged bike, it adds 1 to the saved mypickpoints, calls
 * GamplayUI.LevelUP and deactivates itself, so it stops triggering.
 */
using UnityEngine;

public class pickpoint : MonoBehaviour {

	public GamplayUI _GameplayUIController;
	public AudioSource BlipSound;
	// Use this for initialization
	void Start () {
	
		_GameplayUIController=GameObject .FindGameObjectWithTag ("UIController").GetComponent<GamplayUI>();
		BlipSound=GameObject .FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource>();
	}
	
	public void OnTriggerEnter (Collider other)
		
	{
		if (other.collider.tag == "bike") 
		{
			PlayerPrefs.SetInt("mypickpoints",(PlayerPrefs .GetInt  ("mypickpoints")+1));
			Debug .Log  ("value of the pickpoints are:"+PlayerPrefs.GetInt  ("mypickpoints"));
			// Here a missing tg_sound reads as 0, so no blip plays until the key is set.
			if(PlayerPrefs.GetInt("tg_sound") == 1){
				BlipSound.Play();
			}
			_GameplayUIController.LevelUP();
			gameObject.SetActive (false);
		}
	}
}
