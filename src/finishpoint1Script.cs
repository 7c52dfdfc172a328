using UnityEngine;

public class finishpoint1Script : MonoBehaviour {

	private GameManagerScript manager;	
	private UIManagerScript uimanager;
	
	// Use this for initialization
	void Start () {
		
		manager = FindObjectOfType<GameManagerScript>().GetComponent<GameManagerScript>();
		uimanager = FindObjectOfType<UIManagerScript>().GetComponent<UIManagerScript>();
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Only the bike triggers this. Deactivating the object stops it from firing again.
	/// </summary>
	public void OnTriggerEnter(Collider other) {
		if (other.collider.tag == "bike") {
            manager.levelup_flag = true;
			gameObject.SetActive (false);
		}
	}

}
