using UnityEngine;

/// <summary>
/// The camera (tagged "MainCamera"): follows the "car" from one of a few views, and ChangeCamera
/// moves on to the next view.
/// </summary>
public class MotorCamera : MonoBehaviour {

	public Transform target;
	public Vector3[] views = { new Vector3(0, 3, -6), new Vector3(0, 1.5f, 0.5f), new Vector3(0, 12, -12) };
	public int currentView;

	void Start () {
		target = GameObject.FindGameObjectWithTag("car").transform;
	}

	void LateUpdate () {
		transform.position = target.position + views[currentView];
	}

	public void ChangeCamera () {
		currentView = (currentView + 1) % views.Length;
	}
}
