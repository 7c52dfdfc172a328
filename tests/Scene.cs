using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, as the player's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the few objects a test's scene holds, as the scene file would, and plays the player's
/// touches on them.
/// </summary>
static class Scene {

	/// <summary>An empty scene with the given prefs (key, value pairs), then the objects built and their Start run.</summary>
	public static void Load (Action build, params object[] prefs) {
		Engine.Reset();
		for (int i = 0; i < prefs.Length; i += 2)
			PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
		Engine.Build(build);
		Engine.Frame();
	}

	/// <summary>A new object with the script; its empty public engine fields get fresh objects named after the field.</summary>
	public static T Add<T> (string name, string tag = "Untagged") where T : Component {
		GameObject go = new GameObject(name) { tag = tag };
		T script = go.AddComponent<T>();
		Wire(script);
		return script;
	}

	public static void Wire (Component script) {
		foreach (FieldInfo field in script.GetType().GetFields()) {
			Type type = field.FieldType;
			if (field.GetValue(script) != null)
				continue;
			if (type == typeof(GameObject))
				field.SetValue(script, new GameObject(field.Name));
			else if (type == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
			else if (typeof(Component).IsAssignableFrom(type) && (type.Namespace ?? "").StartsWith("UnityEngine") || type == typeof(UILabel))
				field.SetValue(script, new GameObject(field.Name).AddComponent(type));
		}
	}

	public static void Admob () {
		new GameObject("Admob").AddComponent<GoogleMobileAdsDemoScript>();
	}

	/// <summary>The bike tagged "car" with its engine sound, and its collider tagged "bike".</summary>
	public static MotorControl Bike () {
		GameObject car = new GameObject("Bike") { tag = "car" };
		car.AddComponent<AudioSource>();
		car.AddComponent<MotorAnimation>();
		new GameObject("BikeCollider") { tag = "bike" }.AddComponent<Collider>();
		return car.AddComponent<MotorControl>();
	}

	public static Collider BikeCollider () {
		return GameObject.FindGameObjectWithTag("bike").GetComponent<Collider>();
	}

	/// <summary>The uGUI race HUD on "UIManager", with the ads object and the bike, if the scene has none yet.</summary>
	public static UIManagerScript UGuiHud () {
		Admob();
		MotorControl bike = UnityEngine.Object.FindObjectOfType<MotorControl>() ?? Bike();
		UIManagerScript hud = Add<UIManagerScript>("UIManager");
		hud.gameObject.AddComponent<AudioSource>();
		hud.motor_obj = bike;
		Hide(hud.gameover_panel, hud.levelup_panel, hud.Timeover_panel, hud.SettingsPannel, hud.pause_panel);
		return hud;
	}

	/// <summary>The NGUI HUD on "UIController", with the camera and the bike.</summary>
	public static GamplayUI NguiHud () {
		Add<MotorCamera>("Camera", "MainCamera").gameObject.AddComponent<AudioSource>();
		Bike();
		GamplayUI hud = Add<GamplayUI>("HUD", "UIController");
		Hide(hud.PausePanel, hud.LevelUPPanel, hud.LevelFailedPanel);
		return hud;
	}

	/// <summary>Panels a scene holds closed.</summary>
	public static void Hide (params GameObject[] panels) {
		foreach (GameObject panel in panels)
			panel.SetActive(false);
	}

	public static void Click (GameObject button) {
		button.SendMessage("OnClick");
	}

	public static void Press (GameObject button, bool pressed) {
		button.SendMessage("OnPress", pressed);
	}

	public static bool Logged (string start) {
		return Engine.Log.Exists(line => line.StartsWith(start));
	}
}
