using UnityEngine;

[System.Serializable]
public class mainMenu : MonoBehaviour
	{
	/// <summary>
	/// Stored at runtime because screen sizes differ between devices, so layouts use these instead
	/// of fixed numbers.
	/// </summary>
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
	/// Default button size and horizontal position; the static initializers set these before any
	/// instance exists.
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
	/// Level selection is split into pages; this is the page count, and the next field is the index
	/// shown.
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
	/// Parallel arrays indexed by level: the target time and the player's best time for each level.
	/// </summary>
	public static float[] goldTimeArray;
	public static float[] playerTimeArray;


	//Used to draw compass
	private int curY;
	/// <summary>
	/// Previous and current touch coordinates; their difference gives the drag distance between
	/// frames.
	/// </summary>
	private int prevY;
	
	private int curX;
	private int prevX;
	
	/// <summary>
	/// Leaderboard IDs; the constructor assigns them again with the same values.
	/// </summary>
	public static string LEADERBOARD_ID_HS = "hs";
	public static string LEADERBOARD_ID_TOTALTIME = "tt";
	/// <summary>
	/// Fixed to 9 entries in the static constructor, once per app domain before first use.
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
	/// Makes sure each launch bumps appStartedCount only once, even though the menu scene can load
	/// again.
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
	private Texture2D cupGoldTex;
	private Texture2D cupSilverTex;
	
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
		// -1 marks a value not yet read.
		holeFallVal = -1;
		waterFallVal = -1;
		screenshotCounter = 11;
		}
		
	static mainMenu()
		{
		// Runs once, before the first instance or static access, so every menu shares this array.
		achievemntArr = new int[9];
		}
		
	public void Start()
		{
		}

	/// <summary>
	/// Unity may call OnGUI several times per frame (layout then repaint), so drawing code here
	/// must not change state every call.
	/// </summary>
	public void OnGUI()
		{
		}
	
	//Controls the whole main menu
	public void mainMenuGui()
		{
		}

	//To make window size changeable
	public void makeRatingWindow(int x, int y, int w, int h)
		{
		}
	
	//Level select GUI
	public void levelSelectGui()
		{
		}

	public void levelInfoGui()
		{
		}

	//Settings screen
	public void settingsGui()
		{
		}	

	public void changeBallSelection(int ballType)
		{
		}

	public void statsGui()
		{
		}

	//About screen
	public void aboutGui()
		{
		}
	
	public void handleTouchEvents()
		{
		}	
	
	public void playButtonClickSound()
		{
		}
	
	public void Main()
		{
		}
}
