using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player's part for the game's first scene, the main menu: builds it as its scene
/// file holds it, runs it, then works its controls as named on the command line (start, sound, rate,
/// more) until the game loads another scene.
/// </summary>
static class Program {

	static int Main (string[] args) {
		Engine.SceneBuilder = scene => {
			if (scene.Equals(0)) {
				BuildMainMenu();
			}
		};
		Application.LoadLevel(0);
		Engine.Frame();
		Engine.Run(1f);
		UIScript menu = UnityEngine.Object.FindObjectOfType<UIScript>();
		foreach (string word in args) {
			if (word == "start") {
				menu.StartGame();
			} else if (word == "sound") {
				menu.TgSound.isOn = !menu.TgSound.isOn;
				menu.TglSound();
			} else if (word == "rate") {
				menu.Rate_game();
			} else if (word == "more") {
				menu.Moregames_button();
			} else {
				Console.Error.WriteLine("Unknown control: " + word + " (start, sound, rate or more)");
				return 1;
			}
			Engine.Run(0.5f);
			if (Application.loadedLevel != 0) {
				Console.WriteLine("The game went on to scene " + Application.loadedLevel + ".");
				return 0;
			}
			Console.WriteLine("tg_sound " + PlayerPrefs.GetInt("tg_sound", 1) + ", music " + (menu.audio.isPlaying ? "playing" : "stopped"));
		}
		return 0;
	}

	static void BuildMainMenu () {
		AudioClip music = new AudioClip { name = "bg_music" };
		GameObject canvas = new GameObject("Canvas");
		canvas.AddComponent<AudioSource>();
		UIScript menu = canvas.AddComponent<UIScript>();
		menu.bg_music = music;
		menu.buttonclick_sound = new AudioClip { name = "buttonclick_sound" };
		menu.backsound = new GameObject("BackSound").AddComponent<AudioSource>();
		menu.TgSound = new GameObject("TgSound").AddComponent<Toggle>();
		new GameObject("Admob").AddComponent<GoogleMobileAdsDemoScript>();
	}
}
