/*
 * Runs the menu scene. Start loads saved progress and settings from PlayerPrefs into static fields
 * that ballScript reads and writes during levels, loads textures, and counts app starts for the
 * rating prompt. OnGUI first handles swipe and screenshot touches, then a Back button, then draws
 * whichever screen curScreen names. Play on the level info screen sets ballScript.curLevel and
 * switches to LOADING, which loads that scene index. Settings changes the ball, sensitivity, sound
 * and tilt calibration and saves each change at once.
 */
using System.Linq;
using UnityEngine;

[System.Serializable]
public class mainMenu : MonoBehaviour
	{
	public static int SCREEN_WIDTH; //Screens of iOS are NOT same in all cases
	public static int SCREEN_HEIGHT;
	
	public static int totalLevelCount;
	public static int unlockedLevelCount;
	
	private CUR_SCREEN curScreen; //What is the currently displayed screen
	private DRAG dragDirection; //Where is the finger dragged (used in level selection)
	
	private Texture2D bgTex;
	private Texture2D aboutTex;
	private Texture2D lockImg;
	
	public static Texture2D blackFill;
	public static Texture2D blackBottom;
	public static Texture2D blackTop;
	
	private Texture2D blankTex;
	
	private Texture2D gameNameTex;
	private float gameNameOutPos;
	private float gameNameInPos;
	private float gameNamePos;
	private float nextGameNamePos;
	public static Font font1;
	public static Font font2;
	public static GUIStyle normalTextStyle;
	private GUIStyle bottomDotsTextStyle;
	
	/// <summary>
	/// Menu buttons are centred on BUTTON_X: with width 164 the left edge is 240 - 82 = 158.
	/// </summary>
	public static int BUTTON_W = 164; 
	public static int BUTTON_H = 45;
	public static int BUTTON_X = 240;
	
	public static GUIStyle btnStyle;
	public static GUIStyle backBtnStyle;
	public static Rect backBtnRect;
	private GUIStyle buyBtnStyle;
	private GUIStyle liteVersionBtnStyle;
	
	/// <summary>
	/// Number of three-level pages on the level select screen.
	/// </summary>
	private int levelSelScreenCount;
	private int curLevelSelectScreen;
	private float levelSelectBgPos;
	
	private Texture2D[] levelImagesArr; //Array containing images for all levels
	//To enable screenshots
	private int screenshotCounter;
	private GUIStyle levelBtnStyle;
	
	private Texture2D bottomDot_n;
	private Texture2D bottomDot_a;
	private int BOTTOM_DOTS_Y;
	
	private GUIStyle rightArrowBtn;
	private GUIStyle leftArrowBtn;
	
	private GUIStyle aboutBtnStyle;
	private GUIStyle statsBtnStyle;
	public static GUIStyle settingsBtnStyle;
	
	/// <summary>
	/// Gold target time in seconds per level, indexed by level minus one; its length sets the level
	/// count.
	/// </summary>
	public static float[] goldTimeArray;
	/// <summary>
	/// Best time per level, 0 while the level has not been finished.
	/// </summary>
	public static float[] playerTimeArray;


	//Used to draw compass
	private int curY;
	private int prevY;
	
	private int curX;
	private int prevX;
	
	public static string LEADERBOARD_ID_HS = "hs";
	public static string LEADERBOARD_ID_TOTALTIME = "tt";
	/// <summary>
	/// Holds 1 where a level's achievement is earned, indexed from 0.
	/// </summary>
	public static int[] achievemntArr;
	public static int holeFallVal;
	public static int waterFallVal;
	public static int totalTimePlayed;
	
	//For click sounds
	private GameObject soundPlayer;
	public static AudioClip buttonClickSound;
	
	//For rate messages
	private Texture2D rateMessageBoxTex;
	/// <summary>
	/// Statics survive scene loads, so a start is counted only on the first menu visit of a run,
	/// and a dismissed prompt stays hidden for the rest of that run.
	/// </summary>
	public static bool appStartCounted;
	public static int appStartedCount;
	private bool showRatingWindow;
	public static bool ratingMessageDisplayed;
	
	//For rating message animation
	private float ratingMessageAlpha;
	private bool ratingMessageFadeout;
	private float ratingMessageScale;
	private bool ratingMessageZoomIn;
	
	//Button style for rating window
	private GUIStyle ratingBtnStyle;
	
	//Data for rating window
	private int thumbStartX;
	private int thumbStartY;
	private int thumbDispX;
	private int thumbDispY;
	
	private int curInfoLevel; 
	public static GUIStyle leftAlignBigText;
	private GUIStyle playLevelBtnStyle;
	
	public static Texture2D levelInfoTexts;
	public static Font fontLevelTime;
	public static GUIStyle levelTimeText;
	private Texture2D unlockPrevLevelsText;
	public static Texture2D cupGoldTex;
	public static Texture2D cupSilverTex;
	
	private Texture2D ballSelectBalls;
	private Texture2D ballSelection;
	private float ballSelectionX;
	private float ballSelectionX_next;
	private float ballSelectionY;
	private float ballSelectionY_next;
	private string selectedBallName;
	private Font ballSelectFont;
	public static GUIStyle ballSelectTextStyle;
	
	public static Texture2D calibrateBack;
	public static Texture2D calibrateCross;
	public static GUIStyle calibrateSetBtnStyle;
	public static GUIStyle calibrateResetBtnStyle;
	
	public static float sensitivity;
	public static Texture2D sensitivitySliderBack;
	public static Texture2D sensitivitySliderThumb;
	private Font sensitivityFont;
	public static GUIStyle sensitivityTextStyle;

	public static bool soundFxEnabled;
	public static Texture2D soundFxOnTex;
	public static Texture2D soundFxOffTex;

	//For stats screen
	private Texture2D statsTexts;

	public mainMenu()
		{
		LEADERBOARD_ID_HS = "hs";
		LEADERBOARD_ID_TOTALTIME = "tt";
		holeFallVal = -1;
		waterFallVal = -1;
		// Screenshot file numbers start at 11.
		screenshotCounter = 11;
		}
		
	static mainMenu()
		{
		// Sized for the nine entries of goldTimeArray; Start fills entries up to totalLevelCount.
		achievemntArr = new int[9];
		}
		
	public void Start()
		{
		SCREEN_WIDTH = Screen.width;
		SCREEN_HEIGHT = Screen.height;
		// Back sits in the bottom-left corner, 55 px above the screen bottom.
		backBtnRect = new Rect(10, SCREEN_HEIGHT - 55, 100, BUTTON_H);
		BOTTOM_DOTS_Y = SCREEN_HEIGHT - 30;
		goldTimeArray = new float[] { 20, 25, 30, 35, 40, 45, 50, 55, 60 };
		totalLevelCount = goldTimeArray.Length;
		// Rounds up to whole pages: 9 levels give (9 + 2) / 3 = 3 pages, and 10 would give 4.
		levelSelScreenCount = (totalLevelCount + 2) / 3;
		// Defaults to 1 so the first level is playable on a first run.
		unlockedLevelCount = PlayerPrefs.GetInt("unlockedLevelCount", 1);
		playerTimeArray = new float[totalLevelCount];
		for (int i = 0; i < totalLevelCount; i++)
			{
			// Best-time keys are numbered from 1, while achievement keys are numbered from 0.
			playerTimeArray[i] = PlayerPrefs.GetFloat("playerTime" + (i + 1));
			achievemntArr[i] = PlayerPrefs.GetInt("achievemntArr" + i);
			}
		sensitivity = PlayerPrefs.GetFloat("sensitivity", 1);
		soundFxEnabled = PlayerPrefs.GetInt("soundFxEnabled", 1) == 1;
		// Also saves the stored ball type again and sets ballScript.ballType.
		changeBallSelection(PlayerPrefs.GetInt("ballType"));
		holeFallVal = PlayerPrefs.GetInt("holeFallVal");
		waterFallVal = PlayerPrefs.GetInt("waterFallVal");
		totalTimePlayed = PlayerPrefs.GetInt("totalTimePlayed");
		if (!appStartCounted)
			{
			appStartCounted = true;
			appStartedCount = PlayerPrefs.GetInt("appStartedCount") + 1;
			PlayerPrefs.SetInt("appStartedCount", appStartedCount);
			}
		// The rating prompt appears on every fifth start (5, 10, 15 and so on) unless it was
		// dismissed earlier in this run.
		showRatingWindow = appStartedCount % 5 == 0 && !ratingMessageDisplayed;
		Texture2D texture(string path) => (Texture2D)Resources.Load(path, typeof(Texture2D));
		aboutTex = texture("aboutTex");
		lockImg = texture("lockImg");
		blackTop = texture("blackTop");
		blackBottom = texture("blackBottom");
		bottomDot_n = texture("bottomDot_n");
		bottomDot_a = texture("bottomDot_a");
		unlockPrevLevelsText = texture("unlockPrevLevelsText");
		cupGoldTex = texture("cupGoldTex");
		cupSilverTex = texture("cupSilverTex");
		ballSelection = texture("ballSelection");
		calibrateCross = texture("calibrateCross");
		soundFxOnTex = texture("soundFxOnTex");
		soundFxOffTex = texture("soundFxOffTex");
		buttonClickSound = (AudioClip)Resources.Load("buttonClickSound", typeof(AudioClip));
		}

	public void OnGUI()
		{
		handleTouchEvents();
		// Every screen except the main menu and loading has Back; level info returns to level
		// select, and the others return to the main menu.
		if (curScreen != CUR_SCREEN.MAIN_MENU && curScreen != CUR_SCREEN.LOADING && GUI.Button(backBtnRect, "Back"))
			{
			playButtonClickSound();
			curScreen = curScreen == CUR_SCREEN.LEVEL_INFO ? CUR_SCREEN.LEVEL_SELECET : CUR_SCREEN.MAIN_MENU;
			}
		switch (curScreen)
			{
			case CUR_SCREEN.MAIN_MENU: mainMenuGui(); break;
			case CUR_SCREEN.LEVEL_SELECET: levelSelectGui(); break;
			case CUR_SCREEN.LEVEL_INFO: levelInfoGui(); break;
			case CUR_SCREEN.SETTINGS: settingsGui(); break;
			case CUR_SCREEN.STATS: statsGui(); break;
			case CUR_SCREEN.ABOUT: aboutGui(); break;
			// Draws the label, then loads the scene whose index equals the chosen level number.
			case CUR_SCREEN.LOADING:
				GUI.Label(new Rect(190, 150, 100, 30), "Loading...");
				Application.LoadLevel(ballScript.curLevel);
				break;
			}
		}
	
	//Controls the whole main menu
	public void mainMenuGui()
		{
		// Buttons stack 50 px apart from y = 100 and map to screens by position.
		string[] labels = { "Play", "Settings", "Stats", "About" };
		CUR_SCREEN[] screens = { CUR_SCREEN.LEVEL_SELECET, CUR_SCREEN.SETTINGS, CUR_SCREEN.STATS, CUR_SCREEN.ABOUT };
		for (int i = 0; i < labels.Length; i++)
			if (GUI.Button(new Rect(BUTTON_X - BUTTON_W / 2, 100 + i * 50, BUTTON_W, BUTTON_H), labels[i]))
				{
				playButtonClickSound();
				curScreen = screens[i];
				}
		if (showRatingWindow)
			makeRatingWindow(90, 60, 300, 200);
		}

	//To make window size changeable
	public void makeRatingWindow(int x, int y, int w, int h)
		{
		// Rate and Later both dismiss the prompt; Rate also opens the rating URL first.
		bool rate = GUI.Button(new Rect(x + 20, y + h - 60, w / 2 - 30, 40), "Rate");
		if (rate)
			Application.OpenURL("itms-apps://itunes.apple.com/app/id");
		if (rate || GUI.Button(new Rect(x + w / 2 + 10, y + h - 60, w / 2 - 30, 40), "Later"))
			{
			playButtonClickSound();
			showRatingWindow = false;
			ratingMessageDisplayed = true;
			}
		}
	
	//Level select GUI
	public void levelSelectGui()
		{
		for (int i = 0; i < 3; i++)
			{
			// Page p shows levels 3p+1 to 3p+3, so page 2 shows 7, 8 and 9. Locked levels still
			// open the info screen, which shows the unlock hint.
			int level = curLevelSelectScreen * 3 + i + 1;
			Rect levelRect = new Rect(60 + i * 130, 90, 100, 100);
			if (GUI.Button(levelRect, "" + level))
				{
				playButtonClickSound();
				curInfoLevel = level;
				curScreen = CUR_SCREEN.LEVEL_INFO;
				}
			// The lock overlay covers levels past the highest unlocked one.
			if (level > unlockedLevelCount)
				GUI.DrawTexture(levelRect, lockImg);
			}
		if (curLevelSelectScreen > 0 && GUI.Button(new Rect(10, 120, 40, 60), "<"))
			{
			playButtonClickSound();
			curLevelSelectScreen--;
			}
		if (curLevelSelectScreen < levelSelScreenCount - 1 && GUI.Button(new Rect(SCREEN_WIDTH - 50, 120, 40, 60), ">"))
			{
			playButtonClickSound();
			curLevelSelectScreen++;
			}
		for (int i = 0; i < levelSelScreenCount; i++)
			GUI.DrawTexture(new Rect(SCREEN_WIDTH / 2 + (i * 2 - levelSelScreenCount) * 10, BOTTOM_DOTS_Y, 16, 16), i == curLevelSelectScreen ? bottomDot_a : bottomDot_n);
		}

	public void levelInfoGui()
		{
		GUI.Label(new Rect(40, 30, 300, 30), "Level " + curInfoLevel);
		// Locked levels show only the unlock hint and no Play button.
		if (curInfoLevel > unlockedLevelCount)
			GUI.DrawTexture(new Rect(40, 80, 400, 100), unlockPrevLevelsText);
		else
			{
			float goldTime = goldTimeArray[curInfoLevel - 1];
			float bestTime = playerTimeArray[curInfoLevel - 1];
			// A best time of 0 shows as no time, and the cup appears only once the level has been
			// finished.
			GUI.Label(new Rect(40, 80, 300, 60), "Gold time: " + goldTime.ToString("0.00") + "\nBest time: " + (bestTime == 0 ? "--" : bestTime.ToString("0.00")));
			if (bestTime > 0)
				GUI.DrawTexture(new Rect(360, 60, 64, 64), bestTime <= goldTime ? cupGoldTex : cupSilverTex);
			if (GUI.Button(new Rect(SCREEN_WIDTH - 130, SCREEN_HEIGHT - 55, 120, BUTTON_H), "Play"))
				{
				playButtonClickSound();
				ballScript.curLevel = curInfoLevel;
				curScreen = CUR_SCREEN.LOADING;
				}
			}
		}

	//Settings screen
	public void settingsGui()
		{
		// The loop bound 4 matches the four BALL_TYPE members, and each button's label is its
		// index cast to the enum.
		for (int i = 0; i < 4; i++)
			if (GUI.Button(new Rect(40 + i * 100, 20, 80, 60), ((BALL_TYPE)i).ToString()))
				{
				playButtonClickSound();
				changeBallSelection(i);
				}
		// The selection frame follows the chosen type's button position.
		GUI.DrawTexture(new Rect(40 + (int)ballScript.ballType * 100, 20, 80, 60), ballSelection);
		// Saved on every GUI pass; ballScript multiplies tilt force by it.
		sensitivity = GUI.HorizontalSlider(new Rect(40, 120, 200, 30), sensitivity, 0.5f, 2);
		PlayerPrefs.SetFloat("sensitivity", sensitivity);
		GUI.DrawTexture(new Rect(40, 160, 64, 64), soundFxEnabled ? soundFxOnTex : soundFxOffTex);
		if (GUI.Button(new Rect(110, 170, 100, 40), "Sound"))
			{
			soundFxEnabled = !soundFxEnabled;
			PlayerPrefs.SetInt("soundFxEnabled", soundFxEnabled ? 1 : 0);
			playButtonClickSound();
			}
		Vector3 tilt = iPhoneInput.acceleration;
		// The cross marks live tilt around the point 352, 184 at 64 px per unit: tilt.x 0.5 draws
		// it at x 384.
		GUI.DrawTexture(new Rect(352 + tilt.x * 64, 184 - tilt.y * 64, 16, 16), calibrateCross);
		// Set stores the current tilt as the rest position that ballScript subtracts; Reset stores
		// 0 on both axes.
		bool set = GUI.Button(new Rect(300, 260, 60, 40), "Set");
		if (set || GUI.Button(new Rect(370, 260, 60, 40), "Reset"))
			{
			playButtonClickSound();
			PlayerPrefs.SetFloat("calibrateX", set ? tilt.x : 0);
			PlayerPrefs.SetFloat("calibrateY", set ? tilt.y : 0);
			}
		}	

	/// <summary>
	/// Takes the enum's integer value and saves the same integer under ballType.
	/// </summary>
	public void changeBallSelection(int ballType)
		{
		ballScript.ballType = (BALL_TYPE)ballType;
		selectedBallName = ballScript.ballType.ToString();
		PlayerPrefs.SetInt("ballType", ballType);
		}

	public void statsGui()
		{
		// Levels completed is derived from the unlock count, and achievements from summing the 0/1
		// flags.
		GUI.Label(new Rect(40, 30, 400, 150), "Hole falls: " + holeFallVal + "\nWater falls: " + waterFallVal + "\nTime played: " + totalTimePlayed + " s\nLevels completed: " + (unlockedLevelCount - 1) + "\nAchievements: " + achievemntArr.Sum());
		}

	//About screen
	public void aboutGui()
		{
		GUI.DrawTexture(new Rect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), aboutTex);
		}
	
	public void handleTouchEvents()
		{
		iPhoneTouch[] touches = iPhoneInput.touches;
		// A third finger landing saves a numbered screenshot.
		if (touches.Length == 3 && touches[2].phase == iPhoneTouchPhase.Began)
			Application.CaptureScreenshot("Screenshot" + screenshotCounter++ + ".png");
		// Swipes count only with exactly one finger on the level select screen.
		if (touches.Length != 1 || curScreen != CUR_SCREEN.LEVEL_SELECET)
			return;
		curX = (int)touches[0].position.x;
		// The swipe start is remembered when the finger lands.
		if (touches[0].phase == iPhoneTouchPhase.Began)
			prevX = curX;
		if (touches[0].phase != iPhoneTouchPhase.Ended)
			return;
		// On release, a move of more than 50 px left goes to the next page and a move right goes
		// back, within page bounds; a finger going from 300 to 200 is a left swipe.
		if (curX < prevX - 50 && curLevelSelectScreen < levelSelScreenCount - 1)
			curLevelSelectScreen++;
		if (curX > prevX + 50 && curLevelSelectScreen > 0)
			curLevelSelectScreen--;
		prevX = curX;
		}	
	
	public void playButtonClickSound()
		{
		if (soundFxEnabled)
			AudioSource.PlayClipAtPoint(buttonClickSound, transform.position);
		}
	
	public void Main()
		{
		}
}
