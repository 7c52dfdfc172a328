using UnityEngine;

/// <summary>
/// The bike (tagged "car"). Each frame it reads the held controls from the HUD of its scene:
/// throttle speeds up, brake slows and then reverses, BrakeValue stops it, the left and right flags
/// steer, and the engine sound plays while the throttle is held.
/// </summary>
public class MotorControl : MonoBehaviour {

	public float speed;
	public float maxSpeed = 30f;
	public float reverseSpeed = 5f;
	public float acceleration = 8f;
	public float brakeForce = 20f;
	public float coastDrag = 3f;
	public float steerSpeed = 2f;
	public float steer;
	public bool left_flag;
	public bool right_flag;
	public AudioSource audioSource;

	private UIManagerScript uimanager;
	private GamplayUI gameplayUI;
	private GamePlayUIcontroller uicontroller;

	void Awake () {
		audioSource = audio;
	}

	void Start () {
		uimanager = FindObjectOfType<UIManagerScript>();
		gameplayUI = FindObjectOfType<GamplayUI>();
		uicontroller = FindObjectOfType<GamePlayUIcontroller>();
	}

	void Update () {
		int throttle = 0;
		bool brake = false;
		if (uimanager) {
			throttle = uimanager.BikeSpeedvalue;
			brake = uimanager.BrakeValue;
		} else if (gameplayUI) {
			throttle = gameplayUI.BikeSpeedvalue;
			brake = gameplayUI.BrakeValue;
		} else if (uicontroller) {
			throttle = uicontroller.BikeSpeedvalue;
			brake = uicontroller.BrakeValue;
		}

		float dt = Time.deltaTime;
		if (brake) {
			speed -= Mathf.Clamp(speed, -brakeForce * dt, brakeForce * dt);
		} else if (throttle == 1) {
			speed = Mathf.Clamp(speed + acceleration * dt, -reverseSpeed, maxSpeed);
		} else if (throttle == -1) {
			speed = Mathf.Clamp(speed - brakeForce * dt, -reverseSpeed, maxSpeed);
		} else {
			speed -= Mathf.Clamp(speed, -coastDrag * dt, coastDrag * dt);
		}

		if (left_flag) {
			steer = Mathf.Clamp(steer - steerSpeed * dt, -1, 1);
		}
		if (right_flag) {
			steer = Mathf.Clamp(steer + steerSpeed * dt, -1, 1);
		}
		transform.position = transform.position + new Vector3(steer, 0, 1) * (speed * dt);

		if (throttle == 1 && !brake) {
			if (!audioSource.isPlaying) {
				audioSource.Play();
			}
		} else if (audioSource.isPlaying) {
			audioSource.Stop();
		}
	}
}
