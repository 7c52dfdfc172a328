/*
 * Sets "LevelNumber" to 1 whenever any collider enters this object's trigger.
 */
using UnityEngine;

public class StartingPosition1Script : MonoBehaviour {

	void Start () 
	{		
				
			}
	
	void Update () {
	}
	
	void OnTriggerEnter (Collider other) 
	{

		PlayerPrefs.SetInt ("LevelNumber", 1);



		}
	
	}
