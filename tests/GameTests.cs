/*
 * Drives the game scripts with xUnit by calling their engine callbacks by hand and checking the
 * scene, PlayerPrefs, Time and the printed GUI. The constructor empties the scene, pending
 * invokes, saved preferences and touches before each test, because xUnit makes a new instance per
 * test while these live in statics. Frame runs one OnGUI with one tap and returns what it printed;
 * Menu starts a fresh menu and plays taps through Frame; Ball starts a menu, loads level 1 and
 * runs a ball through one FixedUpdate into a collision; Swipe drags one touch across the menu.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	public GameTests()
	{
		Application.LoadLevel(0);
		PlayerPrefs.DeleteAll();
		iPhoneInput.touches = new iPhoneTouch[0];
	}

	static T Add<T>(string name, string tag = null) where T : Component, new() => new GameObject(name) { tag = tag }.AddComponent<T>();

	static string Frame(Action onGui, string tap = null)
	{
		var printed = new StringWriter();
		// Output goes to a new writer on every call, so the returned text is only what this frame
		// printed.
		Console.SetOut(printed);
		GUI.tap = tap;
		onGui();
		return printed.ToString();
	}

	static ballScript Ball(string hit, float seconds)
	{
		Menu();
		Application.LoadLevel(ballScript.curLevel = 1);
		var ball = Add<ballScript>("ball", "ball");
		ball.gameObject.AddComponent<Rigidbody>();
		ball.gameObject.AddComponent<Collider>();
		ball.Awake();
		ball.Start();
		// Set directly rather than through Time.Step; the finish test shows it becomes the level
		// time, Ball("finish", 25) saving 25 as playerTime1.
		Time.deltaTime = seconds;
		ball.FixedUpdate();
		ball.OnCollisionEnter(new Collision { gameObject = new GameObject(hit) { tag = hit } });
		return ball;
	}

	[Fact]
	public void TriggersOpenAndCloseTheDoorsForTheBallOnly()
	{
		var door = new GameObject("door");
		var electric = new GameObject("electric");
		var laser = new GameObject("laser");
		var ball = Add<Collider>("ball", "ball");
		var goal = Add<BallGoalTrigger>("goal");
		var lastGoal = Add<BallGoalTrigger>("goal2");
		var trigger = Add<ElectricTrigger>("trigger");
		var opener = Add<doorSwitch>("switch");
		var closer = Add<laserDoorClose>("close");
		opener.laserObject = closer.laserObject = laser;
		goal.Start();
		lastGoal.Start();
		trigger.Start();
		opener.Start();
		closer.Start();
		goal.OnTriggerEnter(ball);
		goal.OnTriggerEnter(ball);
		// An object tagged ball under another name; electric is still expected active after it.
		trigger.OnTriggerEnter(Add<Collider>("ball2", "ball"));
		Assert.True(door.active && electric.active);
		lastGoal.OnTriggerEnter(ball);
		trigger.OnTriggerEnter(ball);
		Assert.False(door.active || electric.active);
		closer.OnTriggerEnter(ball);
		Assert.True(door.active && laser.active);
		opener.OnTriggerEnter(ball);
		Assert.False(door.active || laser.active);
		var doorTrigger = Add<DoorOpenTrigger>("doorTrigger");
		doorTrigger.doorToOpen = new GameObject("gate");
		doorTrigger.OnTriggerEnter(ball);
		Assert.False(doorTrigger.doorToOpen.active);
	}

	[Fact]
	public void FanAndTiltPushTheBoxAndTheArtTurnsScrollsAndAnimates()
	{
		var box = new GameObject("box");
		var body = box.AddComponent<Rigidbody>();
		box.transform.position = new Vector3(0, 0, -2);
		Add<fanTrigger>("fan").OnTriggerStay(box.AddComponent<Collider>());
		// AddForce adds force times fixedDeltaTime 0.02, so -0.4 is a push of -20 along z.
		Assert.Equal(-0.4f, body.velocity.z, 4);
		var tilted = box.AddComponent<rigidBox>();
		tilted.Start();
		iPhoneInput.acceleration = new Vector3(1, 0, 0);
		tilted.FixedUpdate();
		// Likewise 0.2 is a force of 10 along x from a tilt of 1.
		Assert.Equal(0.2f, body.velocity.x, 4);
		var art = box.AddComponent<Renderer>();
		bizliAnim.bizliTex = new[] { new Texture(), new Texture() };
		Time.time = 6;
		Time.deltaTime = 0.5f;
		box.AddComponent<rotateObject>().Update();
		box.AddComponent<scrollTexture>().Update();
		box.AddComponent<bizliAnim>().Update();
		Assert.Equal(45, box.transform.eulerAngles.y);
		Assert.Equal(0.6f, art.material.mainTextureOffset.x, 4);
		Assert.Same(bizliAnim.bizliTex[1], art.material.mainTexture);
	}

	[Fact]
	public void TiltPushesTheBallLessTheCalibrationUntilPaused()
	{
		PlayerPrefs.SetFloat("calibrateX", 0.2f);
		iPhoneInput.acceleration = new Vector3(0.7f, 0, 0);
		var ball = Ball("wall", 0.02f);
		Time.Step(3);
		iPhoneInput.touches = new iPhoneTouch[1];
		Frame(ball.OnGUI, "Pause");
		ball.FixedUpdate();
		// 0.1 is the push from the FixedUpdate inside Ball, so the one after Pause is expected to
		// add nothing.
		Assert.Equal(0.1f, ball.GetComponent<Rigidbody>().velocity.x, 4);
		Frame(ball.OnGUI, "Resume");
		Assert.Equal(1, Time.timeScale);
		ball.OnApplicationPause(false);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void FallRespawnsAtTheCheckpointElseReloadsTheLevel()
	{
		var ball = Ball("wall", 0);
		var passed = Add<checkpoint>("checkpoint1");
		passed.transform.position = new Vector3(5, 0, 0);
		passed.OnTriggerEnter(ball.GetComponent<Collider>());
		ball.OnCollisionEnter(new Collision { gameObject = new GameObject("hole") { tag = "hole" } });
		Assert.Equal(5, ball.transform.position.x);
		Assert.Equal(1, PlayerPrefs.GetInt("holeFallVal"));
		// Ball adds a new active ball after loading level 1, so Find returning null means the
		// water hit removed or hid it, as a level reload, which empties the scene, would.
		Ball("water", 0);
		Assert.Null(GameObject.Find("ball"));
	}

	[Fact]
	public void LevelCompleteKeepsTheBestTimeGivesGoldAchievementUnlocksAndGoesNext()
	{
		Ball("finish", 25);
		Ball("finish", 30);
		Assert.Equal(25, PlayerPrefs.GetFloat("playerTime1"));
		Assert.Equal(0, PlayerPrefs.GetInt("achievemntArr0"));
		var ball = Ball("finish", 5);
		Assert.Equal(5, PlayerPrefs.GetFloat("playerTime1"));
		Assert.Equal(1, PlayerPrefs.GetInt("achievemntArr0"));
		Assert.Equal(2, PlayerPrefs.GetInt("unlockedLevelCount"));
		// 60 is the sum of the three runs, 25 + 30 + 5.
		Assert.Equal(60, PlayerPrefs.GetInt("totalTimePlayed"));
		Frame(ball.OnGUI, "Next");
		Assert.Equal(2, Application.loadedLevel);
	}

	static mainMenu menu;

	// The menu started, then a frame for each tap: what the last one printed.
	static string Menu(params string[] taps)
	{
		menu = Add<mainMenu>("menu");
		menu.Start();
		string printed = null;
		foreach (string tap in taps)
			printed = Frame(menu.OnGUI, tap);
		return printed;
	}

	[Fact]
	public void LaunchReadsTheSavesCountsTheStartOnceAndAsksForARatingOnTheFifth()
	{
		// A static that outlives the scene; cleared so the first Menu counts a start, while the
		// second does not, leaving the count at 5 after two menus.
		mainMenu.appStartCounted = false;
		PlayerPrefs.SetInt("appStartedCount", 4);
		PlayerPrefs.SetInt("holeFallVal", 3);
		Menu();
		Assert.Contains("[Rate]", Menu("Later"));
		Assert.Equal(5, PlayerPrefs.GetInt("appStartedCount"));
		Assert.Contains("Hole falls: 3", Menu("Stats", null));
	}

	[Fact]
	public void PlayGoesThroughLevelSelectAndInfoToTheLevelButNotToALockedOne()
	{
		Menu("Play", "2", "Play", null);
		Assert.Equal(0, Application.loadedLevel);
		Menu("Play", "1", "Play", null);
		Assert.Equal(1, Application.loadedLevel);
	}

	static string Swipe(float toX)
	{
		iPhoneInput.touches = new[] { new iPhoneTouch { position = new Vector2(240, 0) } };
		Frame(menu.OnGUI);
		// The touch starts at 240, the middle of the 480-wide screen, and ends at toX; the text of
		// the third frame is returned.
		iPhoneInput.touches[0] = new iPhoneTouch { position = new Vector2(toX, 0), phase = iPhoneTouchPhase.Ended };
		Frame(menu.OnGUI);
		return Frame(menu.OnGUI);
	}

	[Fact]
	public void PagesTurnByArrowAndSwipeWithinThePages()
	{
		Menu("Play", ">");
		Assert.DoesNotContain("[>]", Swipe(0));
		Assert.Contains("[7]", Swipe(0));
		Assert.Contains("[4]", Swipe(480));
	}

	[Fact]
	public void SettingsAreSaved()
	{
		// HorizontalSlider takes this value once and clears it, so only the first slider drawn
		// moves.
		GUI.slideTo = 1.5f;
		iPhoneInput.acceleration = new Vector3(0.3f, 0, 0);
		Menu("Settings", "METAL", "Sound", "Set");
		Assert.Equal(1, PlayerPrefs.GetInt("ballType"));
		Assert.Equal(1.5f, PlayerPrefs.GetFloat("sensitivity"));
		Assert.Equal(0, PlayerPrefs.GetInt("soundFxEnabled"));
		// Expected to hold the x tilt present while the menu ran.
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("calibrateX"));
	}
}
