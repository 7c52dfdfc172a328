/*
 * Enables or disables one level-select button: the button's name is parsed as its level number and
 * compared with a saved per-animal unlock value.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelControl : MonoBehaviour {
	public int num;
	private Button myButton;
	// Use this for initialization
	void Awake () {
		if(gameObject.GetComponent<Button>())
		{
			myButton = GetComponent<Button>();
			// int.Parse throws if the button's name is not a plain integer.
			num = int.Parse(myButton.name);
		}
	}
	void OnEnable () {
		if(myButton)
		{
			// The key is Level followed by the selectAnimal string. For example, a stored value of
			// 3 enables buttons 1 and 2 and disables button 3.
			if (num < PlayerPrefs.GetInt("Level"+PlayerPrefs.GetString("selectAnimal")))
			{
				myButton.interactable = true;
			}
			else
			{
				myButton.interactable = false;
			}
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void playSound()
	{
		if(PlayerPrefs.GetInt("sound") == 1)
		{
			audio.Play ();
		}
	}
	
	public void BtnControl(int level)
	{

		PlayerPrefs.SetInt ("Levelup"+PlayerPrefs.GetString("selectAnimal"),level);
	}
	
	public void BtnBack(string btnback)
	{
		playSound ();
		if(btnback == "back")
		{
		}
	}
}
