using UnityEngine;

/// <summary>
/// The method takes a Collider, so it does not match Unity's OnCollisionEnter(Collision) callback
/// and runs only when called directly.
/// </summary>
public class OnCollisionEnter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CollisionEnter(Collider other){
		Debug.Log (other.gameObject.name);
	}
}
