// Stand-in for Unity's uGUI (UnityEngine.UI), not Unity's code: the controls' state that the game's
// scripts read and set. Nothing is drawn; a host or test calls the public method a control is wired to.
namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Toggle : MonoBehaviour
	{
		public bool isOn;
	}
}
