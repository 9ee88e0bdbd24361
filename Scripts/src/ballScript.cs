/*
 * Controls the player's ball in a level scene. Each physics step turns calibrated device tilt into
 * force, advances the run timer and raycasts ahead so fast moves cannot pass through walls.
 * Collisions decide what happens next: the finish tag ends the run and saves best time, unlock
 * count, totals and achievements to PlayerPrefs and the shared mainMenu statics. Hole and water
 * tags play a sound, bump a counter and return the ball to the last checkpoint or reload the
 * scene. OnGUI draws a timed pause button during play, then the pause, settings or level-complete
 * panels.
 */
using UnityEngine;

[System.Serializable]
public class ballScript : MonoBehaviour
	{
	public LayerMask layerMask;
	private float force;
	private GameObject levelObj;
	private float timePlayed;
	
	private GameObject innerMesh;
	private GameObject ballPlaneObj;
	private GameObject ballShadowObj;
	private GameObject ballTrailObj;
	
	/// <summary>
	/// Selected skin, set by mainMenu.changeBallSelection before the level loads; METAL and CHROME
	/// also pick the steel impact sound.
	/// </summary>
	public static BALL_TYPE ballType;
	public static Texture ballTexture1;
	public static Texture ballTexture2;

	private Transform thisTransform;

	private float skinWidth; //Probably doesn't need to be changed 
	private float minimumExtent; 
	private float partialExtent; 
	private float sqrMinimumExtent; 

	private Rigidbody myRigidbody;

	private bool disableCol;
	
	private bool showPauseButton;
	private bool gamePaused;
	private bool showSettings;
	private bool pauseMenuGoing;
	private bool levelComplete;
	private bool loadingLevel;
	
	private float blackTopPos;
	private float blackTopNextPos;
	private float blackTopPosOut;
	private float blackBottomPos;
	private float blackBottomNextPos;
	private float blackBottomPosOut;

	//Social network icons and textures
	private Texture2D openFeintIcon;
	private Texture2D fb_twitter_icon;
	private bool postedToFacebook;
	private bool showFacebookLoading;
	private int facebookLoadingAngle;
	public static Texture2D facebookLoadingTex;
	
	//Level complete time
	public static Texture2D levelCompleteTimeTexts;
	
	//Styles
	private GUIStyle nextLevelBtn; 
	private GUIStyle prevLevelBtn; 
	private GUIStyle pauseBtnStyle; 
	private float nextPrevBtnPos;
	private float nextPrevBtnNextPos;
	private float nextPrevBtnPosOut;
	private float pauseMenuBtnPos;
	private float pauseMenuBtnNextPos;
	private float pauseMenuBtnPosOut;
	
	private string pauseTitle;
	
	//According to the PlayerPrefs
	public static int curLevel; 
	public static int[] levelArray;
	public static AudioClip levelCompleteSound;
	public static AudioClip waterSplashSound;
	public static AudioClip ballWallColSound;
	public static AudioClip steelBallColSound;
	public static AudioClip ballSmallBigSound;
	public static AudioClip[] holeSound;
	
	/// <summary>
	/// Fills static clips and textures, including those of doorSwitch, laserDoorClose and
	/// bizliAnim, so those components depend on this having run before they play sounds or animate.
	/// </summary>
	public void Awake()
		{
		Texture2D texture(string path) => (Texture2D)Resources.Load(path, typeof(Texture2D));
		AudioClip clip(string path) => (AudioClip)Resources.Load(path, typeof(AudioClip));
		ballTexture1 = texture("ballTexture1");
		ballTexture2 = texture("ballTexture2");
		holeSound = new AudioClip[] { clip("holeSound1"), clip("holeSound2") };
		levelCompleteSound = clip("levelCompleteSound");
		waterSplashSound = clip("waterSplashSound");
		ballWallColSound = clip("ballWallColSound");
		steelBallColSound = clip("steelBallColSound");
		doorSwitch.doorOpenSound = clip("doorOpenSound");
		laserDoorClose.doorCloseSound = clip("doorCloseSound");
		bizliAnim.bizliTex = new Texture[] { texture("bizli1"), texture("bizli2") };
		facebookLoadingTex = texture("facebookLoadingTex");
		}
	
	/// <summary>
	/// Derives the anti-tunnelling thresholds from the collider's smallest half-extent: a 1-unit
	/// sphere has extents 0.5, giving minimumExtent 0.5, partialExtent 0.45 and sqrMinimumExtent
	/// 0.25.
	/// </summary>
	public void setupRaycastCol()
		{
		skinWidth = 0.1f;
		Vector3 extents = GetComponent<Collider>().bounds.extents;
		minimumExtent = Mathf.Min(Mathf.Min(extents.x, extents.y), extents.z);
		partialExtent = minimumExtent * (1 - skinWidth);
		sqrMinimumExtent = minimumExtent * minimumExtent;
		}

	public void Start()
		{
		thisTransform = transform;
		myRigidbody = GetComponent<Rigidbody>();
		setupRaycastCol();
		force = 10;
		Renderer ballRenderer = GetComponent<Renderer>();
		if (ballRenderer != null)
			ballRenderer.material.mainTexture = ballType == BALL_TYPE.FOOTBALL ? ballTexture1 : ballTexture2;
		// Clears the saved checkpoint so that falls before the first checkpoint of this run
		// restart the level.
		PlayerPrefs.SetString("checkpoint", "");
		// Time.timeScale is global and pauseGameNow sets it to 0, so it is restored here after a
		// scene load from the pause menu.
		Time.timeScale = 1;
		showPauseButton = true;
		// The pause button shows for three seconds; OnGUI shows it again on any touch.
		Invoke("hidePauseButton", 3);
		}
	
	public void FixedUpdate()
		{
		// The timer and tilt control stop while paused or after the finish.
		if (gamePaused || levelComplete)
			return;
		// Inside FixedUpdate, Time.deltaTime is the fixed step, so each call adds one step to the
		// run time.
		timePlayed += Time.deltaTime;
		Vector3 tilt = iPhoneInput.acceleration;
		// Force is tilt minus the calibrated rest tilt, times 10 and the sensitivity: tilt.x 0.3
		// with calibrateX 0.1 and sensitivity 1.5 gives an x force of 3.
		myRigidbody.AddForce(new Vector3(tilt.x - PlayerPrefs.GetFloat("calibrateX"), 0, tilt.y - PlayerPrefs.GetFloat("calibrateY")) * force * mainMenu.sensitivity);
		Vector3 movement = myRigidbody.velocity * Time.deltaTime;
		// The ball raycasts ahead only when this step would move it farther than its smallest
		// half-extent. On a wall hit it is placed partialExtent short of the hit point so it
		// cannot pass through. At 30 units/s and a 0.02 s step the move is 0.6, above 0.5 for a
		// 1-unit sphere.
		if (movement.sqrMagnitude > sqrMinimumExtent && Physics.Raycast(thisTransform.position, movement, out RaycastHit hit, movement.magnitude, layerMask.value))
			thisTransform.position = hit.point - movement.normalized * partialExtent;
		}

	public void OnGUI()
		{
		// Draws a fixed-size button and plays the click sound when it is pressed.
		bool button(float x, float y, string text)
			{
			bool pressed = GUI.Button(new Rect(x, y, 100, 40), text);
			if (pressed)
				playButtonClickSound();
			return pressed;
			}
		// During play only the pause button is drawn.
		if (!gamePaused && !levelComplete)
			{
			if (iPhoneInput.touches.Length > 0 && !showPauseButton)
				{
				showPauseButton = true;
				Invoke("hidePauseButton", 3);
				}
			if (showPauseButton && button(370, 10, "Pause"))
				pauseGameNow();
			return;
			}
		GUI.DrawTexture(new Rect(0, 0, mainMenu.SCREEN_WIDTH, 60), mainMenu.blackTop);
		GUI.DrawTexture(new Rect(0, mainMenu.SCREEN_HEIGHT - 60, mainMenu.SCREEN_WIDTH, 60), mainMenu.blackBottom);
		// Level complete: a gold cup shows when the run is at or under the level's gold time.
		if (levelComplete)
			{
			float goldTime = mainMenu.goldTimeArray[curLevel - 1];
			GUI.Label(new Rect(160, 80, 200, 60), "Time: " + timePlayed.ToString("0.00") + "\nGold time: " + goldTime.ToString("0.00"));
			GUI.DrawTexture(new Rect(60, 80, 64, 64), timePlayed <= goldTime ? mainMenu.cupGoldTex : mainMenu.cupSilverTex);
			// Next appears only before the last level and Prev only after the first; both change
			// curLevel and load that scene index.
			if (curLevel < mainMenu.totalLevelCount && button(330, 270, "Next"))
				loadNextLevel();
			if (curLevel > 1 && button(50, 270, "Prev"))
				loadPrevLevel();
			// Sharing is offered once per level run, and the spinner shows for two seconds.
			if (!postedToFacebook && button(190, 200, "Share"))
				{
				Facebook.Post("Level " + curLevel + " in " + timePlayed.ToString("0.00") + " s");
				postedToFacebook = true;
				showFacebookLoading = true;
				Invoke("hideFacebookLoading", 2);
				}
			if (showFacebookLoading)
				GUI.DrawTexture(new Rect(224, 144, 32, 32), facebookLoadingTex);
			}
		else if (showSettings)
			{
			// Settings replaces the pause panel and returns before the Menu button is drawn.
			settingsGui();
			return;
			}
		else
			{
			GUI.Label(new Rect(190, 20, 100, 30), pauseTitle);
			if (button(190, 90, "Resume"))
				{
				gamePaused = false;
				Time.timeScale = 1;
				}
			// This is assigned on every GUI pass, yet it stays true once pressed. The next pass
			// takes the settings branch and never reaches this line, and only Back in settingsGui
			// clears it.
			showSettings = button(190, 140, "Settings");
			}
		// Shared by the complete and pause panels; scene 0 is the menu.
		if (button(190, 270, "Menu"))
			Application.LoadLevel(0);
		}
	
	public void hidePauseButton()
		{
		showPauseButton = false;
		}
	
	public void hideFacebookLoading()
		{
		showFacebookLoading = false;
		}

	public void settingsGui()
		{
		// The slider is limited to 0.5–2 and saved on each GUI pass; FixedUpdate reads it as a
		// force multiplier.
		mainMenu.sensitivity = GUI.HorizontalSlider(new Rect(100, 110, 280, 30), mainMenu.sensitivity, 0.5f, 2);
		PlayerPrefs.SetFloat("sensitivity", mainMenu.sensitivity);
		GUI.DrawTexture(new Rect(100, 150, 64, 64), mainMenu.soundFxEnabled ? mainMenu.soundFxOnTex : mainMenu.soundFxOffTex);
		if (GUI.Button(new Rect(180, 160, 120, 40), "Sound"))
			{
			mainMenu.soundFxEnabled = !mainMenu.soundFxEnabled;
			PlayerPrefs.SetInt("soundFxEnabled", mainMenu.soundFxEnabled ? 1 : 0);
			playButtonClickSound();
			}
		if (GUI.Button(mainMenu.backBtnRect, "Back"))
			{
			playButtonClickSound();
			showSettings = false;
			}
		}

	//OnCollisionEnter is called when this collider/rigidbody has begun touching another rigidbody/collider 
	public void OnCollisionEnter(Collision collision)
		{
		// After the finish, further collisions are ignored so results are recorded once.
		if (levelComplete)
			return;
		string tag = collision.gameObject.tag;
		AudioClip clip = null;
		if (tag == "finish")
			{
			levelComplete = true;
			float bestTime = mainMenu.playerTimeArray[curLevel - 1];
			// A stored time of 0 means there is no best time yet.
			if (bestTime == 0 || timePlayed < bestTime)
				{
				mainMenu.playerTimeArray[curLevel - 1] = timePlayed;
				PlayerPrefs.SetFloat("playerTime" + curLevel, timePlayed);
				}
			//Levels open in order: those before the first locked one are done
			if (curLevel >= mainMenu.unlockedLevelCount)
				{
				// unlockedLevelCount is the highest playable level: finishing level 3 with 3
				// unlocked opens 4, while finishing level 2 leaves it at 3.
				mainMenu.unlockedLevelCount = curLevel + 1;
				PlayerPrefs.SetInt("unlockedLevelCount", mainMenu.unlockedLevelCount);
				}
			saveTotalTime();
			unlockAchievements();
			// The submitted score is the number of levels cleared.
			OpenFeint.SubmitScore(mainMenu.LEADERBOARD_ID_HS, mainMenu.unlockedLevelCount - 1);
			clip = levelCompleteSound;
			}
		else if (tag == "hole")
			{
			// Random.Range on integers excludes the upper bound, so either hole clip can play.
			clip = holeSound[Random.Range(0, holeSound.Length)];
			saveHoleFall();
			}
		else if (tag == "water")
			{
			clip = waterSplashSound;
			mainMenu.waterFallVal++;
			PlayerPrefs.SetInt("waterFallVal", mainMenu.waterFallVal);
			}
		else if (collision.relativeVelocity.magnitude > 1)
			clip = ballType == BALL_TYPE.METAL || ballType == BALL_TYPE.CHROME ? steelBallColSound : ballWallColSound;
		if (clip != null && mainMenu.soundFxEnabled)
			AudioSource.PlayClipAtPoint(clip, thisTransform.position);
		// Only hole and water falls move the ball back.
		if (tag != "hole" && tag != "water")
			return;
		// The checkpoint component stores the name of the last checkpoint touched. If no object of
		// that name is in the scene, the level reloads from its start, which also restarts the
		// timer on the new instance.
		GameObject lastCheckpoint = GameObject.Find(PlayerPrefs.GetString("checkpoint"));
		if (lastCheckpoint == null)
			{
			Application.LoadLevel(curLevel);
			return;
			}
		thisTransform.position = lastCheckpoint.transform.position;
		// Velocity is zeroed so the ball does not carry its fall speed out of the checkpoint.
		myRigidbody.velocity = new Vector3();
		}	

	/// <summary>
	/// Freezes physics by setting the global time scale to 0; Resume sets it back to 1.
	/// </summary>
	public void pauseGameNow()
		{
		gamePaused = true;
		pauseTitle = "Paused";
		Time.timeScale = 0;
		}

	public void loadPrevLevel()
		{
		curLevel--;
		Application.LoadLevel(curLevel);
		}

	public void loadNextLevel()
		{
		curLevel++;
		Application.LoadLevel(curLevel);
		}
	
	public void unlockAchievements()
		{
		// The achievement index is zero-based while curLevel is one-based. An achievement is
		// granted once, only for a run at or under the gold time, and is saved under its index.
		int achievement = curLevel - 1;
		if (timePlayed > mainMenu.goldTimeArray[achievement] || mainMenu.achievemntArr[achievement] == 1)
			return;
		mainMenu.achievemntArr[achievement] = 1;
		PlayerPrefs.SetInt("achievemntArr" + achievement, 1);
		OpenFeint.UnlockAchievement("" + curLevel);
		}
	
	public void saveHoleFall()
		{
		mainMenu.holeFallVal++;
		PlayerPrefs.SetInt("holeFallVal", mainMenu.holeFallVal);
		}

	public void saveTotalTime()
		{
		// Truncates to whole seconds: a 23.8 s run adds 23.
		mainMenu.totalTimePlayed += (int)timePlayed;
		PlayerPrefs.SetInt("totalTimePlayed", mainMenu.totalTimePlayed);
		OpenFeint.SubmitScore(mainMenu.LEADERBOARD_ID_TOTALTIME, mainMenu.totalTimePlayed);
		}

	public void playButtonClickSound()
		{
		if (mainMenu.soundFxEnabled)
			AudioSource.PlayClipAtPoint(mainMenu.buttonClickSound, transform.position);
		}

	//When the game is back online from resuming
	public void OnApplicationPause(bool paused)
		{
		// Called with false when the app comes back; the game is paused so play does not resume at
		// once, unless the level is already finished.
		if (!paused && !levelComplete)
			pauseGameNow();
		}

	public void Main()
		{
		}
}
