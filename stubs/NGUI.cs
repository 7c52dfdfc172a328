// Stand-in for the NGUI UI kit, not its code: the click and press listener and the label. NGUI's
// camera sends OnClick and OnPress(bool) to the touched object; a host or test sends them here.
using UnityEngine;

/// <summary>
/// Hands the OnClick and OnPress messages its object receives on to the delegates set on it.
/// </summary>
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate (GameObject go);
	public delegate void BoolDelegate (GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	void OnClick () {
		if (onClick != null)
			onClick(gameObject);
	}

	void OnPress (bool isPressed) {
		if (onPress != null)
			onPress(gameObject, isPressed);
	}

	/// <summary>The listener on the object, added if it has none.</summary>
	public static UIEventListener Get (GameObject go) {
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
			listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class UILabel : MonoBehaviour
{
	public string text = "";
}
