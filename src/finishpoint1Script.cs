using UnityEngine;

public class finishpoint1Script : MonoBehaviour {

	private GameManagerScript manager;	
	private GameManagerTimeMode timeManager;
	private UIManagerScript uimanager;
	
	// Use this for initialization
	void Start () {
		
		// A stunt scene holds a GameManagerScript, a time-mode scene a GameManagerTimeMode.
		manager = FindObjectOfType<GameManagerScript>();
		timeManager = FindObjectOfType<GameManagerTimeMode>();
		uimanager = FindObjectOfType<UIManagerScript>();
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Only the bike triggers this. Deactivating the object stops it from firing again.
	/// </summary>
	public void OnTriggerEnter(Collider other) {
		if (other.collider.tag == "bike") {
            if (manager) manager.levelup_flag = true;
            if (timeManager) timeManager.levelup_flag = true;
			gameObject.SetActive (false);
		}
	}

}
