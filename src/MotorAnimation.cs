using UnityEngine;

/// <summary>
/// The bike's animation (on the "car"): pitched up while the stunt button is held, and once
/// PlayerDead has set _levelfail, the failure shown on the HUD of the scene.
/// </summary>
public class MotorAnimation : MonoBehaviour {

	public bool _levelfail;
	public float stuntAngle = 30f;

	private GamplayUI gameplayUI;
	private UIManagerScript uimanager;

	void Start () {
		GameObject uiController = GameObject.FindGameObjectWithTag("UIController");
		if (uiController) {
			gameplayUI = uiController.GetComponent<GamplayUI>();
		}
		uimanager = FindObjectOfType<UIManagerScript>();
	}

	void Update () {
		if (_levelfail) {
			if (gameplayUI) {
				gameplayUI.LevelFail();
			}
			if (uimanager) {
				uimanager.gameover_panel.SetActive(true);
			}
			_levelfail = false;
		}

		bool stunt = (gameplayUI && gameplayUI.Stunt) || (uimanager && uimanager.Stunt);
		transform.rotation = stunt ? Quaternion.Euler(-stuntAngle, 0, 0) : Quaternion.identity;
	}

	/// <summary>
	/// Sent by an obstacle the bike hits.
	/// </summary>
	public void PlayerDead () {
		_levelfail = true;
	}
}
