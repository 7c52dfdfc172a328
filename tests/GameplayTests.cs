/*
 * Drives the race scenes in the scripted engine and checks what players see and what gets saved.
 * Each test builds a scene through Load or Engine.Build with the saved prefs it needs, then clicks
 * buttons, sends trigger messages or advances time. After that it checks panels, Time.timeScale,
 * PlayerPrefs, the engine log and Application.loadedLevel. The static helpers (NguiLevel, RaceHud,
 * StuntLevel, TimeLevel, Barrel, Layouts) hold the scene setup that several tests share. Tests
 * that load a new scene check it only after Engine.Frame, because the load takes effect on the
 * next frame.
 */
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>
/// The race: HUDs, bike, level progress, timers and obstacles (J13-J28).
/// </summary>
public class GameplayTests {

	/// <summary>
	/// Loads a scene holding only the NGUI HUD and returns it. The prefs are passed to Load as
	/// alternating key and value pairs, as the callers show.
	/// </summary>
	static GamplayUI NguiLevel (params object[] prefs) {
		GamplayUI hud = null;
		Load(() => hud = NguiHud(), prefs);
		return hud;
	}

	[Fact]
	public void J13_NguiHudStartsSlowAndItsButtonsRunTheLevel () {
		// Level 2 needs five LevelUP calls, unlike level 1 in the next test. The HUD starts at
		// timeScale 0.1 until Start is clicked, and pausing returns it to 0.1 rather than 0.
		GamplayUI hud = NguiLevel("LevelNumber", 2, "StartUp", 2, "LevelId", 2);
		Assert.Equal(0.1f, Time.timeScale);
		Click(hud.StartButton);
		Assert.Equal(1, Time.timeScale);
		Assert.False(hud.StartButton.activeSelf);
		Assert.True(hud.panellActiveAfrerstart.activeSelf);
		Click(hud.PauseButton);
		Assert.Equal(0.1f, Time.timeScale);
		Assert.True(hud.PausePanel.activeSelf);
		Click(hud.Resume_Pause);
		Assert.Equal(1, Time.timeScale);
		Assert.False(hud.PausePanel.activeSelf);

		// Throttle gives 1 and brake gives -1. Releasing the brake while the throttle is still
		// held gives 0 here, not 1.
		Press(hud.SpeedButon, true);
		Assert.Equal(1, hud.BikeSpeedvalue);
		Press(hud.BrakeButton, true);
		Assert.Equal(-1, hud.BikeSpeedvalue);
		Press(hud.BrakeButton, false);
		Assert.Equal(0, hud.BikeSpeedvalue);
		Press(hud.StuntButton, true);
		Assert.True(hud.Stunt);

		// Four points are not enough at level 2, so the panel stays hidden. The fifth point opens
		// it at once.
		for (int i = 0; i < 4; i++)
			hud.LevelUP();
		Assert.False(hud.LevelUPPanel.activeSelf);
		hud.LevelUP();
		Assert.True(hud.LevelUPPanel.activeSelf);
		// Next Level raises LevelId from 2 to 3 and reloads scene 1. Frame lets the load take
		// effect first.
		Click(hud.NextLeve_But);
		Engine.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("LevelId"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void J13_LevelOneShowsThePanelShortlyAfterItsFourthPoint () {
		// Only LevelNumber is given, yet LevelId already reads 1 after loading.
		GamplayUI hud = NguiLevel("LevelNumber", 1);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelId"));
		for (int i = 0; i < 4; i++)
			hud.LevelUP();
		Assert.False(hud.LevelUPPanel.activeSelf);
		// On level 1 the fourth point opens the panel after a delay, not at once. Three seconds
		// covers that delay, and the radar camera is hidden along with it.
		Engine.Run(3f);
		Assert.True(hud.LevelUPPanel.activeSelf);
		Assert.False(hud.RadarCamera.activeSelf);
	}

	[Fact]
	public void J13_FailPanelButtonsRetryOrGoHome () {
		GamplayUI hud = null;
		// Loads scene 4 through Application.LoadLevel rather than Load, so that Retry can be seen
		// reloading the same scene. Retry is counted by the second "Loaded scene 4" line in the
		// log.
		Engine.Reset();
		Engine.SceneBuilder = scene => hud = NguiHud();
		Application.LoadLevel(4);
		Engine.Run(0.04f);
		hud.LevelFail();
		Assert.True(hud.LevelFailedPanel.activeSelf);
		Click(hud.Retry_levelFail);
		Engine.Run(0.04f);
		Assert.Equal(2, Engine.Log.FindAll(l => l == "Loaded scene 4").Count);
		hud.LevelFail();
		// Home saves GoingHome = 1 before going to scene 0.
		Click(hud.Home_Levelfail);
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("GoingHome"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void J14_NguiThrottleSetsSpeedAndBrakesBySpeed () {
		GamePlayUIcontroller controls = null;
		MotorControl bike = null;
		// Builds a bike together with a bare controller, without a HUD, so that braking can be
		// checked against bike.speed.
		Load(() => {
			bike = Bike();
			controls = Add<GamePlayUIcontroller>("Controls");
		});
		Press(controls.SpeedButon, true);
		Assert.Equal(1, controls.BikeSpeedvalue);
		Assert.True(controls.Race);
		Press(controls.SpeedButon, false);
		Assert.Equal(0, controls.BikeSpeedvalue);
		Assert.False(controls.Race);
		// At rest the brake means reverse (-1). At speed 5 it sets BrakeValue and holds the speed
		// value at 0. Releasing the throttle while still braking then gives -1.
		Press(controls.BrakeButton, true);
		Assert.Equal(-1, controls.BikeSpeedvalue);
		Press(controls.BrakeButton, false);
		bike.speed = 5;
		Press(controls.BrakeButton, true);
		Assert.True(controls.BrakeValue);
		Assert.Equal(0, controls.BikeSpeedvalue);
		Press(controls.SpeedButon, false);
		Assert.Equal(-1, controls.BikeSpeedvalue);
		Press(controls.BrakeButton, false);
		Assert.False(controls.BrakeValue);
		Assert.Equal(0, controls.BikeSpeedvalue);
	}

	[Fact]
	public void J15_CountdownShowsSecondsLeftAndFailsTheLevelAtZero () {
		GamplayUI hud = null;
		timer clock = null;
		Load(() => {
			hud = NguiHud();
			clock = Add<timer>("Timer");
		}, "LevelNumber", 3);
		Assert.Equal("", clock.counterLabel.text);
		Click(hud.StartButton);
		Engine.Run(10f);
		// The label shows 150 minus the whole seconds since load. After about 10 seconds that is
		// "140".
		Assert.Equal("" + (150 - (int)Time.timeSinceLevelLoad), clock.counterLabel.text);
		// A further 141 seconds passes the 150 mark. The level then fails, LevelFailed = 1 is
		// saved and the label is cleared.
		Engine.Run(141f, 0.5f);
		Assert.True(hud.LevelFailedPanel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelFailed"));
		Assert.Equal("", clock.counterLabel.text);
	}

	/// <summary>
	/// Loads a scene holding only the uGUI race HUD and returns it.
	/// </summary>
	static UIManagerScript RaceHud (params object[] prefs) {
		UIManagerScript hud = null;
		Load(() => hud = UGuiHud(), prefs);
		return hud;
	}

	[Fact]
	public void J16_RaceHudStartsTheAdsAndDrivesTheBikesFlags () {
		// Builds by hand so that the paused timeScale and the pick points are set before the HUD
		// starts. Loading the HUD resumes time and resets mypickpoints to 0.
		Engine.Reset();
		Time.timeScale = 0;
		PlayerPrefs.SetInt("mypickpoints", 3);
		UIManagerScript hud = null;
		Engine.Build(() => hud = UGuiHud());
		Engine.Frame();
		Assert.True(Logged("AdMob interstitial YOUR_ADMOB_INTERSTITIAL_ID loaded"));
		Assert.True(Logged("Heyzap started"));
		// With no Button pref saved, the button control toggle starts on and the tilt toggle
		// starts off.
		Assert.True(hud.BtnTogle.isOn);
		Assert.False(hud.TiltTogle.isOn);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("mypickpoints"));

		hud.MyRace(true);
		Assert.Equal(1, hud.BikeSpeedvalue);
		hud.MyRace(false);
		hud.Break_press(true);
		Assert.Equal(-1, hud.BikeSpeedvalue);
		// Releasing a steering button clears its flag and also sets steer back to 0.
		hud.moving_left(true);
		Assert.True(hud.motor_obj.left_flag);
		hud.moving_left(false);
		Assert.False(hud.motor_obj.left_flag);
		Assert.Equal(0, hud.motor_obj.steer);
		hud.moving_Right(true);
		Assert.True(hud.motor_obj.right_flag);
		hud.StuntPress(true);
		Assert.True(hud.Stunt);
		// Choosing tilt saves Button = 1 and flips both toggles. Choosing buttons again saves 0.
		hud.ToggleTiltControl();
		Assert.Equal(1, PlayerPrefs.GetInt("Button"));
		Assert.True(hud.TiltTogle.isOn && !hud.BtnTogle.isOn);
		hud.ToggleBtnControl();
		Assert.Equal(0, PlayerPrefs.GetInt("Button"));
	}

	[Fact]
	public void J16_RaceHudPanelsPauseAndLeave () {
		UIManagerScript hud = RaceHud("tg_sound", 1);
		// Pausing hides the up button, stops time and shows an interstitial. With tg_sound = 1 it
		// also plays the button sound.
		hud.pause_Game();
		Assert.True(hud.pause_panel.activeSelf);
		Assert.False(hud.up_button.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Logged("AdMob interstitial YOUR_ADMOB_INTERSTITIAL_ID shown"));
		Assert.True(Logged("PlayOneShot button_sound"));
		hud.Resume_Game();
		Assert.Equal(1, Time.timeScale);
		Assert.True(hud.up_button.activeSelf);
		// The settings panel pauses time the same way as pause, and closing it resumes.
		hud.SettingBtn();
		Assert.True(hud.SettingsPannel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		hud.SettingBtnclose();
		Assert.False(hud.SettingsPannel.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// Running out of time shows the time-over panel and an interstitial, and stops time.
		// Restart then reloads scene 3.
		hud.TimerGameOver();
		Assert.True(hud.Timeover_panel.activeSelf);
		Assert.True(Logged("Heyzap interstitial shown"));
		Assert.Equal(0, Time.timeScale);
		hud.Restart();
		Engine.Frame();
		Assert.Equal(3, Application.loadedLevel);

		// Each leave button is tested on a fresh race HUD. The time level-up button goes to scene
		// 6, the stunt level-up button to scene 3, and Home to scene 0.
		RaceHud().levelup_ButtonTime();
		Engine.Frame();
		Assert.Equal(6, Application.loadedLevel);
		RaceHud().levelup_Button();
		Engine.Frame();
		Assert.Equal(3, Application.loadedLevel);
		RaceHud().Home_Button();
		Engine.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void J17_BikeSpeedsUpBrakesReversesAndSteers () {
		UIManagerScript hud = RaceHud();
		MotorControl bike = hud.motor_obj;
		// One second of throttle must take the bike past speed 5 and more than 2 units forward
		// along z, with the engine sound on.
		hud.MyRace(true);
		Engine.Run(1f);
		Assert.True(bike.speed > 5);
		Assert.True(bike.transform.position.z > 2);
		Assert.True(bike.audioSource.isPlaying);
		hud.moving_Right(true);
		Engine.Run(0.5f);
		Assert.True(bike.steer > 0 && bike.transform.position.x > 0);
		hud.moving_Right(false);
		// Letting go of the throttle stops the engine sound within one frame.
		hud.MyRace(false);
		Engine.Frame();
		Assert.False(bike.audioSource.isPlaying);
		// Two seconds of brake from a coast takes the speed below zero, so the bike reverses.
		hud.Break_press(true);
		Engine.Run(2f);
		Assert.True(bike.speed < 0);
		hud.Break_press(false);
		hud.MyRace(true);
		Engine.Run(1f);
		// BrakeValue on its own, with the throttle still held, brings the speed to exactly 0 and
		// keeps the engine sound off.
		hud.BrakeValue = true;
		Engine.Run(2f);
		Assert.Equal(0, bike.speed);
		Assert.False(bike.audioSource.isPlaying);
	}

	/// <summary>
	/// Loads both HUDs, the stunt manager, one pick point and a finish trigger. The manager shares
	/// the uGUI HUD's bike, and its level-up panel is hidden first so that the test can see it
	/// appear.
	/// </summary>
	static GameManagerScript StuntLevel (params object[] prefs) {
		GameManagerScript manager = null;
		Load(() => {
			NguiHud();
			UIManagerScript hud = UGuiHud();
			manager = Add<GameManagerScript>("GameManager");
			manager.motor_obj = hud.motor_obj;
			Hide(manager.levelup_panel);
			Add<pickpoint>("PickPoint");
			Add<finishpoint1Script>("Finish");
		}, prefs);
		return manager;
	}

	[Fact]
	public void J18_StuntLevelRunsFromPickUpToTheLevelUpPanel () {
		GameManagerScript manager = StuntLevel("LevelNumber", 1, "tg_sound", 1);
		GameObject pick = GameObject.Find("PickPoint");
		Assert.True(manager.gameplaySound.isPlaying);
		// A bike entering the pick point counts it in mypickpoints and on the NGUI HUD's
		// Pickpointnumber. It also plays the camera and switches the pick point off.
		pick.SendMessage("OnTriggerEnter", BikeCollider());
		Assert.Equal(1, PlayerPrefs.GetInt("mypickpoints"));
		Assert.True(Logged("Play Camera"));
		Assert.Equal(1, GameObject.FindGameObjectWithTag("UIController").GetComponent<GamplayUI>().Pickpointnumber);
		Assert.False(pick.activeSelf);
		manager.motor_obj.audioSource.Play();
		// The engine sound is started first so that the finish trigger can be seen stopping it.
		GameObject.Find("Finish").SendMessage("OnTriggerEnter", BikeCollider());
		Engine.Frame();
		Assert.True(manager.levelup_flag);
		Assert.False(manager.up_button.activeSelf);
		Assert.False(manager.time_text.enabled);
		Assert.False(manager.motor_obj.audioSource.isPlaying);
		Assert.True(Object.FindObjectOfType<UIManagerScript>().BrakeValue);
		// Finishing level 1 moves LevelNumber, mycount and max_level on to 2. The panel appears
		// only about three seconds later.
		Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(2, PlayerPrefs.GetInt("mycount"));
		Assert.Equal(2, PlayerPrefs.GetInt("max_level"));
		Assert.False(manager.levelup_panel.activeSelf);
		Engine.Run(3.1f);
		Assert.True(manager.levelup_panel.activeSelf);
	}

	[Fact]
	public void J18_OtherCollidersAndTooFewPickUpsDoNothing () {
		GameManagerScript manager = StuntLevel("LevelNumber", 2, "tg_sound", 0);
		Assert.False(manager.gameplaySound.isPlaying);
		// A collider that is not the bike leaves the pick point active and uncounted.
		Collider rock = new GameObject("Rock").AddComponent<Collider>();
		GameObject.Find("PickPoint").SendMessage("OnTriggerEnter", rock);
		Assert.Equal(0, PlayerPrefs.GetInt("mypickpoints"));
		Assert.True(GameObject.Find("PickPoint").activeSelf);
		GameObject.Find("PickPoint").SendMessage("OnTriggerEnter", BikeCollider());
		GameObject.Find("Finish").SendMessage("OnTriggerEnter", BikeCollider());
		// Level 2 with only one pick point does not advance even after 4 seconds at the finish.
		Engine.Run(4f);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
		Assert.False(manager.levelup_panel.activeSelf);
	}

	[Fact]
	public void J18_MycountFollowsPastLevelTwelve () {
		GameManagerScript manager = StuntLevel("LevelNumber", 12, "mypickpoints", 2);
		// Set again after loading because the race HUD resets mypickpoints to 0 when it starts.
		// Raising levelup_flag by hand then moves mycount from 12 to 13.
		PlayerPrefs.SetInt("mypickpoints", 2);
		manager.levelup_flag = true;
		Engine.Frame();
		Assert.Equal(13, PlayerPrefs.GetInt("mycount"));
	}

	/// <summary>
	/// Loads the race HUD, the time-mode manager sharing its bike, and a finish trigger. StartCount
	/// 3 gives a three-second count-in.
	/// </summary>
	static GameManagerTimeMode TimeLevel (params object[] prefs) {
		GameManagerTimeMode manager = null;
		Load(() => {
			UIManagerScript hud = UGuiHud();
			manager = Add<GameManagerTimeMode>("GameManager");
			manager.motor_obj = hud.motor_obj;
			manager.StartCount = 3;
			Add<finishpoint1Script>("Finish");
		}, prefs);
		return manager;
	}

	[Fact]
	public void J19_TimeLevelCountsInThenRunsOutOfTime () {
		// Loading level 2 raises max_levelTime from 1 to 2. The up button stays hidden until the
		// count-in ends.
		GameManagerTimeMode manager = TimeLevel("LevelNumber", 2, "max_levelTime", 1);
		UIManagerScript hud = Object.FindObjectOfType<UIManagerScript>();
		Assert.True(Logged("Heyzap started YOUR_HEYZAP_PUBLISHER_ID"));
		Assert.True(manager.GamePlaysound.isPlaying);
		Assert.Equal(2, PlayerPrefs.GetInt("max_levelTime"));
		Assert.False(hud.up_button.activeSelf);
		Engine.Run(0.5f);
		// The count-in shows "3" at 0.5 seconds and "Go!" at 2.7 seconds. At 4.2 seconds controls
		// are back and the clock reads "00:29".
		Assert.Equal("3", manager.StartCountTxt.text);
		Engine.Run(2.2f);
		Assert.Equal("Go!", manager.StartCountTxt.text);
		Engine.Run(1.5f);
		Assert.True(hud.up_button.activeSelf);
		Assert.Equal("00:29", manager.time_text.text);
		// Twenty more seconds take the clock from "00:29" to "00:09", with the timer sound ticking
		// at least twice. Ten seconds after that the time-over panel opens.
		Engine.Run(20f);
		Assert.Equal("00:09", manager.time_text.text);
		int ticks = Engine.Log.FindAll(l => l == "Play TimerSound").Count;
		Assert.True(ticks >= 2);
		Assert.False(hud.Timeover_panel.activeSelf);
		Engine.Run(10f);
		Assert.True(hud.Timeover_panel.activeSelf);
		Assert.True(Logged("Heyzap interstitial shown"));
		Assert.False(hud.up_button.activeSelf);
		Assert.True(hud.BrakeValue);
	}

	[Fact]
	public void J19_ReachingTheFinishUnlocksTheNextLevel () {
		GameManagerTimeMode manager = TimeLevel("LevelNumber", 4);
		Engine.Run(5f);
		// Reaching the finish on level 4 saves levelLoaded_5 = 1. It also opens the race HUD's
		// level-up panel within about a second.
		GameObject.Find("Finish").SendMessage("OnTriggerEnter", BikeCollider());
		Engine.Run(1.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("levelLoaded_5"));
		Assert.True(Object.FindObjectOfType<UIManagerScript>().levelup_panel.activeSelf);
	}

	[Fact]
	public void J19_AnOpenPanelHoldsTheGameOverBack () {
		TimeLevel("LevelNumber", 0);
		// Any object named Pause_panel existing in the scene is enough to keep the time-over panel
		// and its ad from showing, even after 30 seconds.
		new GameObject("Pause_panel");
		Engine.Run(30f);
		Assert.False(Object.FindObjectOfType<UIManagerScript>().Timeover_panel.activeSelf);
		Assert.False(Logged("Heyzap interstitial shown"));
	}

	[Fact]
	public void J20_TimedLevelClockEndsTheRace () {
		MyTimerScript clock = null;
		UIManagerScript hud = null;
		Load(() => {
			hud = UGuiHud();
			clock = Add<MyTimerScript>("Clock");
			clock.motor_obj = hud.motor_obj;
		}, "LevelNumber", 3);
		// Level 3's clock starts at "01:08:" followed by a further field. After 70 seconds it
		// reads "Time's UP", stops the engine sound and opens the time-over panel at timeScale 0.
		Assert.StartsWith("01:08:", clock.myTime.text);
		hud.motor_obj.audioSource.Play();
		Engine.Run(70f, 0.5f);
		Assert.Equal("Time's UP", clock.myTime.text);
		Assert.False(hud.motor_obj.audioSource.isPlaying);
		Assert.True(hud.Timeover_panel.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	/// <summary>
	/// Loads a bike and a barrel with the sound, renderer and material that the explosion uses. The
	/// explosion point is set to (1, 2, 3) so that the spawned effect's position can be checked.
	/// </summary>
	static metalBarrelmove Barrel () {
		metalBarrelmove barrel = null;
		Load(() => {
			Bike();
			barrel = Add<metalBarrelmove>("Barrel");
			barrel.gameObject.AddComponent<AudioSource>();
			barrel.gameObject.AddComponent<MeshRenderer>();
			barrel.destroyedMaterial = new Material { name = "Burnt" };
			barrel._Explodpos.position = new Vector3(1, 2, 3);
		});
		return barrel;
	}

	[Fact]
	public void J21_BarrelKillsTheBikeAndExplodes () {
		metalBarrelmove barrel = Barrel();
		// The bike hitting the barrel fails the level through the barrel's bike script and swaps
		// in the burnt material. It spawns the explosion at (1, 2, 3) and plays the explosion
		// sound.
		barrel.SendMessage("OnTriggerEnter", BikeCollider());
		Assert.True(barrel._BikeScript._levelfail);
		Assert.Equal("Burnt", barrel.GetComponent<MeshRenderer>().material.name);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Explositionprefabe(Clone)").transform.position);
		Assert.True(barrel._ExplosiionSound.isPlaying);
	}

	[Fact]
	public void J21_PausedBarrelStaysSilent () {
		metalBarrelmove barrel = Barrel();
		// With time stopped, the same hit plays no explosion sound.
		Time.timeScale = 0;
		barrel.SendMessage("OnTriggerEnter", BikeCollider());
		Assert.False(barrel._ExplosiionSound.isPlaying);
	}

	[Fact]
	public void J22_DeathShowsTheHudsFailureOnce () {
		GamplayUI hud = NguiLevel();
		Click(hud.StartButton);
		// Sends the death message to the bike tagged "car". The NGUI HUD shows the fail panel at
		// timeScale 0.1 and clears _levelfail again.
		GameObject.FindGameObjectWithTag("car").SendMessage("PlayerDead");
		Engine.Frame();
		Assert.True(hud.LevelFailedPanel.activeSelf);
		Assert.Equal(0.1f, Time.timeScale);
		Assert.False(hud._playerDeath._levelfail);
		// Because _levelfail was cleared, hiding the panel keeps it hidden on the next frame.
		hud.LevelFailedPanel.SetActive(false);
		Engine.Frame();
		Assert.False(hud.LevelFailedPanel.activeSelf);

		// The uGUI race HUD answers the same death message with its game-over panel.
		UIManagerScript race = RaceHud();
		GameObject.FindGameObjectWithTag("car").SendMessage("PlayerDead");
		Engine.Frame();
		Assert.True(race.gameover_panel.activeSelf);
	}

	[Fact]
	public void J22_StuntPitchesTheBikeUpWhileHeld () {
		GamplayUI hud = NguiLevel();
		Transform bike = GameObject.FindGameObjectWithTag("car").transform;
		// Holding the stunt button tilts the bike away from its start rotation. Letting go returns
		// it to exactly Quaternion.identity.
		Press(hud.StuntButton, true);
		Engine.Frame();
		Assert.NotEqual(Quaternion.identity, bike.rotation);
		Press(hud.StuntButton, false);
		Engine.Frame();
		Assert.Equal(Quaternion.identity, bike.rotation);
	}

	[Fact]
	public void J23_ChangeCameraMovesToTheNextViewOfTheBike () {
		GamplayUI hud = NguiLevel();
		MotorCamera view = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MotorCamera>();
		Transform bike = GameObject.FindGameObjectWithTag("car").transform;
		// Moves the bike away from the origin so that the camera's new position must come from the
		// bike's position.
		bike.position = new Vector3(5, 0, 40);
		Click(hud.ChangeCamera);
		Engine.Frame();
		Assert.Equal(1, view.currentView);
		// After one switch the camera uses view 1 and sits at the bike's position plus that view's
		// offset, with no error logged.
		Assert.Equal(bike.position + view.views[1], view.transform.position);
		Assert.False(Logged("Error"));
	}

	/// <summary>
	/// Builds a layout with 11 inactive levels and 11 start points. Start i is placed at (i, 0,
	/// 10i) and copied into places so that the test knows where the bike should go.
	/// </summary>
	static GameObject[] Layouts (Vector3[] places) {
		GameObject[] levels = new GameObject[11];
		LevalManagerTime layout = Add<LevalManagerTime>("Layout");
		layout.Levels = levels;
		layout.BikePosition = new Transform[11];
		for (int i = 0; i < 11; i++) {
			levels[i] = new GameObject("Level" + i);
			levels[i].SetActive(false);
			layout.BikePosition[i] = new GameObject("Start" + i).transform;
			layout.BikePosition[i].position = places[i] = new Vector3(i, 0, 10 * i);
		}
		return levels;
	}

	[Fact]
	public void J24_LevelLayoutActivatesTheLevelAndPlacesTheBike () {
		GameObject[] levels = null;
		Vector3[] places = new Vector3[11];
		Load(() => levels = Layouts(places), "LevelNumber", 7);
		// LevelNumber 7 switches on only level 7 and moves the bike to (7, 0, 70).
		Assert.True(levels[7].activeSelf);
		Assert.Single(levels, l => l.activeSelf);
		Assert.Equal(places[7], GameObject.Find("Bike").transform.position);

		// LevelNumber 11 lies past the last index, 10. No level is switched on and the bike stays
		// at the origin.
		Load(() => levels = Layouts(places), "LevelNumber", 11);
		Assert.DoesNotContain(levels, l => l.activeSelf);
		Assert.Equal(Vector3.zero, GameObject.Find("Bike").transform.position);
	}

	[Fact]
	public void J25_StartTriggerResetsTheLevel () {
		Load(() => Add<StartingPosition1Script>("Start"), "LevelNumber", 9);
		// Any collider at the start trigger resets LevelNumber from 9 to 1.
		GameObject.Find("Start").SendMessage("OnTriggerEnter", new GameObject("Anything").AddComponent<Collider>());
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNumber"));
	}

	[Fact]
	public void J26_GameplayMusicPlaysWhileMusicIsOnAndTheGameRuns () {
		AudioSource music = null;
		Load(() => {
			music = new GameObject("Music").AddComponent<AudioSource>();
			music.gameObject.AddComponent<gameplayMusic>();
		}, "Music", 1);
		Assert.True(music.isPlaying);
		// A timeScale of 0.1, as on a paused NGUI HUD, is enough to stop the music. Music = 0 also
		// keeps it stopped at normal speed.
		Time.timeScale = 0.1f;
		Engine.Frame();
		Assert.False(music.isPlaying);
		Time.timeScale = 1;
		PlayerPrefs.SetInt("Music", 0);
		Engine.Frame();
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void J27_PanelPopsInFromZero () {
		GameObject panel = null;
		Load(() => {
			panel = new GameObject("SettingPannel");
			panel.AddComponent<RectTransform>();
			panel.AddComponent<SettingScaller>();
			panel.SetActive(false);
		});
		// The panel is switched on after loading so that its scaling starts from zero. After one
		// frame the scale is 0.03 and after two frames 0.0591, checked to five decimal places.
		panel.SetActive(true);
		RectTransform scale = panel.GetComponent<RectTransform>();
		Assert.Equal(Vector3.zero, scale.localScale);
		Engine.Frame();
		Assert.Equal(0.03f, scale.localScale.x, 5);
		Engine.Frame();
		Assert.Equal(0.0591f, scale.localScale.y, 5);
	}

	[Fact]
	public void J28_CollisionLogNamesTheOtherObject () {
		Load(() => Add<OnCollisionEnter>("Rock"));
		// The handler is called directly with a Wall collider. Its name must be the last line
		// written to the log.
		GameObject.Find("Rock").GetComponent<OnCollisionEnter>().CollisionEnter(new GameObject("Wall").AddComponent<Collider>());
		Assert.Equal("Wall", Engine.Log[Engine.Log.Count - 1]);
	}
}
