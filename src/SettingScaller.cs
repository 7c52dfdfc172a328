/*
 * Pops a UI panel in by collapsing its scale on enable and easing it back each frame.
 */
using UnityEngine;

public class SettingScaller : MonoBehaviour {


	public float Scale = 0.03f;

	void OnEnable () {

		transform.GetComponent<RectTransform>().localScale = Vector3.zero;
	}

	void Update () {
	
		// With Scale 0.03, x goes 0, 0.03, 0.0591 over successive frames, so the animation speed
		// depends on frame rate.
		transform.GetComponent<RectTransform>().localScale = new Vector3(Mathf.Lerp(transform.GetComponent<RectTransform>().localScale.x, 1, Scale), Mathf.Lerp(transform.GetComponent<RectTransform>().localScale.y, 1, Scale), 1);
	
	}
}
