// Plays the engine's part around the real scripts.
using System;
using UnityEngine;

var menu = new GameObject("menu").AddComponent<mainMenu>();
menu.Start();
// Each value is the tap for one OnGUI frame: GUI.Button returns true only for the button whose
// text matches it and then clears it, so null gives a frame with no press.
foreach (string tap in new[] { "Play", "1", "Play", null })
	{
	GUI.tap = tap;
	menu.OnGUI();
	}

var ball = new GameObject("ball") { tag = "ball" };
var body = ball.AddComponent<Rigidbody>();
var contact = ball.AddComponent<Collider>();
var player = ball.AddComponent<ballScript>();
var passed = new GameObject("checkpoint1").AddComponent<checkpoint>();
var door = new GameObject("door");
var opener = new GameObject("switch").AddComponent<doorSwitch>();
var closer = new GameObject("laserDoor").AddComponent<laserDoorClose>();
// The switch and the laser door share one laser object.
opener.laserObject = closer.laserObject = new GameObject("laser");
player.Awake();
player.Start();
opener.Start();
closer.Start();

iPhoneInput.acceleration = new Vector3(0.3f, 0.2f, 0);
// Nothing in this Rigidbody moves the transform, so each step moves the ball by velocity times the
// fixed step after FixedUpdate; 50 steps of 0.02 s cover one second.
void Play(int steps, string then)
	{
	for (int step = 0; step < steps; step++)
		{
		// Time.Step also runs any Invoke calls that have come due.
		Time.Step(Time.fixedDeltaTime);
		player.FixedUpdate();
		ball.transform.position += body.velocity * Time.fixedDeltaTime;
		}
	Console.WriteLine($"-- velocity x {body.velocity.x:0.00}, position x {ball.transform.position.x:0.00}, door open {!door.active}; {then}");
	}
Play(50, "the checkpoint");
passed.transform.position = ball.transform.position;
passed.OnTriggerEnter(contact);
Play(50, "a hole");
player.OnCollisionEnter(new Collision { gameObject = new GameObject("hole") { tag = "hole" } });
Play(1, "the door switch");
opener.OnTriggerEnter(contact);
Play(100, "the finish");
player.OnCollisionEnter(new Collision { gameObject = new GameObject("finish") { tag = "finish" } });
Console.WriteLine($"-- best time {PlayerPrefs.GetFloat("playerTime1"):0.00} s, unlocked levels {mainMenu.unlockedLevelCount}");
GUI.tap = "Next";
player.OnGUI();
