/*
 * Checks the menus, mode and level selection, level unlocking, loading screens and ads in the
 * scripted engine. Each test loads a small scene with the saved prefs it needs and calls the menu
 * methods or clicks buttons. It then checks saved PlayerPrefs, toggles, audio, progress bars, the
 * engine log and which scene is loaded. Helpers such as MainMenu, LevelSelect, Buttons,
 * CountedButton and LevelWindow build the scenes that several tests share. Scene changes are
 * checked after Engine.Frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>
/// The menus, level selection and loading screens (J1-J12) and the ads (J29).
/// </summary>
public class MenuTests {

	/// <summary>
	/// Builds the ad object and a canvas carrying the menu and its audio, then wires the menu's
	/// fields. tgSound becomes the saved tg_sound.
	/// </summary>
	static UIScript MainMenu (int tgSound) {
		UIScript menu = null;
		Load(() => {
			Admob();
			GameObject canvas = new GameObject("Canvas");
			canvas.AddComponent<AudioSource>();
			menu = canvas.AddComponent<UIScript>();
			Wire(menu);
		}, "tg_sound", tgSound);
		return menu;
	}

	[Fact]
	public void J1_MainMenuPlaysMusicAsksForAdsAndSavesTheToggle () {
		// tg_sound = 1 means sound on, so the mute toggle is off, the music loops and the back
		// sound volume is 1. Loading also requests a banner at the bottom and a home-screen
		// interstitial.
		UIScript menu = MainMenu(1);
		Assert.False(menu.TgSound.isOn);
		Assert.True(menu.audio.isPlaying && menu.audio.loop);
		Assert.Equal(1, menu.backsound.volume);
		Assert.True(Logged("AdMob banner") && Engine.Log.Exists(l => l.EndsWith("Bottom")));
		Assert.True(Logged("Chartboost interstitial at Home Screen"));
		menu.Rate_game();
		Assert.True(Logged("PlayOneShot buttonclick_sound"));
		Assert.True(Logged("OpenURL https://play.google.com/store/apps/details"));

		// Turning the mute toggle on saves tg_sound = 0, stops the music and sets the volume to 0.
		menu.TgSound.isOn = true;
		menu.TglSound();
		Assert.Equal(0, PlayerPrefs.GetInt("tg_sound"));
		Assert.False(menu.audio.isPlaying);
		Assert.Equal(0, menu.backsound.volume);
		// The log is cleared so that the missing button sounds after muting can be checked.
		// StartGame goes to scene 5.
		Engine.Log.Clear();
		menu.Moregames_button();
		menu.StartGame();
		Engine.Frame();
		Assert.False(Logged("PlayOneShot"));
		Assert.True(Logged("OpenURL https://play.google.com/store/apps/developer"));
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void J1_MutedMenuStartsSilentWithTheToggleOn () {
		UIScript menu = MainMenu(0);
		// tg_sound = 0 starts the menu muted, with the toggle on.
		Assert.True(menu.TgSound.isOn);
		Assert.False(menu.audio.isPlaying);
		Assert.Equal(0, menu.backsound.volume);
	}

	[Fact]
	public void J29_AdsShowABottomBannerAndAnInterstitialOnlyOnceLoaded () {
		Load(Admob);
		GoogleMobileAdsDemoScript ads = GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>();
		// Showing before any interstitial is requested only logs that it is not ready. After
		// RequestInterstitial the same call shows it.
		ads.ShowInterstitial();
		Assert.True(Logged("Interstitial is not ready yet."));
		ads.RequestBanner();
		Assert.Contains(Engine.Log, l => l.StartsWith("AdMob banner") && l.EndsWith("shown at Bottom"));
		ads.RequestInterstitial();
		ads.ShowInterstitial();
		Assert.Contains(Engine.Log, l => l.StartsWith("AdMob interstitial") && l.EndsWith("shown"));
	}

	[Fact]
	public void J2_ModeSelectSavesTheModeAndLoadsItsScene () {
		SceneManagerScript modes = null;
		Load(() => {
			modes = Add<SceneManagerScript>("Modes");
			modes.gameObject.AddComponent<AudioSource>();
		}, "tg_sound", 1);
		// The time mode saves TimeMode = 1, clears StuntsMode and loads scene 6. The stunt mode
		// does the reverse and loads scene 1, and Back goes to scene 0.
		modes.SceneTime();
		Assert.Equal(1, PlayerPrefs.GetInt("TimeMode"));
		Assert.Equal(0, PlayerPrefs.GetInt("StuntsMode"));
		Assert.True(Logged("PlayOneShot buttonclick_sound"));
		Engine.Frame();
		Assert.Equal(6, Application.loadedLevel);
		modes.SceneStunt();
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("StuntsMode"));
		Assert.Equal(0, PlayerPrefs.GetInt("TimeMode"));
		Assert.Equal(1, Application.loadedLevel);
		modes.Back_Button();
		Engine.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// Loads the ad object and a level menu of type T with its audio, with sound on.
	/// </summary>
	static T LevelSelect<T> () where T : Component {
		T menu = null;
		Load(() => {
			Admob();
			menu = Add<T>("Levels");
			menu.gameObject.AddComponent<AudioSource>();
		}, "tg_sound", 1);
		return menu;
	}

	[Fact]
	public void J3_StuntLevelButtonShowsTheAdSavesTheLevelAndLoadsItsScene () {
		LevelManagerScript menu = LevelSelect<LevelManagerScript>();
		Assert.True(Logged("AdMob interstitial YOUR_ADMOB_INTERSTITIAL_ID loaded"));
		// Stunt level buttons save the number as shown. Level 6 saves LevelNumber 6 and goes to
		// scene 2, while level 11 saves mycount 11 and goes to scene 3.
		menu.level6Button();
		Engine.Frame();
		Assert.True(Logged("AdMob interstitial YOUR_ADMOB_INTERSTITIAL_ID shown"));
		Assert.True(Logged("PlayOneShot buttonclick_sound"));
		Assert.Equal(6, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(2, Application.loadedLevel);

		LevelSelect<LevelManagerScript>().level11Button();
		Engine.Frame();
		Assert.Equal(11, PlayerPrefs.GetInt("mycount"));
		Assert.Equal(3, Application.loadedLevel);
		// Back from the stunt level menu goes to scene 5.
		LevelSelect<LevelManagerScript>().Back_Button();
		Engine.Frame();
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void J5_TimeLevelButtonSavesTheLevelFromZero () {
		LevelManagerTimeMode menu = LevelSelect<LevelManagerTimeMode>();
		// Time level buttons count from zero, so level 4 saves LevelNumber 3 and loads scene 3.
		menu.level4Button();
		Engine.Frame();
		Assert.True(Logged("AdMob interstitial YOUR_ADMOB_INTERSTITIAL_ID shown"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(3, Application.loadedLevel);
		// The log is cleared so that Back can be seen going to scene 5 without showing an
		// interstitial.
		Engine.Log.Clear();
		LevelSelect<LevelManagerTimeMode>().Back_Button();
		Engine.Frame();
		Assert.False(Logged("AdMob interstitial YOUR_ADMOB_INTERSTITIAL_ID shown"));
		Assert.Equal(5, Application.loadedLevel);
	}

	/// <summary>
	/// Creates count locked buttons named "1" to count, in order.
	/// </summary>
	static Button[] Buttons (int count) {
		Button[] buttons = new Button[count];
		for (int i = 0; i < count; i++) {
			buttons[i] = new GameObject("" + (i + 1)).AddComponent<Button>();
			buttons[i].interactable = false;
		}
		return buttons;
	}

	/// <summary>
	/// Returns each button's interactable flag, in button order.
	/// </summary>
	static bool[] Unlocked (Button[] buttons) {
		return System.Array.ConvertAll(buttons, b => b.interactable);
	}

	[Fact]
	public void J4_StuntUnlockingOpensTheButtonsBelowMaxLevel () {
		Button[] buttons = null;
		// max_level 3 opens the first three of four buttons.
		Load(() => Add<LevelUnlocking>("Unlock").levelbuttons = buttons = Buttons(4), "LevelNumber", 2, "max_level", 3);
		Assert.Equal(new[] { true, true, true, false }, Unlocked(buttons));

		// Without max_level, loading saves max_level = 1 and opens only the first button.
		Load(() => Add<LevelUnlocking>("Unlock").levelbuttons = buttons = Buttons(4), "LevelNumber", 2);
		Assert.Equal(1, PlayerPrefs.GetInt("max_level"));
		Assert.Equal(new[] { true, false, false, false }, Unlocked(buttons));
	}

	[Fact]
	public void J4_FreshInstallOpensTheFirstLevelButLevelNumberZeroChangesNoButton () {
		Button[] buttons = null;
		// With nothing saved the first button opens. With LevelNumber 0, max_level 3 opens none.
		Load(() => Add<LevelUnlocking>("Unlock").levelbuttons = buttons = Buttons(4));
		Assert.Equal(new[] { true, false, false, false }, Unlocked(buttons));

		Load(() => Add<LevelUnlocking>("Unlock").levelbuttons = buttons = Buttons(4), "LevelNumber", 0, "max_level", 3);
		Assert.Equal(new[] { false, false, false, false }, Unlocked(buttons));
	}

	[Fact]
	public void J6_TimeUnlockingOpensTheLoadedLevels () {
		Button[] buttons = null;
		Load(() => {
			buttons = Buttons(4);
			// The fourth button starts open so that the test can see it locked again.
			buttons[3].interactable = true;
			Add<LevelUnlockingTime>("Unlock").levelbuttons = buttons;
		}, "levelLoaded_2", 1);
		// Loading saves levelLoaded_0 = 1. With levelLoaded_2 saved, only the third button ends up
		// open.
		Assert.Equal(1, PlayerPrefs.GetInt("levelLoaded_0"));
		Assert.Equal(new[] { false, false, true, false }, Unlocked(buttons));
	}

	/// <summary>
	/// Builds a button named "2" that carries a Button, an AudioSource and the level control.
	/// </summary>
	static LevelControl CountedButton (params object[] prefs) {
		LevelControl level = null;
		Load(() => {
			GameObject button = new GameObject("2");
			button.AddComponent<Button>();
			button.AddComponent<AudioSource>();
			level = button.AddComponent<LevelControl>();
		}, prefs);
		return level;
	}

	[Fact]
	public void J7_CountedButtonOpensBelowTheSavedCount () {
		// A saved Level of 3 opens the button. BtnControl(4) saves Levelup = 4, and with sound = 1
		// the button sound plays.
		LevelControl level = CountedButton("Level", 3, "sound", 1);
		Assert.True(level.GetComponent<Button>().interactable);
		level.BtnControl(4);
		Assert.Equal(4, PlayerPrefs.GetInt("Levelup"));
		level.playSound();
		Assert.True(level.audio.isPlaying);
	}

	[Fact]
	public void J7_NothingSavedLocksTheButton () {
		// With nothing saved the button stays locked and makes no sound.
		LevelControl level = CountedButton();
		Assert.False(level.GetComponent<Button>().interactable);
		level.playSound();
		Assert.False(level.audio.isPlaying);
	}

	[Fact]
	public void J8_PreloadWaitsForPlay () {
		LoadingSceneScript loading = null;
		Load(() => loading = Add<LoadingSceneScript>("Loading"));
		Assert.False(loading.button.activeSelf);
		// After 0.44 seconds the bar is part way, between 0.1 and 0.8. By 1.44 seconds it is full,
		// the button shows and the text reads "Play..".
		Engine.Run(0.44f);
		Assert.InRange(loading.missionLoadingProgressBar.value, 0.1f, 0.8f);
		Engine.Run(1f);
		Assert.Equal(1, loading.missionLoadingProgressBar.value);
		Assert.True(loading.button.activeSelf);
		Assert.Equal("Play..", loading.loading_text.text);
		// Only the "play" argument loads the OffRoad scene. "Play.." loads nothing even a second
		// later.
		loading.ButtonPress("Play..");
		Engine.Run(1f);
		Assert.False(Logged("Loaded scene"));
		loading.ButtonPress("play");
		Engine.Frame();
		Assert.True(Logged("Loaded scene OffRoad"));
	}

	[Fact]
	public void J9_ModeLoadingScreenLoadsTheModesScene () {
		LoadingScreen loading = null;
		Load(() => loading = Add<LoadingScreen>("Loading"), "StuntsMode", 1);
		Assert.False(loading.PlayButton.interactable);
		// Loading starts only when myCalling_function is called and is not done after 0.3 seconds.
		// By 0.8 seconds the bar is full, Play is enabled and the stunt mode's OffRoad scene is
		// loaded.
		loading.myCalling_function();
		Engine.Run(0.3f);
		Assert.False(Logged("Loaded scene"));
		Engine.Run(0.5f);
		Assert.Equal(1, loading.missionLoadingProgressBar.value);
		Assert.True(loading.PlayButton.interactable);
		Assert.Equal("Play..", loading.loading_text.text);
		Assert.True(Logged("Loaded scene OffRoad"));

		// With TimeMode saved, the same screen loads Checkpoint instead.
		Load(() => loading = Add<LoadingScreen>("Loading"), "TimeMode", 1);
		loading.myCalling_function();
		Engine.Run(1f);
		Assert.True(Logged("Loaded scene Checkpoint"));
	}

	[Fact]
	public void J10_AutoLoadingStartsAtOnceUnpaused () {
		ProgressLoading loading = null;
		// Builds by hand so that time is paused before the screen starts. The screen must restore
		// timeScale 1 and load Checkpoint on its own within 0.1 seconds, logging the time-mode
		// line exactly once.
		Engine.Reset();
		Time.timeScale = 0;
		PlayerPrefs.SetInt("TimeMode", 1);
		Engine.Build(() => loading = Add<ProgressLoading>("Loading"));
		Engine.Run(0.1f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, loading.missionLoadingProgressBar.value);
		Assert.True(Logged("Loaded scene Checkpoint"));
		Assert.Single(Engine.Log, line => line == "Time  mode Scene");
	}

	/// <summary>
	/// Loads the level window with the five and six buttons and the loading panel hidden first, so
	/// that the test sees what loading turns back on. The panel's loading script is wired.
	/// </summary>
	static LevelSlectionWidow LevelWindow (params object[] prefs) {
		LevelSlectionWidow window = null;
		Load(() => {
			window = Add<LevelSlectionWidow>("LevelWindow");
			window.fiveButton.SetActive(false);
			window.sixButton.SetActive(false);
			window.LoadingPanel.SetActive(false);
			Wire(window.LoadingPanel.AddComponent<laodingScript>());
		}, prefs);
		return window;
	}

	[Fact]
	public void J11_LevelWindowUnlocksFromLevelIdAndTheLoadingPanelLoadsTheScene () {
		// LevelId 5 removes Lock5 and shows button five but leaves Lock6 and button six. It saves
		// Level6 = 1 but not Level7.
		LevelSlectionWidow window = LevelWindow("LevelId", 5);
		Assert.False(window.Lock5.activeSelf);
		Assert.True(window.Lock6.activeSelf);
		Assert.True(window.fiveButton.activeSelf);
		Assert.False(window.sixButton.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Level6"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level7"));

		// Clicking level three restores timeScale 1, saves LevelNumber 3 and Scene 2, and opens
		// the loading panel.
		Time.timeScale = 0.1f;
		Click(window.threeButton);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(2, PlayerPrefs.GetInt("Scene"));
		Assert.True(window.LoadingPanel.activeSelf);
		laodingScript loading = window.LoadingPanel.GetComponent<laodingScript>();
		// At 0.35 seconds the second loading image shows instead of the first.
		Engine.Run(0.35f);
		Assert.True(loading.loading2.activeSelf);
		Assert.False(loading.loading1.activeSelf);
		// Scene 3 loads only between about 4.85 and 5.85 seconds after the click.
		Engine.Run(4.5f);
		Assert.False(Logged("Loaded scene"));
		Engine.Run(1f);
		Assert.True(Logged("Loaded scene 3"));

		Click(LevelWindow().homeButton);
		Engine.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void J11_EveryLevelIdKeepsItsFlags () {
		// Each LevelId removes its own lock and saves the next level's flag. For example, LevelId
		// 2 saves Level3, 3 saves Level4 and 14 saves Level15.
		LevelSlectionWidow window = LevelWindow("LevelId", 2);
		Assert.False(window.Lock2.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
		LevelWindow("LevelId", 3);
		Assert.Equal(1, PlayerPrefs.GetInt("Level4"));
		window = LevelWindow("LevelId", 14);
		Assert.False(window.Lock14.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Level15"));
	}

	[Fact]
	public void J11_LoadingPanelWithoutSceneKeepsLooping () {
		// Opened by hand with no level chosen, the panel cycles its images, with loading1 back on
		// by 5.9 seconds, but loads no scene.
		LevelSlectionWidow window = LevelWindow();
		window.LoadingPanel.SetActive(true);
		laodingScript loading = window.LoadingPanel.GetComponent<laodingScript>();
		Engine.Run(1f);
		Assert.False(loading.loading1.activeSelf);
		Engine.Run(4.9f);
		Assert.True(loading.loading1.activeSelf);
		Assert.False(Logged("Loaded scene"));
	}

	[Fact]
	public void J12_NguiMainMenuSwapsTheButtonsAndPlaysMusicByTheSavedKeys () {
		MainUI menu = null;
		Load(() => {
			menu = Add<MainUI>("Menu");
			menu.gameObject.AddComponent<AudioSource>();
		}, "Music", 1, "Sound", 1);
		Assert.True(menu._mainmenueMusic.isPlaying);
		Assert.False(menu.MusicOffButton.activeSelf);
		// Music On saves Music = 0, stops the music and shows the Music Off button.
		Click(menu.MusicOnButton);
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.True(menu.MusicOffButton.activeSelf);
		Assert.False(menu._mainmenueMusic.isPlaying);
		// Music Off is clicked once more before Sound On, and Music is still 0 afterwards. Sound
		// On saves Sound = 0, and both off buttons end up shown.
		Click(menu.MusicOffButton);
		Click(menu.SoundOnButon);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.True(menu.SoundOffButton.activeSelf && menu.MusicOffButton.activeSelf);
		Click(menu.MoreGamesButton);
		Assert.True(Logged("OpenURL https://play.google.com/store/search"));
		// Play goes to scene 1.
		Click(menu.PlayButton);
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}
}
