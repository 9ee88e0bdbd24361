using UnityEngine;

[System.Serializable]
public class ballScript : MonoBehaviour
	{
	/// <summary>
	/// Layers this ball's collision checks consider; objects outside the mask are ignored.
	/// </summary>
	public LayerMask layerMask;
	private float force;
	private GameObject levelObj;
	private float timePlayed;
	
	private GameObject innerMesh;
	private GameObject ballPlaneObj;
	private GameObject ballShadowObj;
	private GameObject ballTrailObj;
	
	/// <summary>
	/// Static so the ball chosen in the menu carries into the level scene without a shared object.
	/// </summary>
	public static BALL_TYPE ballType;
	public static Texture ballTexture1;
	public static Texture ballTexture2;

	private Transform thisTransform;

	/// <summary>
	/// Margin kept between the ball and a surface when collision checks decide how far it may move.
	/// </summary>
	private float skinWidth; //Probably doesn't need to be changed 
	private float minimumExtent; 
	private float partialExtent; 
	/// <summary>
	/// Square of the minimum extent, so movement can be compared against squared lengths without a
	/// square root.
	/// </summary>
	private float sqrMinimumExtent; 

	private Rigidbody myRigidbody;

	private bool disableCol;
	
	private bool showPauseButton;
	private bool gamePaused;
	private bool showSettings;
	private bool pauseMenuGoing;
	private bool levelComplete;
	private bool loadingLevel;
	
	/// <summary>
	/// Each bar keeps a current, next and off-screen position so it can slide between them over
	/// frames.
	/// </summary>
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
	/// <summary>
	/// Current, target and hidden positions for the next and previous level buttons, used for
	/// slide-in animation.
	/// </summary>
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
	/// <summary>
	/// Several clips so the sound for falling into a hole can vary.
	/// </summary>
	public static AudioClip[] holeSound;
	
	public void Awake()
		{
		}
	
	public void setupRaycastCol()
		{
		}

	public void Start()
		{
		}
	
	/// <summary>
	/// Physics work belongs here so forces are applied at the fixed physics step, not per rendered
	/// frame.
	/// </summary>
	public void FixedUpdate()
		{
		}

	public void OnGUI()
		{
		}
	
	public void hidePauseButton()
		{
		}
	
	public void hideFacebookLoading()
		{
		}

	public void settingsGui()
		{
		}

	//OnCollisionEnter is called when this collider/rigidbody has begun touching another rigidbody/collider 
	public void OnCollisionEnter(Collision collision)
		{
		}	

	public void pauseGameNow()
		{
		}

	public void loadPrevLevel()
		{
		}

	public void loadNextLevel()
		{
		}
	
	public void unlockAchievements()
		{
		}
	
	public void saveHoleFall()
		{
		}

	public void saveTotalTime()
		{
		}

	public void playButtonClickSound()
		{
		}

	//When the game is back online from resuming
	public void OnApplicationPause(bool paused)
		{
		}

	public void Main()
		{
		}
}
