/*
 * Runs every menu of a lane runner from one Update loop: each click is raycast from cam, and the
 * hit collider's name is dispatched according to the static CurrentScreenNumber, with each screen
 * shown by moving the camera to a fixed transform rather than loading a scene. Awake seeds the
 * persistent Prefs store on first launch, and Start reads it back to build the character, coin,
 * power-upgrade and mission displays. The Me screen and shop handlers spend coins and write the
 * results back through Prefs.Save. Pausing drops Time.timeScale to 0.00001, scores mission
 * progress from PlayerMove_V_2 and CoinBehaviour_FakeCollider counters, and resuming runs a
 * countdown inside Update. Facebook callbacks, subscribed in OnEnable and removed in OnDisable,
 * fill a leaderboard and a profile picture, and they resubmit the local run high score when the
 * server's copy is lower.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PauseTime_GUI : MonoBehaviour {

	/// <summary>
	/// Index (1 to 5) of the character currently browsed on the Me screen, not the one in use; that
	/// is currentSelectedPlayer. Because it is static, the browsed position carries over to a new
	/// instance of this component. Start and the arrow handlers index PlayerList with
	/// PlayerNumber-1, so the value must stay within 1 to 5.
	/// </summary>
	public static int PlayerNumber= 1;
	/// <summary>
	/// The character in use, 1-based, persisted under "PlayerSelected". It indexes
	/// AllPlayerTexturesList as currentSelectedPlayer-1 and picks which character object set is
	/// active.
	/// </summary>
	public static int currentSelectedPlayer= 1;

	/// <summary>
	/// Static, so the choice made on the settings screen outlives this instance, but it is not
	/// written to Prefs. Start turns it into AudioListener.volume 1 or 0 and shows the matching
	/// sound button.
	/// </summary>
	public static bool isSoundOn = true;

	/// <summary>
	/// Failed purchases move this indicator to a fixed world position next to the Me screen or the
	/// shop and then show it. Awake hides it, and no handler here hides it again.
	/// </summary>
	public GameObject notEnoughCoinsTextIndicator;
		
	/// <summary>
	/// Keyboard opened by MyPaswrdButton on screen 7. While isKeyBoardOpen is set, Update polls it
	/// every frame through PaswordGetting.
	/// </summary>
	private TouchScreenKeyboard TouchScreen_BoardObj;
		private string enteredPassword;
	private bool isKeyBoardOpen = false;

	/// <summary>
	/// Number of steps already matched in the fixed click sequence checked by
	/// checkCombinationforActivation, from 0 up to 7. It returns to 0 after a full match or after
	/// any wrong click.
	/// </summary>
	private int combinationVariable;
		/// <summary>
		/// Awake overwrites this initializer, so the value PaswordGetting compares against is the
		/// one assigned there.
		/// </summary>
		private string myCode = "1024 @";
	private bool isCombinatioUnlocked= false;
	/// <summary>
	/// One attempt per instance: the first click that breaks the sequence sets this to false, and
	/// only Awake sets it back to true.
	/// </summary>
	private bool chanceForBackDoor= true;

	/// <summary>
	/// Hidden in Awake and shown only when the whole click sequence has been matched.
	/// </summary>
	public GameObject BackDoorButton;

	/// <summary>
	/// Pressed tint set in Awake to an opaque grey of about 0.208 on each channel and applied to a
	/// collider's material on mouse down. Only the two Me screen arrow buttons are put back to
	/// GeneralColor, and only when they reach an end of the list and are hidden.
	/// </summary>
	private Color tempButtonMaincolor;

		/// <summary>
		/// Shown when settings are entered from the pause screen, so that BackButton returns to
		/// pause (screen 2). Start hides it, so settings reached from the main menu have no back
		/// button.
		/// </summary>
		public GameObject backButtonAtSettingScreen;

		/// <summary>
		/// Set to true on tap-to-start and on replay; nothing in this class sets it back to false.
		/// </summary>
		public static bool ShouldCallChartboostInterstitial = false;

	/// <summary>
	/// Muted in PauseTheGame and unmuted when the resume countdown in Update reaches zero.
	/// </summary>
	public AudioSource PlayeFootAudioSource;

	/// <summary>
	/// When the stored "IsI-adRemoved" is 1, Start hides this button and marks ByeIaddStatusText as
	/// purchased.
	/// </summary>
	public GameObject byeIaddButton;
	public TextMesh ByeIaddStatusText;
	public GameObject inappPurchaseBg;
	public GameObject inappPurchaseRound;
	/// <summary>
	/// Read only by progressBarupdation, which scales ProgerssBarPivot from its progress, so it
	/// must be assigned before that method runs.
	/// </summary>
	public AsyncOperation asyncLoadLevelobj;
	public GameObject ProgerssBarObjects;
	public Transform ProgerssBarPivot;
	/// <summary>
	/// Pivot scale captured in Awake, before any progress update changes it.
	/// </summary>
	private Vector3 startScaleofProgressBar;
	public TextMesh TipsText;
	private int randomNumberForTip;
	private Vector3 tempProgressvector;
	/// <summary>
	/// Shared scratch outputs for Prefs.GetInt, reused by nearly every method. A value held in one
	/// of these does not survive a call into another method; checkForAllMissionComplition, for
	/// example, overwrites intPrefsVal_1, which Start's mission switch also uses.
	/// </summary>
	private int intPrefsVal=0 ,intPrefsVal_1=0 , intPrefsVal_2 = 0;

	private Color tempColor;


	public GameObject SoundOnButtonTextureGameobject;
	public GameObject SoundOffButtonTextureGameobject;
	public TextMesh SoundStateText;
	/// <summary>
	/// Static screen selector that Update dispatches clicks by: 0 main menu, 1 in game, 2 pause, 3
	/// settings, 4 Me (characters), 5 shop, also used after the Facebook leaderboard is shown, 6
	/// missions, 8 help. Screen 7 handles ReplayButton, MyPaswrdButton and Facebook buttons, but
	/// nothing in this class assigns 7.
	/// </summary>
	public static int CurrentScreenNumber=0;
	/// <summary>
	/// Every click raycast uses this camera, and each screen is shown by moving its position to one
	/// of the SecCamera*Position transforms below.
	/// </summary>
	public Camera cam;
	/// <summary>
	/// Name of the collider under the pointer at mouse up. The sequence checker reads it before the
	/// screen handler acts on the same click.
	/// </summary>
	private string MouseClickObjectName;
	public TextMesh RunHighScoreAtMainScreen;
	public TextMesh RunHighScoreAtGameScreen;

	/// <summary>
	/// Fixed camera stops, one per screen. Moving cam.transform.position to one of these is the
	/// only thing that changes what the player sees.
	/// </summary>
	public Transform SecCameraAtGamePlayScreenPosition;
	public Transform SecCameraAtMainScreenPosition;
	public Transform SecCameraAtPauseScreenPosition;
	public Transform SecCameraAtSettingScreenPosition;
	public Transform SecCameraAtMeScreenPosition;
	public Transform SecCameraAtShopScreenPosition ;
	public Transform SecCameraAtMissionScreenPosition ;
	public Transform SecCameraAtFacebookScreenPosition;
	/// <summary>
	/// Disabled in PauseTheGame so the runner stops moving, and re-enabled by ResumeTheGame.
	/// </summary>
	public PlayerMove_V_2 playerMoveScript;
	public TapToStart TapToStartScriptObject;
	public GameObject SelectPreviousPlayeButtonGameobject;
	public GameObject SelectNextPlayeButtonGameobject;
	public TextMesh PlayerNo;
	public Material MainPlayerMaterial;
	public TextMesh isPlayerSelectedText;
	/// <summary>
	/// Character geometry sets: player 1 uses ObjectOfPlayer_1_4 plus the headphones, player 4 uses
	/// ObjectOfPlayer_1_4 without them, players 2 and 3 use their own objects, and player 5 turns
	/// all three off. The GameOver copies below are switched the same way, and the texture comes
	/// from AllPlayerTexturesList.
	/// </summary>
	public GameObject ObjectOfPlayer_1_4;
	public GameObject ObjectOfPlayer_2;
	public GameObject ObjectOfPlayer_3;
	public GameObject ObjectHeadPhone_1;
	public GameObject GameOverPlayerObjectOfPlayer_1_4;
	public GameObject GameOverPlayerObjectOfPlayer_2;
	public GameObject GameOverPlayerObjectOfPlayer_3;
	public GameObject GameOverPlayerObjectHeadPhone_1;

	public TextMesh TotalCoinAvailableAtMEScreen;
	public TextMesh TotalCoinAvailableAtShopScreen;
	/// <summary>
	/// Untinted colour of the previous-player button, read in Start. It is used to clear the
	/// pressed tint from an arrow button before the button is hidden at either end of the character
	/// list.
	/// </summary>
	private Color GeneralColor;

	public GameObject PauseButton;
	public GameObject textOfSecondsGameObject;
	public TextMesh textOfSecondsText;
	public GameObject BuyButtonOfCapCopter;
	public GameObject BuyButtonOfMagnet;
	public GameObject BuyButtonOfSuperShoes;
	public GameObject BuyButtonOfSurfBoard;
	public GameObject BuyButtonOfDoubleRun;
	public TextMesh buyValueTextOfCapCopter;
	public TextMesh buyValueTextOfMagnet;
	public TextMesh buyValueTextOfSuperShoes;
	public TextMesh buyValueTextOfSurfBoard;
	public TextMesh buyValueTextOfDoubleRun;
	/// <summary>
	/// Tab marker. It sits at x 0.0097 for the tab showing StoreTabObjects and at x -0.893 for the
	/// tab showing UpgradeTabObjects.
	/// </summary>
	public Transform SelectedTebIndicatorObject;
	public GameObject UpgradeTabObjects;
	public GameObject StoreTabObjects;
	/// <summary>
	/// Start sets this to false and the leaderboard callback sets it to true. Leaving the shop
	/// returns to the main screen while it is false and resets the whole game while it is true.
	/// </summary>
	public bool isGameOver=false;
	/// <summary>
	/// Copy of the stored "Run_highScore", loaded in Start.
	/// </summary>
	private int highScore =0;

	public TextMesh Mission_1_Text;
	public TextMesh Mission_2_Text;
	public TextMesh Mission_3_Text;

	public TextMesh Mission_1_P_Text;
	public TextMesh Mission_2_P_Text;
	public TextMesh Mission_3_P_Text;

	public TextMesh FacebookTextMesh;
	public TextMesh myCurrentScoreTextMesh;
	public GameObject Mission_1_Compltion_indicatior;
	public GameObject Mission_2_Compltion_indicatior;
	public GameObject Mission_3_Compltion_indicatior;

	public GameObject Mission_1_P_Compltion_indicatior;
	public GameObject Mission_2_P_Compltion_indicatior;
	public GameObject Mission_3_P_Compltion_indicatior;

	public TextMesh Mission_NextReward_Text;
	public TextMesh Mission_NextReward_P_Text;
	public TextMesh ScoreMultiplierTextAtPlayArea;
	public TextMesh MissionSetNumberIndicatorText;
	public GameObject AllMissionCompletedGameObject;
	public GameObject AllMissionCompletedAtPauseScreenGameObject;
	public static bool IsInitCompleted;

	/// <summary>
	/// Static flag meaning a purchase flow is open. Update mirrors it into XsollaPaymentDisplayBG
	/// every frame, and shop purchases and shop GoHome do nothing while it is true. Awake, Start
	/// and tap-to-start clear it.
	/// </summary>
	public static bool cartOpened = false;

	/// <summary>
	/// Every GoHome path hides this object, and the sequence checker also hides it on its GoHome
	/// steps.
	/// </summary>
	public GameObject fakeShadow;

	public GameObject XsollaPaymentDisplayBG; 

	/// <summary>
	/// Fetched from LifeKey_gObj in Awake and again in OnEnable. It starts the ad-remover and key
	/// purchases.
	/// </summary>
	private LifeKey LifeKey_scriptAccess;

	public GameObject LifeKey_gObj;
	/// <summary>
	/// URL delivered by the profile picture callback and downloaded by loadPic.
	/// </summary>
	public string profilePicLink;
	public string[] profilePicLinkTop10;
	public Material FBProfilePicDisplayMaterial;
	public Texture2D proPicDefault;
	public Texture2D[] proPicTop10;
	public Texture2D proPic;
	public TextMesh[] facebookTextMesh;
	/// <summary>
	/// Public counters. The leaderboard callback uses i as its loop index, so its value after a
	/// callback is ids.Length.
	/// </summary>
	public int i,k = 0;
	public GameObject[] profPicDisplayTop10;

	private List<object> scoreList;
	/// <summary>
	/// Set by ResumeTheGame; while true, Update runs the CustomSecs countdown that restores time
	/// scale, audio and the pause button.
	/// </summary>
	private bool isPausedCounterStart;
	/// <summary>
	/// Latch so that completing all three missions raises the multiplier at most once. Only Start
	/// clears it.
	/// </summary>
	private bool isMissionRewardGiven;
	/// <summary>
	/// While this object is active, both mouse down and mouse up handling are skipped entirely.
	/// </summary>
	public GameObject TranprentBG;
	private int currentScore;
	public ExitPopManager EPM;
	/// <summary>
	/// Countdown value in roughly real seconds, starting at 4. Update resets it to 4 each time the
	/// countdown finishes.
	/// </summary>
	private float CustomSecs = 4f;

	#region List_objects

		/// <summary>
		/// Latch so Update sends only one profile picture request per login. Tap-to-start and
		/// replay clear it to allow another request.
		/// </summary>
		public bool loadUserProfPic = false;
		public bool getFBProfilePicURL = true;
		/// <summary>
		/// Arms the Update request for the player's profile picture. DisplayProfilePic and the
		/// picture-URL callback clear it once a picture has arrived.
		/// </summary>
		public bool getFBProfilePicURLTop10 = true;
		/// <summary>
		/// Characters 1 to 5 occupy indices 0 to 4 of PlayerList. The buy-button list has no entry
		/// for character 1, so character n uses PlayerListByeValueButton[n-2]; for example,
		/// character 3 uses index 1.
		/// </summary>
		public System.Collections.Generic.List<GameObject> PlayerList = new System.Collections.Generic.List<GameObject>();
		public System.Collections.Generic.List<GameObject> PlayerListByeValueButton = new System.Collections.Generic.List<GameObject>();

		public System.Collections.Generic.List<string> PlayerNameList = new System.Collections.Generic.List<string>();
		public System.Collections.Generic.List<Texture> AllPlayerTexturesList = new System.Collections.Generic.List<Texture>();
		/// <summary>
		/// Each bar list needs at least four entries. Buying level n (0-based) shows bar n, and the
		/// buy button disappears at level 4 so index 4 is never reached.
		/// </summary>
		public System.Collections.Generic.List<GameObject> List_Of_CapCopter_Upgradebar = new System.Collections.Generic.List<GameObject>();
		public System.Collections.Generic.List<GameObject> List_Of_Magnet_Upgradebar = new System.Collections.Generic.List<GameObject>();
		public System.Collections.Generic.List<GameObject> List_Of_SuperShoes_Upgradebar = new System.Collections.Generic.List<GameObject>();
		public System.Collections.Generic.List<GameObject> List_Of_SurfBoard_Upgradebar = new System.Collections.Generic.List<GameObject>();
		public System.Collections.Generic.List<GameObject> List_Of_DoubleRun_Upgradebar = new System.Collections.Generic.List<GameObject>();

		/// <summary>
		/// When false, the next leaderboard callback refreshes the names without moving the camera
		/// and then re-arms this flag.
		/// </summary>
		private bool shouldShowFacebookLeaderboard= true;

		/// <summary>
		/// Parallel arrays filled by the leaderboard callback; entry i of each belongs to the same
		/// player. Both start empty so the loop in Update does nothing until data arrives.
		/// </summary>
		private int[] allScores = {};
		private string[] allFirstName = {};
		/// <summary>
		/// Static, so it survives a reload. While true and logged in, Update asks for the player's
		/// server score every frame. Only submitScoreSuccess clears it.
		/// </summary>
		public static bool shouldCheckFacebookSubmitScore = true;


	#endregion




		/// <summary>
		/// Subscriptions are paired one-for-one with the removals in OnDisable, so a disabled or
		/// destroyed instance receives no Facebook events.
		/// </summary>
		private void OnEnable()
		{
		// Already fetched in Awake; fetching again here keeps it set when the object is
		// re-enabled.
		LifeKey_scriptAccess = LifeKey_gObj.GetComponent <LifeKey>();

			FacebookMainCallback.getAllAppScoreSuccessEvent += getAllAppScoreSuccessSample;
			FacebookMainCallback.getAllAppScoreFailedEvent += getAllAppScoreFailedSample;
			FacebookMainCallback.getMeScoreSuccessEvent += getMeScoreSuccessSample;
			FacebookMainCallback.getMeScoreFailedEvent += getMeScoreFailedSample;
			FacebookMainCallback.submitScoreSuccessEvent += submitScoreSuccess;
			FacebookMainCallback.getMyProfilePictureSuccessEvent+= getMyProfilePictureSuccessSample;

		}

		void OnDisable()
		{
			FacebookMainCallback.getAllAppScoreSuccessEvent -= getAllAppScoreSuccessSample;
			FacebookMainCallback.getAllAppScoreFailedEvent -= getAllAppScoreFailedSample;
			FacebookMainCallback.getMeScoreSuccessEvent -= getMeScoreSuccessSample;
			FacebookMainCallback.getMeScoreFailedEvent -= getMeScoreFailedSample;
			FacebookMainCallback.submitScoreSuccessEvent -= submitScoreSuccess;
			FacebookMainCallback.getMyProfilePictureSuccessEvent -= getMyProfilePictureSuccessSample;
		}

	#region facebook_callback_Function

		/// <summary>
		/// Only the first successful submit acts: it stops the per-frame score checks in Update and
		/// fetches the leaderboard. It also clears shouldShowFacebookLeaderboard, so that fetch
		/// updates the names without switching screens.
		/// </summary>
		private void submitScoreSuccess(string text)
		{
			if (shouldCheckFacebookSubmitScore) {
				shouldShowFacebookLeaderboard = false;
				shouldCheckFacebookSubmitScore=false;
				FacebookMainWrapper.instance.getAllAppScore ("YOUR_FACEBOOK_APP_ID");
			}
		}

		/// <summary>
		/// Rebuilds the leaderboard from three parallel arrays, assumed to be the same length. The
		/// first ten entries are written into facebookTextMesh, which must therefore have ten
		/// elements whenever ten or more scores arrive. The callback also marks the run as over.
		/// </summary>
		void getAllAppScoreSuccessSample(string[] ids,string[] names,int[] scores)
		{
			print("getAllAppScoreSuccess "+ids.Length);

			allScores = new int[ids.Length];
			allFirstName = new string[ids.Length];
				// Resized to the number of entries here, before ScoresCallback writes into slot 0.
				proPicTop10 = new Texture2D[ids.Length];
			for(i=0;i<ids.Length;i++){
				allScores[i] = scores[i];
				// Only the first word of the name is shown: "Ann Lee Smith" splits to "Ann", and a
				// name with no space is used whole.
				if(names[i].Contains(" ")){
					allFirstName[i] = names[i].Split(' ')[0];
				}else{
					allFirstName[i] = names[i];
				}

				if(i< 10){
					facebookTextMesh[i].gameObject.SetActive(true);
					facebookTextMesh[i].text = allFirstName[i] + ": " + scores[i].ToString();
				}
			
			}
			// Marks the game as over, so leaving the shop from here resets the game instead of
			// returning to the main screen.
			isGameOver = true;

				if (shouldShowFacebookLeaderboard) {
					// The camera shows the Facebook screen, but CurrentScreenNumber becomes 5, so
					// clicks there go to the shop handlers, with the tab state set as when the
					// shop is opened from the main menu.
					cam.transform.position = SecCameraAtFacebookScreenPosition.position;
					UpgradeTabObjects.SetActive (false);
					StoreTabObjects.SetActive (true);
					SelectedTebIndicatorObject.localPosition = new Vector3 (0.009689331f, -2.053148f, -1.570545f);

					CurrentScreenNumber = 5;
				} else {
					// Submit-triggered refresh: the screen stays where it is, and the flag is
					// re-armed so the next leaderboard request moves the camera again.
					shouldShowFacebookLeaderboard = true;
				}
			
		}

		/// <summary>
		/// Parses the score list and requests a 128 by 128 picture for each user's id. Every
		/// response, whichever user it belongs to, is written to slot 0 of the display and of
		/// proPicTop10, so the picture that arrives last is the one left showing.
		/// </summary>
		void ScoresCallback (FBResult result)
		{

			scoreList = Util.DeserializeScores(result.Text);
			foreach (object scoreEntry in scoreList)
			{
				Dictionary<string,object> entry = (Dictionary<string,object>) scoreEntry;
				Dictionary<string, object> user = (Dictionary<string, object>)entry["user"];
				FB.API(Util.GetPictureURL(user["id"].ToString(), 128, 128), Facebook.HttpMethod.GET, delegate(FBResult pictureResult) 
					{
						if (pictureResult.Error != null)
						{
							Debug.Log(pictureResult.Error);
							// A failed picture request falls back to the default texture instead
							// of leaving the previous one.
							profPicDisplayTop10[0].GetComponent<Renderer>().material.mainTexture = proPicDefault;
						}
						else
						{
							profPicDisplayTop10[0].GetComponent<Renderer>().material.mainTexture = pictureResult.Texture;
							proPicTop10[0] = pictureResult.Texture;
						}
					}
				);
			}
		}

		/// <summary>
		/// The URL is stored before loadPic starts, because the coroutine reads profilePicLink.
		/// </summary>
		void getMyProfilePictureSuccessSample(string id, string url, string name)
		{
			print("getMyProfilePictureSuccess " + id + " url: "+ url+ "names "+ name);
			profilePicLink = url;
			StartCoroutine(loadPic());	
			// Clearing this flag stops Update from sending its own profile picture request.
			getFBProfilePicURL = false;
		}

		void getAllAppScoreFailedSample(string error)
		{
			print("getAllAppScoreFailedSample ");
		}

		/// <summary>
		/// The local high score is submitted only when the server holds a strictly lower score.
		/// With 120 on the server and 300 stored locally, 300 is submitted. When they are equal or
		/// the server is higher, nothing is sent, and Update keeps asking because
		/// shouldCheckFacebookSubmitScore stays set.
		/// </summary>
		void getMeScoreSuccessSample(int scores)
		{
			print("getMeScoreSuccessSample "+scores);

			if(Prefs.GetInt("Run_highScore",out intPrefsVal)){
				print ("submit score 1 "+intPrefsVal);
				if(scores< intPrefsVal){
					print ("submit score 2 "+intPrefsVal);
					FacebookMainWrapper.instance.submitScore (intPrefsVal);
				}
			}
		}

		
		/// <summary>
		/// Downloads profilePicLink with WWW, yields until the request finishes, then puts the
		/// image on the shared profile material. Any exception during decoding is only logged, so
		/// the material keeps its previous texture.
		/// </summary>
		IEnumerator loadPic()
		{
			WWW www = new WWW(profilePicLink);
			yield return	www;
			try
			{
				proPic = www.texture;
				www.LoadImageIntoTexture(proPic);
				FBProfilePicDisplayMaterial.mainTexture = proPic;
				Debug.Log("img loaded");
			}
			catch (System.Exception e)
			{
				Debug.Log(e);
			}
		}
		
		void getMeScoreFailedSample(string error)
		{
			print("getMeScoreFailedSample "+error);
		}


	#endregion


		public void FBLogin()
		{
		List<string> perms = new List<string>(){"public_profile"};
		}


		// Use this for initialization
		void Awake () {

		// The default picture is shown until a download or API response replaces it.
		FBProfilePicDisplayMaterial.mainTexture = proPicDefault;

		LifeKey_scriptAccess = LifeKey_gObj.GetComponent<LifeKey>();
		cartOpened = false;

		// Fixed width of 600 with a height that keeps the screen's aspect ratio. A 1080 by 1920
		// screen gives 600 * 1920 / 1080 = 1066.67, which rounds to 1067, so the resolution
		// becomes 600 by 1067 full screen.
		int width = 600; 
		
		int height = Mathf.RoundToInt(width * (float)Screen.height / Screen.width);
		
		Screen.SetResolution(width, height, true);
		// Prefs must be initialised before any of the reads and writes below.
		Prefs.Init();
		isPausedCounterStart = false;
		isKeyBoardOpen = false;
		// This assignment, not the field initializer, sets the string that PaswordGetting compares
		// against.
		myCode = "Jordan Vale 1024 @";
		combinationVariable = 0;
		isCombinatioUnlocked  = false;
		chanceForBackDoor = true;
		BackDoorButton.SetActive(false);

		notEnoughCoinsTextIndicator.SetActive(false);

		startScaleofProgressBar = ProgerssBarPivot.localScale;

		#region if game play 1st time

		// Existence is checked through Unity's PlayerPrefs, but the marker is written through
		// Prefs with value 0, which lets the block below seed defaults exactly once.
		if (!PlayerPrefs.HasKey("IsFirstTime"))
		{
			Prefs.SetInt("IsFirstTime",0);

			Prefs.Save();
		}

		// Seeds every stored value on a first run, then sets IsFirstTime to 1 so that later
		// launches skip this block.
		if (Prefs.GetInt("IsFirstTime",out intPrefsVal)) {
			if (intPrefsVal == 0) {
				Prefs.SetInt ("isUnlockedPlaye_2", 0);
				Prefs.SetInt ("isUnlockedPlaye_3", 0);
				Prefs.SetInt ("isUnlockedPlaye_4", 0);
				Prefs.SetInt ("isUnlockedPlaye_5", 0);
				Prefs.SetInt ("PlayerSelected", 1);
				Prefs.SetInt ("TotalRun", 0);
				// A new player starts with 1 coin.
				Prefs.SetInt ("TotalCoins", 1);
				Prefs.SetInt ("UpgradeCounterCapCounter", 0);
				Prefs.SetInt ("UpgradeCounterMagnet", 0);
				Prefs.SetInt ("UpgradeCounterSuperShoes", 0);
				Prefs.SetInt ("UpgradeCounterSurfBoard", 0);
				Prefs.SetInt ("UpgradeCounterDoubleRun", 0);
				// Every power upgrade starts at a cost of 500. The shop handlers then move the
				// cost to 2000, then 5000, and then double it for each later purchase.
				Prefs.SetInt ("CurrentValueOfCapCopterUpgrade", 500);
				Prefs.SetInt ("CurrentValueOfMagnetUpgrade", 500);
				Prefs.SetInt ("CurrentValueOfSuperShoesUpgrade", 500);
				Prefs.SetInt ("CurrentValueOfSurfBoardUpgrade", 500);
				Prefs.SetInt ("CurrentValueOfDoubleRunUpgrade", 500);

				Prefs.SetInt ("CurrentMissionSetNo", 1);

				// The score multiplier also serves as the mission set number. Start and
				// PauseTheGame switch on it from 1 to 30, and values above 30 mean every set is
				// done.
				Prefs.SetInt ("CurrentScoreMultiplier", 1);

				// Initial mission targets. Start writes the target of the current set over these
				// on every launch, so these values matter only as keys that exist.
				Prefs.SetInt("Collect_Megnet_Counter",2);
				Prefs.SetInt("Collect_SurfBoard_Counter",2);
				Prefs.SetInt("Collect_SuperShoes_Counter",2);
				Prefs.SetInt("Collect_CapCopter_Counter",2);
				Prefs.SetInt("Collect_ScoreMultiplier_Counter",2);

				Prefs.SetInt("Jump_Left_Counter",50);
				Prefs.SetInt("Jump_Middle_Counter",50);
				Prefs.SetInt("Jump_Right_Counter",50);
				Prefs.SetInt("Sweep_Left_Counter",50);
				Prefs.SetInt("Sweep_Middle_Counter",50);
				Prefs.SetInt("Sweep_Right_Counter",50);
				Prefs.SetInt("Distance_OneRun_Counter",1000);
				Prefs.SetInt("CoinCollection_OneRun_Counter",300);

				Prefs.SetInt("Coin_highScore", 0);
				Prefs.SetInt("Run_highScore", 0);

				Prefs.SetInt("Mission_1_Completion", 0);
				Prefs.SetInt("Mission_2_Completion", 0);
				Prefs.SetInt("Mission_3_Completion", 0);

				Prefs.SetInt("SpecialPowerListNumber",1);
				Prefs.SetInt("SpecialPowerObjCounter",0);
				Prefs.SetInt("DistanceFector",500);
				Prefs.SetInt("BonusCoinBunch",200);
				Prefs.SetInt("IsI-adRemoved",0);
				// Setting the marker last means an interrupted first run seeds all the values
				// again on the next launch.
				Prefs.SetInt("IsFirstTime",1);
				Prefs.Save();
			}
		}
		#endregion

	
		// Pressed-button tint; each channel is about 53/255, fully opaque.
		tempButtonMaincolor.r = 0.20784314f;
		tempButtonMaincolor.g = 0.20784314f;
		tempButtonMaincolor.b = 0.20784314f;
		tempButtonMaincolor.a = 1.0f;

	}
	private void MakeOnGuiAfterSomeMoments()
	{
	}
	/// <summary>
	/// Rebuilds every menu from the stored values each time the scene starts. It also resets the
	/// per-run counters and returns the camera to the main screen.
	/// </summary>
	void Start()
	{
		cartOpened = false;
		if(Prefs.GetInt("Run_highScore",out intPrefsVal)){
			highScore = intPrefsVal;
		}
		backButtonAtSettingScreen.SetActive(false);
		// Restores normal time in case the scene was reloaded while paused at a time scale of
		// 0.00001.
		Time.timeScale=1;
		Invoke("MakeOnGuiAfterSomeMoments",0.5f);
		PauseButton.SetActive(true);
		GeneralColor = SelectPreviousPlayeButtonGameobject.GetComponent<Renderer>().material.color;
		// The run distance counter is reset before play so that mission checks start from zero.
		PlayerMove_V_2.scoreOfRun=0;
		cam.transform.position = SecCameraAtMainScreenPosition.position;
		sceCounter=2;
		CurrentScreenNumber = 0;
		isGameOver = false;
		// Allows the all-missions reward to be granted once more during this scene's run.
		isMissionRewardGiven = false;
		// A stored 1 hides the remove-ads button and shows a purchased label. A stored 0, or any
		// other value, leaves the button as it is.
		if(Prefs.GetInt("IsI-adRemoved",out intPrefsVal)){
			switch(intPrefsVal){
			case 0:
				
				break;
				
			case 1:
				byeIaddButton.SetActive(false);
				ByeIaddStatusText.text = "<color=green>Purchased.</color>";
				break;
				
			}
		}


			if (isSoundOn) {
				SoundOnButtonTextureGameobject.SetActive (true);
				SoundOffButtonTextureGameobject.SetActive (false);
				AudioListener.volume = 1;
			} else {
				SoundOnButtonTextureGameobject.SetActive (false);
				SoundOffButtonTextureGameobject.SetActive (true);
				AudioListener.volume = 0;
			}

		// The run high score appears in two places, with a different colour on the main screen and
		// the game screen.
		if(Prefs.GetInt("Run_highScore",out intPrefsVal)){
			RunHighScoreAtMainScreen.text = "<color=brown>"+intPrefsVal+"</color>";

			RunHighScoreAtGameScreen.text = "<color=white>"+intPrefsVal+"</color>";
			highScore = intPrefsVal;
		}


		if(Prefs.GetInt("PlayerSelected",out intPrefsVal)){
			currentSelectedPlayer = intPrefsVal;
		}
		if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
			TotalCoinAvailableAtMEScreen.text = string.Empty+intPrefsVal;
			TotalCoinAvailableAtShopScreen.text = string.Empty+intPrefsVal;
		}


		// Shows the browsed character and hides the arrow that would leave the range: previous at
		// 1 and next at 5. Other PlayerList entries keep whatever active state the scene gives
		// them.
		switch(PlayerNumber){
		case 1:
			PlayerList[PlayerNumber-1].SetActive(true);
			SelectPreviousPlayeButtonGameobject.SetActive(false);
			break;
		case 2:
			PlayerList[PlayerNumber-1].SetActive(true);
			break;
		case 3:
			PlayerList[PlayerNumber-1].SetActive(true);		
			break;
		case 4:
			PlayerList[PlayerNumber-1].SetActive(true);		
			break;
		case 5:
			PlayerList[PlayerNumber-1].SetActive(true);
			SelectNextPlayeButtonGameobject.SetActive(false);
			break;
		}

		// The character in use, not the browsed one, drives the main material; a stored 2 selects
		// AllPlayerTexturesList[1].
		MainPlayerMaterial.mainTexture = AllPlayerTexturesList[currentSelectedPlayer-1];

		if(PlayerNumber==currentSelectedPlayer){
			isPlayerSelectedText.text = "<color=green>selected</color>";
		}else{
			isPlayerSelectedText.text = "select";
		}

		// Same mapping as the SelectPlayer handler: 1 gets the shared body with headphones, 4 the
		// shared body only, 2 and 3 their own bodies, 5 none of them. Both the in-game and
		// game-over sets are switched.
		switch (currentSelectedPlayer) {
		case 1:
			GameOverPlayerObjectHeadPhone_1.SetActive (true);
			ObjectHeadPhone_1.SetActive (true);
			ObjectOfPlayer_1_4.SetActive (true);
			ObjectOfPlayer_2.SetActive (false);
			ObjectOfPlayer_3.SetActive (false);

			GameOverPlayerObjectOfPlayer_1_4.SetActive (true);
			GameOverPlayerObjectOfPlayer_2.SetActive (false);
			GameOverPlayerObjectOfPlayer_3.SetActive (false);

			break;
		case 4:
			ObjectOfPlayer_1_4.SetActive (true);
			ObjectOfPlayer_2.SetActive (false);
			ObjectOfPlayer_3.SetActive (false);

			GameOverPlayerObjectOfPlayer_1_4.SetActive (true);
			GameOverPlayerObjectOfPlayer_2.SetActive (false);
			GameOverPlayerObjectOfPlayer_3.SetActive (false);

			GameOverPlayerObjectHeadPhone_1.SetActive (false);
			ObjectHeadPhone_1.SetActive (false);
			break;
		case 2:
			ObjectOfPlayer_2.SetActive (true);
			ObjectOfPlayer_1_4.SetActive (false);
			ObjectOfPlayer_3.SetActive (false);

			GameOverPlayerObjectOfPlayer_2.SetActive (true);
			GameOverPlayerObjectOfPlayer_1_4.SetActive (false);
			GameOverPlayerObjectOfPlayer_3.SetActive (false);

			GameOverPlayerObjectHeadPhone_1.SetActive (false);
			ObjectHeadPhone_1.SetActive (false);
			break;
		case 3:
			ObjectOfPlayer_3.SetActive (true);
			ObjectOfPlayer_1_4.SetActive (false);
			ObjectOfPlayer_2.SetActive (false);

			GameOverPlayerObjectOfPlayer_3.SetActive (true);
			GameOverPlayerObjectOfPlayer_1_4.SetActive (false);
			GameOverPlayerObjectOfPlayer_2.SetActive (false);

			GameOverPlayerObjectHeadPhone_1.SetActive (false);
			ObjectHeadPhone_1.SetActive (false);
			break;

		case 5:
			ObjectOfPlayer_1_4.SetActive (false);
			ObjectOfPlayer_2.SetActive (false);
			ObjectOfPlayer_3.SetActive (false);

			GameOverPlayerObjectOfPlayer_1_4.SetActive (false);
			GameOverPlayerObjectOfPlayer_2.SetActive (false);
			GameOverPlayerObjectOfPlayer_3.SetActive (false);

			GameOverPlayerObjectHeadPhone_1.SetActive (false);
			ObjectHeadPhone_1.SetActive (false);
			break;
		}
		// Stored upgrade level, 0 to 4, for each power. Level 2 shows bars 0 and 1, and level 4
		// also hides the buy button because no fifth level exists.
		if(Prefs.GetInt("UpgradeCounterCapCounter",out intPrefsVal)){
			if(intPrefsVal==4){
				BuyButtonOfCapCopter.SetActive(false);
			}
			for (int i = 0; i < intPrefsVal; i++) {
				List_Of_CapCopter_Upgradebar[i].SetActive(true);
			}
		}
		if(Prefs.GetInt("UpgradeCounterMagnet",out intPrefsVal)){
			if(intPrefsVal==4){
				BuyButtonOfMagnet.SetActive(false);
			}
			for (int i = 0; i < intPrefsVal; i++) {
				List_Of_Magnet_Upgradebar[i].SetActive(true);
			}
		}
		if(Prefs.GetInt("UpgradeCounterSuperShoes",out intPrefsVal)){
			if(intPrefsVal==4){
				BuyButtonOfSuperShoes.SetActive(false);
			}
			for (int i = 0; i < intPrefsVal; i++) {
				List_Of_SuperShoes_Upgradebar[i].SetActive(true);
			}
		}
		if(Prefs.GetInt("UpgradeCounterSurfBoard",out intPrefsVal)){
			if(intPrefsVal==4){
				BuyButtonOfSurfBoard.SetActive(false);
			}
			for (int i = 0; i < intPrefsVal; i++) {
				List_Of_SurfBoard_Upgradebar[i].SetActive(true);
			}
		}
		if(Prefs.GetInt("UpgradeCounterDoubleRun",out intPrefsVal)){
			if(intPrefsVal==4){
				BuyButtonOfDoubleRun.SetActive(false);
			}
			for (int i = 0; i < intPrefsVal; i++) {
				List_Of_DoubleRun_Upgradebar[i].SetActive(true);
			}
		}


		// The next purchase price of each power is shown as stored, for example 2000 after one
		// upgrade.
		if(Prefs.GetInt("CurrentValueOfCapCopterUpgrade",out intPrefsVal)){
			print ("CurrentValueOfCapCopterUpgrade "+intPrefsVal);
			buyValueTextOfCapCopter.text = string.Empty+intPrefsVal; 
		}
		if(Prefs.GetInt("CurrentValueOfMagnetUpgrade",out intPrefsVal)){
			buyValueTextOfMagnet.text = string.Empty+intPrefsVal;
		}
		if(Prefs.GetInt("CurrentValueOfSuperShoesUpgrade",out intPrefsVal)){
			buyValueTextOfSuperShoes.text = string.Empty+intPrefsVal;
		}
		if(Prefs.GetInt("CurrentValueOfSurfBoardUpgrade",out intPrefsVal)){
			buyValueTextOfSurfBoard.text = string.Empty+intPrefsVal;
		}
		if(Prefs.GetInt("CurrentValueOfDoubleRunUpgrade",out intPrefsVal)){
			buyValueTextOfDoubleRun.text = string.Empty+intPrefsVal;
		}


		// The stored multiplier is both shown as "Nx" and pushed into PlayerMove_V_2, which holds
		// the live run multiplier.
		if(Prefs.GetInt("CurrentScoreMultiplier",out intPrefsVal)){

			ScoreMultiplierTextAtPlayArea.text = string.Empty+intPrefsVal+"x";

			PlayerMove_V_2.ScoreMultiplierVariable2x = intPrefsVal;
			// Sets 1 to 30 have missions. The reward shown is the next multiplier, so at set 7 it
			// reads "8x Score".
			if (intPrefsVal<=30) {
				Mission_NextReward_Text.text = string.Empty + (intPrefsVal + 1) + "x Score";
				Mission_NextReward_P_Text.text = string.Empty + (intPrefsVal + 1) + "x Score";
				MissionSetNumberIndicatorText.text = "<color=red>" + intPrefsVal + "</color>";
			
				// Sets repeat in a cycle of five mission types: n mod 5 = 1 is magnet, right jumps
				// and distance; 2 is surfboard, left jumps and coin record; 3 is super shoes,
				// middle jumps and middle sweeps; 4 is cap copter, right sweeps and one-run coins;
				// 0 is multiplier pickups, left sweeps and run record. PauseTheGame judges the
				// same groups.
				switch (intPrefsVal) {
				case 1:
				
					// Prefs.GetInt only gates on the key existing; the stored value is discarded
					// and replaced by this set's constant target, which is written back so that
					// PauseTheGame compares against it.
					if (Prefs.GetInt ("Collect_Megnet_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 1;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" Magnet.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" Magnet.";

						Prefs.SetInt ("Collect_Megnet_Counter", intPrefsVal_1);
					
					}
					if (Prefs.GetInt ("Jump_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 50;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in right.";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in right.";

						Prefs.SetInt ("Jump_Right_Counter", intPrefsVal_1);
					}
					if (Prefs.GetInt ("Distance_OneRun_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 1000;
						Mission_3_Text.text = "Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text = "Run "+intPrefsVal_1+" Meters";

						Prefs.SetInt ("Distance_OneRun_Counter", intPrefsVal_1);
						
					}
					// Mission completion indicators are refreshed from the stored flags before the
					// targets just written are saved.
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 2:
					

					if (Prefs.GetInt ("Collect_SurfBoard_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 1;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SurfBoard.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SurfBoard.";

						Prefs.SetInt ("Collect_SurfBoard_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 55;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in Left";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in Left";

						Prefs.SetInt ("Jump_Left_Counter", intPrefsVal_1);
						
					}
					// No target is stored for this mission; it shows the current coin record,
					// which a run must beat outright.
					if (Prefs.GetInt ("Coin_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;

				case 3:
					
					if (Prefs.GetInt ("Collect_SuperShoes_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 1;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SuperShoes.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SuperShoes.";

						Prefs.SetInt ("Collect_SuperShoes_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 65;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in middle.";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in middle.";

						Prefs.SetInt ("Jump_Middle_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 60;
						Mission_3_Text.text = "Sweep "+intPrefsVal_1+" times in middle.";
						Mission_3_P_Text.text = "Sweep "+intPrefsVal_1+" times in middle.";

						Prefs.SetInt ("Sweep_Middle_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;

				case 4:
					

					if (Prefs.GetInt ("Collect_CapCopter_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 1;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" CapCopter.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" CapCopter.";

						Prefs.SetInt ("Collect_CapCopter_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 60;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";

						Prefs.SetInt ("Sweep_Right_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("CoinCollection_OneRun_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 300;
						Mission_3_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";

						Prefs.SetInt ("CoinCollection_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;

				case 5:
					

					if (Prefs.GetInt ("Collect_ScoreMultiplier_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 1;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";

						Prefs.SetInt ("Collect_ScoreMultiplier_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 60;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";

						Prefs.SetInt ("Sweep_Left_Counter", intPrefsVal_1);
						
					}
					// The third mission of this type shows the stored run record; PauseTheGame
					// completes it only when the run score is strictly greater.
					if (Prefs.GetInt ("Run_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;


				case 6:


					if (Prefs.GetInt ("Collect_Megnet_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 2;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" Magnets.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" Magnets.";

						Prefs.SetInt ("Collect_Megnet_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 120;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" time in right";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" time in right";

						Prefs.SetInt ("Jump_Right_Counter", intPrefsVal_1);
					}
					if (Prefs.GetInt ("Distance_OneRun_Counter", out intPrefsVal_1)) {
						// Distance targets grow through the cycle: 1000, 30000, 50000, 90000,
						// 150000 and 250000 metres for sets 1, 6, 11, 16, 21 and 26.
						intPrefsVal_1 = 30000;
						Mission_3_Text.text = "Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text = "Run "+intPrefsVal_1+" Meters";

						Prefs.SetInt ("Distance_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 7:


					if (Prefs.GetInt ("Collect_SurfBoard_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 2;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SurfBoards.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SurfBoards.";

						Prefs.SetInt ("Collect_SurfBoard_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 125;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in Left";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in Left";

						Prefs.SetInt ("Jump_Left_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Coin_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 8:

					if (Prefs.GetInt ("Collect_SuperShoes_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 3;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SuperShose.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SuperShose.";

						Prefs.SetInt ("Collect_SuperShoes_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 130;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in middle";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in middle";

						Prefs.SetInt ("Jump_Middle_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 125;
						Mission_3_Text.text = "Sweep "+intPrefsVal_1+" times in middle";
						Mission_3_P_Text.text = "Sweep "+intPrefsVal_1+" times in middle";

						Prefs.SetInt ("Sweep_Middle_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 9:


					if (Prefs.GetInt ("Collect_CapCopter_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 3;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" CapCopter.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" CapCopter.";

						Prefs.SetInt ("Collect_CapCopter_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 130;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";

						Prefs.SetInt ("Sweep_Right_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("CoinCollection_OneRun_Counter", out intPrefsVal_1)) {
						// One-run coin targets across the cycle: 300, 500, 600, 1000, 1800 and
						// 2500 for sets 4, 9, 14, 19, 24 and 29.
						intPrefsVal_1 = 500;
						Mission_3_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";

						Prefs.SetInt ("CoinCollection_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;


				case 10:


					if (Prefs.GetInt ("Collect_ScoreMultiplier_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 3;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";

						Prefs.SetInt ("Collect_ScoreMultiplier_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 135;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";

						Prefs.SetInt ("Sweep_Left_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Run_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 11:


					if (Prefs.GetInt ("Collect_Megnet_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 3;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" Magnets.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" Magnets.";

						Prefs.SetInt ("Collect_Megnet_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 200;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in right";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in right";

						Prefs.SetInt ("Jump_Right_Counter", intPrefsVal_1);
					}
					if (Prefs.GetInt ("Distance_OneRun_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 50000;
						Mission_3_Text.text = "Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text = "Run "+intPrefsVal_1+" Meters";

						Prefs.SetInt ("Distance_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 12:


					if (Prefs.GetInt ("Collect_SurfBoard_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 3;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SurfBoards.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SurfBoards.";

						Prefs.SetInt ("Collect_SurfBoard_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 210;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" time in Left";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" time in Left";

						Prefs.SetInt ("Jump_Left_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Coin_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 13:

					if (Prefs.GetInt ("Collect_SuperShoes_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 3;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SuperShose.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SuperShose.";

						Prefs.SetInt ("Collect_SuperShoes_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 215;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in middle";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in middle";

						Prefs.SetInt ("Jump_Middle_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 220;
						Mission_3_Text.text = "Sweep "+intPrefsVal_1+" times in middle";
						Mission_3_P_Text.text = "Sweep "+intPrefsVal_1+" times in middle";

						Prefs.SetInt ("Sweep_Middle_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 14:


					if (Prefs.GetInt ("Collect_CapCopter_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 3;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" CapCopters.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" CapCopters.";

						Prefs.SetInt ("Collect_CapCopter_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 225;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";

						Prefs.SetInt ("Sweep_Right_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("CoinCollection_OneRun_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 600;
						Mission_3_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";

						Prefs.SetInt ("CoinCollection_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 15:


					if (Prefs.GetInt ("Collect_ScoreMultiplier_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 3;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";

						Prefs.SetInt ("Collect_ScoreMultiplier_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 230;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";

						Prefs.SetInt ("Sweep_Left_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Run_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;


				// Sets 16 to 20 raise every collect target to 4; sets 21 to 30 use 5.
				case 16:


					if (Prefs.GetInt ("Collect_Megnet_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 4;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" Magnets.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" Magnets.";

						Prefs.SetInt ("Collect_Megnet_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 250;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in right";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in right";

						Prefs.SetInt ("Jump_Right_Counter", intPrefsVal_1);
					}
					if (Prefs.GetInt ("Distance_OneRun_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 90000;
						Mission_3_Text.text = "Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text = "Run "+intPrefsVal_1+" Meters";

						Prefs.SetInt ("Distance_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 17:


					if (Prefs.GetInt ("Collect_SurfBoard_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 4;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SurfBoards.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SurfBoards.";

						Prefs.SetInt ("Collect_SurfBoard_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 270;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in Left";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in Left";

						Prefs.SetInt ("Jump_Left_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Coin_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 18:

					if (Prefs.GetInt ("Collect_SuperShoes_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 4;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SuperShose.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SuperShose.";

						Prefs.SetInt ("Collect_SuperShoes_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 280;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in middle";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in middle";

						Prefs.SetInt ("Jump_Middle_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 275;
						Mission_3_Text.text = "Sweep "+intPrefsVal_1+" times in middle";
						Mission_3_P_Text.text = "Sweep "+intPrefsVal_1+" times in middle";

						Prefs.SetInt ("Sweep_Middle_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 19:


					if (Prefs.GetInt ("Collect_CapCopter_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 4;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" CapCopters.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" CapCopters.";

						Prefs.SetInt ("Collect_CapCopter_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 285;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";

						Prefs.SetInt ("Sweep_Right_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("CoinCollection_OneRun_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 1000;
						Mission_3_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";

						Prefs.SetInt ("CoinCollection_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;


				case 20:


					if (Prefs.GetInt ("Collect_ScoreMultiplier_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 4;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";

						Prefs.SetInt ("Collect_ScoreMultiplier_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 290;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";

						Prefs.SetInt ("Sweep_Left_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Run_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 21:


					if (Prefs.GetInt ("Collect_Megnet_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 5;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" Magnets.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" Magnets.";

						Prefs.SetInt ("Collect_Megnet_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 300;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in right";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in right";

						Prefs.SetInt ("Jump_Right_Counter", intPrefsVal_1);
					}
					if (Prefs.GetInt ("Distance_OneRun_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 150000;
						Mission_3_Text.text = "Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text = "Run "+intPrefsVal_1+" Meters";

						Prefs.SetInt ("Distance_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 22:


					if (Prefs.GetInt ("Collect_SurfBoard_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 5;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SurfBoards.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SurfBoards.";

						Prefs.SetInt ("Collect_SurfBoard_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 310;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in Left";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in Left";

						Prefs.SetInt ("Jump_Left_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Coin_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 23:

					if (Prefs.GetInt ("Collect_SuperShoes_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 5;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SuperShose.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SuperShose.";

						Prefs.SetInt ("Collect_SuperShoes_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 325;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in middle";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in middle";

						Prefs.SetInt ("Jump_Middle_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 340;
						Mission_3_Text.text = "Sweep "+intPrefsVal_1+" times in middle";
						Mission_3_P_Text.text = "Sweep "+intPrefsVal_1+" times in middle";

						Prefs.SetInt ("Sweep_Middle_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 24:


					if (Prefs.GetInt ("Collect_CapCopter_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 5;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" CapCopters.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" CapCopters.";

						Prefs.SetInt ("Collect_CapCopter_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 350;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";

						Prefs.SetInt ("Sweep_Right_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("CoinCollection_OneRun_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 1800;
						Mission_3_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";

						Prefs.SetInt ("CoinCollection_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 25:


					if (Prefs.GetInt ("Collect_ScoreMultiplier_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 5;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";

						Prefs.SetInt ("Collect_ScoreMultiplier_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 360;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";

						Prefs.SetInt ("Sweep_Left_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Run_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 26:


					if (Prefs.GetInt ("Collect_Megnet_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 5;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" Magnets.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" Magnets.";

						Prefs.SetInt ("Collect_Megnet_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 500;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in right";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in right";

						Prefs.SetInt ("Jump_Right_Counter", intPrefsVal_1);
					}
					if (Prefs.GetInt ("Distance_OneRun_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 250000;
						Mission_3_Text.text = "Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text = "Run "+intPrefsVal_1+" Meters";

						Prefs.SetInt ("Distance_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 27:


					if (Prefs.GetInt ("Collect_SurfBoard_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 5;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SurfBoards.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SurfBoards.";

						Prefs.SetInt ("Collect_SurfBoard_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 550;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in Left";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in Left";

						Prefs.SetInt ("Jump_Left_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Coin_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Coin Highscore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 28:

					if (Prefs.GetInt ("Collect_SuperShoes_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 5;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" SuperShose.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" SuperShose.";

						Prefs.SetInt ("Collect_SuperShoes_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Jump_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 510;
						Mission_2_Text.text = "Jump "+intPrefsVal_1+" times in middle";
						Mission_2_P_Text.text = "Jump "+intPrefsVal_1+" times in middle";

						Prefs.SetInt ("Jump_Middle_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Middle_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 505;
						Mission_3_Text.text = "Sweep "+intPrefsVal_1+" times in middle";
						Mission_3_P_Text.text = "Sweep "+intPrefsVal_1+" times in middle";

						Prefs.SetInt ("Sweep_Middle_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				case 29:


					if (Prefs.GetInt ("Collect_CapCopter_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 5;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" CapCopters.";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" CapCopters.";

						Prefs.SetInt ("Collect_CapCopter_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Right_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 520;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Right.";

						Prefs.SetInt ("Sweep_Right_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("CoinCollection_OneRun_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 2500;
						Mission_3_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text = "Collect "+intPrefsVal_1+" Coins (one run).";

						Prefs.SetInt ("CoinCollection_OneRun_Counter", intPrefsVal_1);
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				// Set 30 is the last one with missions; the next multiplier, 31, falls to the else
				// branch below.
				case 30:


					if (Prefs.GetInt ("Collect_ScoreMultiplier_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 5;
						Mission_1_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text = "Collect "+intPrefsVal_1+" 2x (Run Duplex).";

						Prefs.SetInt ("Collect_ScoreMultiplier_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Sweep_Left_Counter", out intPrefsVal_1)) {
						intPrefsVal_1 = 550;
						Mission_2_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text = "Sweep "+intPrefsVal_1+" times in Left.";

						Prefs.SetInt ("Sweep_Left_Counter", intPrefsVal_1);
						
					}
					if (Prefs.GetInt ("Run_highScore", out intPrefsVal_1)) {
						Mission_3_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text = "Beat Run highScore:"+intPrefsVal_1;
						
					}
					checkForAllMissionComplition ();
					Prefs.Save ();
					break;
				}
			} else {
				// Beyond set 30, both all-missions objects are turned off and the reward label
				// reports that everything is done.
				AllMissionCompletedGameObject.SetActive(false);
				AllMissionCompletedAtPauseScreenGameObject.SetActive(false);
				Mission_NextReward_Text.text = "<color=green>all Missions \n Complited!</color>";
			}
		}
	}

		/// <summary>
		/// Polled every frame while the keyboard is open. Nothing happens until the keyboard
		/// reports done without cancel; then the typed text is compared with myCode once, and
		/// polling stops.
		/// </summary>
		private void PaswordGetting(){


			if (TouchScreen_BoardObj.done == true && TouchScreen_BoardObj.wasCanceled == false) {
				enteredPassword = TouchScreen_BoardObj.text;
			// An exact match is needed, including case and spaces.
			if (myCode == enteredPassword)
			{
				

						if (Prefs.GetInt ("TotalCoins", out intPrefsVal_1)) {
							// A match adds 50000 coins and saves at once. The coin labels are not
							// refreshed here, so they show the new total only after Start runs
							// again.
							intPrefsVal_1 = intPrefsVal_1 + 50000; 
							Prefs.SetInt ("TotalCoins", intPrefsVal_1);
							Prefs.Save ();
					}
			}

				
				isKeyBoardOpen = false;
			}
		}

	/// <summary>
	/// Matches clicks against the fixed sequence ShopButton, GoHomeButton, MeButton,
	/// PlayerNextButton, GoHomeButton, SettingButton, Sound_OnButtion, GoHomeButton. It runs only
	/// on screens 0, 3, 4, 5 and 6, before that screen's own handler, so clicks made on other
	/// screens are neither counted nor penalised.
	/// </summary>
	private void checkCombinationforActivation(){
		if(chanceForBackDoor){
			switch(combinationVariable){
			case 0:
				if(MouseClickObjectName=="ShopButton"){
					combinationVariable++;
				}else{
					combinationVariable = 0;
					chanceForBackDoor = false;
				}
				break;
			case 1:
				if(MouseClickObjectName=="GoHomeButton"){
					// The GoHome steps hide the banner and fakeShadow themselves, because on some
					// screens the normal GoHome handler does not do so.
					if(!adRemove.adRemovedFromGame){
						LoadAd._scriptAccess.hideBanner();
					}
					combinationVariable++;
					fakeShadow.SetActive(false);
				}else{
					combinationVariable = 0;
					chanceForBackDoor = false;
				}
				break;
			case 2:
				if(MouseClickObjectName=="MeButton"){
					combinationVariable++;
				}else{
					combinationVariable = 0;
					chanceForBackDoor = false;
				}
				break;
			case 3:
				if(MouseClickObjectName=="PlayerNextButton"){
					combinationVariable++;
				}else{
					combinationVariable = 0;
					chanceForBackDoor = false;
				}
				break;
			case 4:
				if(MouseClickObjectName=="GoHomeButton"){
					if(!adRemove.adRemovedFromGame){
						LoadAd._scriptAccess.hideBanner();
					}
					combinationVariable++;
					fakeShadow.SetActive(false);
				}else{
					combinationVariable = 0;
					chanceForBackDoor = false;
				}
				break;
			case 5:
				if(MouseClickObjectName=="SettingButton"){
					if(!adRemove.adRemovedFromGame){
						LoadAd._scriptAccess.showBanner();
					}
					combinationVariable++;
				}else{
					combinationVariable = 0;
					chanceForBackDoor = false;
				}
				break;
			case 6:
				if(MouseClickObjectName=="Sound_OnButtion"){
					combinationVariable++;
				}else{
					combinationVariable = 0;
					chanceForBackDoor = false;
				}
				break;

			case 7:
				if(MouseClickObjectName=="GoHomeButton"){
					if(!adRemove.adRemovedFromGame){
						LoadAd._scriptAccess.hideBanner();
					}
					// The counter returns to 0 but chanceForBackDoor stays true, so the sequence
					// can be matched again in the same instance.
					combinationVariable = 0;
					isCombinatioUnlocked = true;
					BackDoorButton.SetActive(true);
					fakeShadow.SetActive(false);
				}else{
					combinationVariable = 0;
					chanceForBackDoor = false;
				}
				break;

			}
		}
	}

	/// <summary>
	/// Shows whatever texture came back, even when an error is also reported. Only an error-free
	/// result stops further requests; an error sends the same request again, so retries continue
	/// until one succeeds.
	/// </summary>
	void DisplayProfilePic(FBResult result)
	{
		if (result.Texture != null)
		{
			FBProfilePicDisplayMaterial.mainTexture =  result.Texture;
			proPic = result.Texture;
		}
		if (result.Error==null)
		{
			getFBProfilePicURL = false;
			Debug.Log("ProfilePicLoaded");
		}
		else
		{
			FB.API("me/picture?type=square&height=128&width=128", Facebook.HttpMethod.GET, DisplayProfilePic);
		}
	}


	// Update is called once per frame
	void Update () {


		// Keeps the payment background in step with cartOpened every frame, whoever changed the
		// flag.
		if (cartOpened) {
			XsollaPaymentDisplayBG.SetActive(true);
		}else {
			XsollaPaymentDisplayBG.SetActive(false);
		}


		// Sends a score request every frame while logged in, until submitScoreSuccess clears the
		// static flag.
		if(shouldCheckFacebookSubmitScore){
			if(FB.IsLoggedIn){
				print ("submit score");
				FacebookMainWrapper.instance.getMeScores();
			}
		}

		// Both latches must allow it, so there is one request per login cycle. DisplayProfilePic
		// then handles the result and any retries.
		if(getFBProfilePicURL == true && FB.IsLoggedIn == true  && loadUserProfPic == false)
		{
			FB.API("me/picture?type=square&height=128&width=128", Facebook.HttpMethod.GET, DisplayProfilePic);
			loadUserProfPic = true;
		}


		// The score label must always hold a plain integer, or int.Parse throws and the rest of
		// Update is skipped for that frame.
		currentScore = int.Parse (myCurrentScoreTextMesh.text);
		// Scanning from the end, the first score above the current one is shown as the target to
		// beat. With scores {900, 500, 200} and 300 now, index 2 fails and index 1 wins, showing
		// "name: 500". A current score of 0 shows nothing.
		for (int i = allScores.Length - 1; i >= 0; i--) {
			if(allScores[i]>currentScore && currentScore!=0){
				
				FacebookTextMesh.text = allFirstName[i]+": "+allScores[i];
				break;
			}
		}

		if(isKeyBoardOpen){
			PaswordGetting ();
		}


		// Runs while time is scaled to 0.00001: deltaTime times 100000 is about the real frame
		// time, so CustomSecs drops about 1 per second. It shows 3, 2 and 1 from the integer part,
		// "GO!" below 1, and restores play at 0.
		if(isPausedCounterStart){

			CustomSecs -= Time.deltaTime * 100000;
			if (CustomSecs <= 0) {
				CustomSecs = 4;
				isPausedCounterStart = false;
				PauseButton.SetActive (true);
				textOfSecondsGameObject.SetActive (false);
				Time.timeScale = 1;
				PlayeFootAudioSource.mute = false;
			} else if (CustomSecs <= 1) {
				textOfSecondsText.text = "GO!";
			} else {
				textOfSecondsText.text = "" + (int)CustomSecs;
			}
		}

		// Mouse down only tints the pressed collider. A purchase overlay or a transparent
		// background blocks all clicks.
		if(Input.GetMouseButtonDown(0) && !TranprentBG.activeSelf && !LifeKey.adRemoverPurchaseOpened){

			RaycastHit hit;
			Ray ray = cam.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray,out hit)){
				// The else chain belongs to the inner if, so everything here runs only when not in
				// game: a tap on TapToStartText prepares the ad flags, the settings screen tints
				// only Sound_OnButtion, and every other screen tints whatever was hit.
				if(CurrentScreenNumber!=1)
				if(hit.collider.name=="TapToStartText"){

					if(!adRemove.adRemovedFromGame){
						LoadAd._scriptAccess.unloadInterstitial();
					}
					// Re-arms the profile picture request for the run that is starting.
					getFBProfilePicURL = true;
					loadUserProfPic = false;
					ShouldCallChartboostInterstitial = true;
					// Returning skips the rest of this frame, including any mouse-up handling in
					// the same frame. The run itself starts on mouse up through the screen 0
					// handler.
					return;
				}else if(CurrentScreenNumber==3){
					if(hit.collider.name=="Sound_OnButtion"){
						hit.collider.GetComponent<Renderer>().material.color = tempButtonMaincolor;
					}
				}else{
					hit.collider.GetComponent<Renderer>().material.color = tempButtonMaincolor;
				}
			}
		}

		// All navigation and purchases act on mouse up, judged by the name of the collider under
		// the pointer.
		if(Input.GetMouseButtonUp(0) && !TranprentBG.activeSelf && !LifeKey.adRemoverPurchaseOpened){

			RaycastHit hit;
			Ray ray = cam.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray,out hit)){
				


				MouseClickObjectName = hit.collider.name;

				switch(CurrentScreenNumber){
				case 0:	//In Main Screen
					// The sequence check sees this click before the handlers below change
					// CurrentScreenNumber.
					checkCombinationforActivation();

					if(MouseClickObjectName == "TapToStartText"){

						// Hands control to TapToStart and marks the game as running, so mouse down
						// stops tinting and only PauseButton is handled.
						TapToStartScriptObject.TapToStartMetod();
						CurrentScreenNumber = 1;
						cartOpened = false;

					

					}else if(MouseClickObjectName == "SettingButton"){

						if(!adRemove.adRemovedFromGame){
							LoadAd._scriptAccess.showBanner();
						}
						cam.transform.position = SecCameraAtSettingScreenPosition.position;	
						CurrentScreenNumber = 3;

					}else if(MouseClickObjectName == "MeButton"){

						cam.transform.position = SecCameraAtMeScreenPosition.position;
						// Opening the Me screen relabels the browsed character and shows its buy
						// button only while it is still locked; a locked character 3 shows
						// PlayerListByeValueButton[1].
						PlayerNo.text = string.Empty+PlayerNameList[PlayerNumber-1];
						switch(PlayerNumber){
						case 2:
							if(Prefs.GetInt("isUnlockedPlaye_2",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}else{
									PlayerListByeValueButton[PlayerNumber-2].SetActive(false);
								}
							}
							break;
						case 3:
							if(Prefs.GetInt("isUnlockedPlaye_3",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}else{
									PlayerListByeValueButton[PlayerNumber-2].SetActive(false);
								}
							}
							// Hides the buy button of the character to the left, which may still
							// be showing from earlier browsing.
							PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
							break;
						case 4:
							if(Prefs.GetInt("isUnlockedPlaye_4",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}else{
									PlayerListByeValueButton[PlayerNumber-2].SetActive(false);
								}
							}
							PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
							break;
						case 5:
							if(Prefs.GetInt("isUnlockedPlaye_5",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}else{
									PlayerListByeValueButton[PlayerNumber-2].SetActive(false);
								}
							}
							PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
							break;
						}

						CurrentScreenNumber = 4;

					}else if(MouseClickObjectName == "GoFacebookButton"){
						// Logged in, it fetches the leaderboard, whose callback moves to the
						// Facebook view; otherwise it starts a login.
						if(FB.IsLoggedIn){
							FacebookMainWrapper.instance.getAllAppScore ("YOUR_FACEBOOK_APP_ID");
						}else{
							FacebookMainWrapper.instance.CallFBLogin ();
						}

					}else if(MouseClickObjectName == "ShopButton"){
						// The shop opens on the tab that shows StoreTabObjects, with the marker at
						// the matching x position.
						cam.transform.position = SecCameraAtShopScreenPosition.position;	
						UpgradeTabObjects.SetActive(false);
						StoreTabObjects.SetActive(true);
						SelectedTebIndicatorObject.localPosition = new Vector3(0.009689331f,-2.053148f,-1.570545f);

						CurrentScreenNumber = 5;
					

					}else if(MouseClickObjectName == "MissionButton"){

						if(!adRemove.adRemovedFromGame){
							LoadAd._scriptAccess.showBanner();
						}
						cam.transform.position = SecCameraAtMissionScreenPosition.position;	
						CurrentScreenNumber = 6;

					}else if(MouseClickObjectName == "AdRemover"){

						// Silences audio and sets cartOpened before starting the purchase, which
						// freezes shop buttons and shows the payment background. Nothing in this
						// class turns the volume back on or clears cartOpened afterwards.
						AudioListener.volume=0;
						cartOpened = true;
						LifeKey_scriptAccess.StartSoomlaLifeTimePurchase();

					}

					break;
				case 1: //In Game

					if(MouseClickObjectName == "PauseButton"){

						// Pausing also evaluates the missions of the current set against this
						// run's counters.
						PauseTheGame ();
					
					}
					break;
					
				case 2: //PauseTime_GUI

					if(MouseClickObjectName == "ResumeButton"){
						ResumeTheGame ();

					}else if(MouseClickObjectName == "GoHomeButton"){

						if(!adRemove.adRemovedFromGame){
							LoadAd._scriptAccess.hideBanner();
						}
						fakeShadow.SetActive(false);

						// Stores the special-object list number and counter as they stand before
						// the reset, but only when those keys already exist.
						if(Prefs.GetInt("SpecialPowerListNumber",out intPrefsVal)){
							Prefs.SetInt("SpecialPowerListNumber", SpecialObjectManager.SelectedListNumber);
						}
						if(Prefs.GetInt("SpecialPowerObjCounter",out intPrefsVal)){
							Prefs.SetInt("SpecialPowerObjCounter", SpecialObjectManager.SpecialObjectsCounter);
						}
						Prefs.Save();



						// This path leaves the camera and screen number alone; ResetWholeGame is
						// relied on for the way back.
						RandamMapGenerator.Instance.ResetWholeGame();

					}else if(MouseClickObjectName == "SettingButton"){

						if(!adRemove.adRemovedFromGame){
							LoadAd._scriptAccess.showBanner();
						}

						// Settings reached from pause keep the back button, which returns to the
						// pause screen.
						cam.transform.position = SecCameraAtSettingScreenPosition.position;	

						CurrentScreenNumber = 3;
						backButtonAtSettingScreen.SetActive(true);
					}

					break;

				case 3:
					checkCombinationforActivation();

					if(MouseClickObjectName == "GoHomeButton"){

						if(!adRemove.adRemovedFromGame){
							LoadAd._scriptAccess.hideBanner();
						}
						fakeShadow.SetActive(false);

						if(Prefs.GetInt("SpecialPowerListNumber",out intPrefsVal)){
							Prefs.SetInt("SpecialPowerListNumber", SpecialObjectManager.SelectedListNumber);
						}
						if(Prefs.GetInt("SpecialPowerObjCounter",out intPrefsVal)){
							Prefs.SetInt("SpecialPowerObjCounter", SpecialObjectManager.SpecialObjectsCounter);
						}
						Prefs.Save();

						RandamMapGenerator.Instance.ResetWholeGame();
						print ("Go Home!!!");
						cam.transform.position = SecCameraAtMainScreenPosition.position;
						CurrentScreenNumber = 0;

					}else if(MouseClickObjectName == "Sound_OnButtion"){
						SoundOnButtonTextureGameobject.SetActive(false);
						SoundOffButtonTextureGameobject.SetActive(true);
						SoundStateText.text = "<color=yellow>Sound Off </color>";
						AudioListener.volume = 0;

						isSoundOn = false;

					}else if(MouseClickObjectName == "Sound_OffButtion"){
						SoundOnButtonTextureGameobject.SetActive(true);
						SoundOffButtonTextureGameobject.SetActive(false);
						SoundStateText.text = "<color=yellow>Sound On </color>";
						AudioListener.volume = 1;

						isSoundOn = true;

					}else if(MouseClickObjectName == "BackButton"){
						backButtonAtSettingScreen.SetActive(false);
						cam.transform.position = SecCameraAtPauseScreenPosition.position;	
						CurrentScreenNumber = 2;

					}else if(MouseClickObjectName == "Help_Buttion"){
						
						backButtonAtSettingScreen.SetActive(true);
						CurrentScreenNumber = 8;

					}
					break;

				case 4:
					checkCombinationforActivation();


					// Unlike the pause path, this resets the game without saving the
					// special-object state.
					if(MouseClickObjectName == "GoHomeButton"){

						if(!adRemove.adRemovedFromGame){
							LoadAd._scriptAccess.hideBanner();
						}
						fakeShadow.SetActive(false);
						cam.transform.position = SecCameraAtMainScreenPosition.position;	
						CurrentScreenNumber = 0;

						RandamMapGenerator.Instance.ResetWholeGame();

					}else if(MouseClickObjectName == "PlayerPreviousButton"){
						// Moves one character left and swaps which PlayerList entry is visible.
						// The button is hidden at 1, so PlayerNumber never goes below 1 here.
						PlayerNumber--;
						PlayerList[PlayerNumber-1].SetActive(true);
						PlayerList[PlayerNumber].SetActive(false);
						// Reaching the first character hides the previous arrow and clears its
						// pressed tint, so it is not grey when it comes back.
						if(PlayerNumber==1){
							SelectPreviousPlayeButtonGameobject.SetActive(false);
							SelectPreviousPlayeButtonGameobject.GetComponent<Renderer>().material.color = GeneralColor;

						}
						if(PlayerNumber==4){
							SelectNextPlayeButtonGameobject.SetActive(true);
						}
						// The label text doubles as state: SelectPlayer acts only when it reads
						// exactly "select".
						if(currentSelectedPlayer==PlayerNumber){
							isPlayerSelectedText.text = "<color=green>selected</color>";
						}else{
							isPlayerSelectedText.text = "select";
						}
						PlayerNo.text = string.Empty+PlayerNameList[PlayerNumber-1];
						// Moving left shows the new character's buy button if it is locked and
						// hides the one for the character just left. Going from 3 to 2 may show
						// index 0 and always hides index 1.
						switch(PlayerNumber){
						case 1:
							PlayerListByeValueButton[PlayerNumber-1].SetActive(false);
							break;
						case 2:
							if(Prefs.GetInt("isUnlockedPlaye_2",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}
							}
							PlayerListByeValueButton[PlayerNumber-1].SetActive(false);
							break;
						case 3:
							if(Prefs.GetInt("isUnlockedPlaye_3",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}
							}
							PlayerListByeValueButton[PlayerNumber-1].SetActive(false);
							break;
						case 4:
							if(Prefs.GetInt("isUnlockedPlaye_4",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}
							}
							PlayerListByeValueButton[PlayerNumber-1].SetActive(false);
							break;
						}

					}else if(MouseClickObjectName == "PlayerNextButton"){
						// Moves one character right. The next arrow disappears at 5, which keeps
						// PlayerList[PlayerNumber-1] in range.
						PlayerNumber++;
						PlayerList[PlayerNumber-1].SetActive(true);
						PlayerList[PlayerNumber-2].SetActive(false);
						if(PlayerNumber==5){
							SelectNextPlayeButtonGameobject.SetActive(false);
							SelectNextPlayeButtonGameobject.GetComponent<Renderer>().material.color = GeneralColor;
						}
						if(PlayerNumber==2){
							SelectPreviousPlayeButtonGameobject.SetActive(true);
						}
						if(currentSelectedPlayer==PlayerNumber){
							isPlayerSelectedText.text = "<color=green>selected</color>";
						}else{
							isPlayerSelectedText.text = "select";
						}
						PlayerNo.text = string.Empty+PlayerNameList[PlayerNumber-1];

						// Moving right shows the new character's buy button if it is locked and
						// hides the previous character's. Going from 2 to 3 may show index 1 and
						// hides index 0.
						switch(PlayerNumber){
						
						case 2:
							if(Prefs.GetInt("isUnlockedPlaye_2",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}
							}
							break;
						case 3:
							if(Prefs.GetInt("isUnlockedPlaye_3",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}
							}
							PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
							break;
						case 4:
							if(Prefs.GetInt("isUnlockedPlaye_4",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}
							}
							PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
							break;
						case 5:
							if(Prefs.GetInt("isUnlockedPlaye_5",out intPrefsVal)){
								if(intPrefsVal==0){
									PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
								}
							}
							PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
							break;
						}


					}else if(MouseClickObjectName == "SelectPlayer"){
						// Selecting does not check the unlock flag, so a locked character can be
						// selected from this screen.
						if(isPlayerSelectedText.text=="select"){
							currentSelectedPlayer = PlayerNumber;
							MainPlayerMaterial.mainTexture = AllPlayerTexturesList[currentSelectedPlayer-1];
							isPlayerSelectedText.text = "<color=green>selected</color>";
							

							switch (currentSelectedPlayer) {
							case 1:
								GameOverPlayerObjectHeadPhone_1.SetActive (true);
								ObjectHeadPhone_1.SetActive (true);
								ObjectOfPlayer_1_4.SetActive (true);
								ObjectOfPlayer_2.SetActive (false);
								ObjectOfPlayer_3.SetActive (false);

								GameOverPlayerObjectOfPlayer_1_4.SetActive (true);
								GameOverPlayerObjectOfPlayer_2.SetActive (false);
								GameOverPlayerObjectOfPlayer_3.SetActive (false);

								break;
							case 4:
								ObjectOfPlayer_1_4.SetActive (true);
								ObjectOfPlayer_2.SetActive (false);
								ObjectOfPlayer_3.SetActive (false);

								GameOverPlayerObjectOfPlayer_1_4.SetActive (true);
								GameOverPlayerObjectOfPlayer_2.SetActive (false);
								GameOverPlayerObjectOfPlayer_3.SetActive (false);

								GameOverPlayerObjectHeadPhone_1.SetActive (false);
								ObjectHeadPhone_1.SetActive (false);
								break;
							case 2:
								ObjectOfPlayer_2.SetActive (true);
								ObjectOfPlayer_1_4.SetActive (false);
								ObjectOfPlayer_3.SetActive (false);

								GameOverPlayerObjectOfPlayer_2.SetActive (true);
								GameOverPlayerObjectOfPlayer_1_4.SetActive (false);
								GameOverPlayerObjectOfPlayer_3.SetActive (false);

								GameOverPlayerObjectHeadPhone_1.SetActive (false);
								ObjectHeadPhone_1.SetActive (false);
								break;
							case 3:
								ObjectOfPlayer_3.SetActive (true);
								ObjectOfPlayer_1_4.SetActive (false);
								ObjectOfPlayer_2.SetActive (false);

								GameOverPlayerObjectOfPlayer_3.SetActive (true);
								GameOverPlayerObjectOfPlayer_1_4.SetActive (false);
								GameOverPlayerObjectOfPlayer_2.SetActive (false);

								GameOverPlayerObjectHeadPhone_1.SetActive (false);
								ObjectHeadPhone_1.SetActive (false);
								break;

							case 5:
								ObjectOfPlayer_1_4.SetActive (false);
								ObjectOfPlayer_2.SetActive (false);
								ObjectOfPlayer_3.SetActive (false);

								GameOverPlayerObjectOfPlayer_1_4.SetActive (false);
								GameOverPlayerObjectOfPlayer_2.SetActive (false);
								GameOverPlayerObjectOfPlayer_3.SetActive (false);

								GameOverPlayerObjectHeadPhone_1.SetActive (false);
								ObjectHeadPhone_1.SetActive (false);
								break;
							}
							// The choice is saved at once, so the next Start restores it.
							Prefs.SetInt("PlayerSelected",currentSelectedPlayer);
							Prefs.Save();
						}

					}else if(MouseClickObjectName == "BuyPlayer_2"){
						// Characters cost 60000, 280000, 760000 and 999999 coins for numbers 2 to
						// 5. With 70000 coins, buying character 2 leaves 10000 and unlocks it;
						// with 50000 the warning is shown and nothing changes.
						if(Prefs.GetInt ("TotalCoins", out intPrefsVal)) {
							if(intPrefsVal>=60000){
								intPrefsVal-=60000;
								Prefs.SetInt ("TotalCoins", intPrefsVal);
								Prefs.SetInt("isUnlockedPlaye_2",1);
								Prefs.Save ();
								TotalCoinAvailableAtShopScreen.text = string.Empty+intPrefsVal;
								TotalCoinAvailableAtMEScreen.text = string.Empty+intPrefsVal;
								PlayerListByeValueButton[0].SetActive(false);
							}else{
								// Places the shared warning beside the Me screen; shop purchases
								// use a different x for the same object.
								notEnoughCoinsTextIndicator.transform.position = new Vector3(79.7303f,-0.1940739f,55.61606f);
								notEnoughCoinsTextIndicator.SetActive(true);
							}
						}

					}else if(MouseClickObjectName == "BuyPlayer_3"){

						if(Prefs.GetInt ("TotalCoins", out intPrefsVal)) {
							if(intPrefsVal>=280000){
								intPrefsVal-=280000;
								Prefs.SetInt ("TotalCoins", intPrefsVal);
								Prefs.SetInt("isUnlockedPlaye_3",1);
								Prefs.Save ();
								TotalCoinAvailableAtShopScreen.text = string.Empty+intPrefsVal;
								TotalCoinAvailableAtMEScreen.text = string.Empty+intPrefsVal;
								PlayerListByeValueButton[1].SetActive(false);
							}else{
								notEnoughCoinsTextIndicator.transform.position = new Vector3(79.7303f,-0.1940739f,55.61606f);
								notEnoughCoinsTextIndicator.SetActive(true);
							}
						}

					}else if(MouseClickObjectName == "BuyPlayer_4"){
						if(Prefs.GetInt ("TotalCoins", out intPrefsVal)) {
							if(intPrefsVal>=760000){
								intPrefsVal-=760000;
								Prefs.SetInt ("TotalCoins", intPrefsVal);
								Prefs.SetInt("isUnlockedPlaye_4",1);
								Prefs.Save ();
								TotalCoinAvailableAtShopScreen.text = string.Empty+intPrefsVal;
								TotalCoinAvailableAtMEScreen.text = string.Empty+intPrefsVal;
								PlayerListByeValueButton[2].SetActive(false);
							}else{
								notEnoughCoinsTextIndicator.transform.position = new Vector3(79.7303f,-0.1940739f,55.61606f);
								notEnoughCoinsTextIndicator.SetActive(true);
							}
						}

					}else if(MouseClickObjectName == "BuyPlayer_5"){
						if(Prefs.GetInt ("TotalCoins", out intPrefsVal)) {
							if(intPrefsVal>=999999){
								intPrefsVal-=999999;
								Prefs.SetInt ("TotalCoins", intPrefsVal);
								Prefs.SetInt("isUnlockedPlaye_5",1);
								Prefs.Save ();
								TotalCoinAvailableAtShopScreen.text = string.Empty+intPrefsVal;
								TotalCoinAvailableAtMEScreen.text = string.Empty+intPrefsVal;
								PlayerListByeValueButton[3].SetActive(false);
							}else{
								notEnoughCoinsTextIndicator.transform.position = new Vector3(79.7303f,-0.1940739f,55.61606f);
								notEnoughCoinsTextIndicator.SetActive(true);
							}
						}

					}
					break;

				case 5:
					checkCombinationforActivation();
					// Ignored while a purchase is open. Otherwise it hides the banner and shadow;
					// if the game is not over it returns the camera to the main screen, and
					// ResetWholeGame then runs on both paths.
					if(MouseClickObjectName == "GoHomeButton"){

						if(!cartOpened){
							if(!adRemove.adRemovedFromGame){
								LoadAd._scriptAccess.hideBanner();
							}
						fakeShadow.SetActive(false);

						if(!isGameOver){
							cam.transform.position = SecCameraAtMainScreenPosition.position;	
							CurrentScreenNumber = 0;

						}else{
							RandamMapGenerator.Instance.ResetWholeGame();	
						}
						RandamMapGenerator.Instance.ResetWholeGame();
						}
					}else if(MouseClickObjectName =="_PowerUpsButton"){

						// Tab switching only moves the marker and swaps which of the two object
						// groups is active.
						SelectedTebIndicatorObject.localPosition = new Vector3(0.009689331f,-2.053148f,-1.570545f);
						UpgradeTabObjects.SetActive(false);
						StoreTabObjects.SetActive(true);

					}else if(MouseClickObjectName =="_StoreButton"){

						SelectedTebIndicatorObject.localPosition = new Vector3(-0.8929825f,-2.053148f,-1.570545f);
						UpgradeTabObjects.SetActive(true);
						StoreTabObjects.SetActive(false);

					}else if(MouseClickObjectName == "Buy_CAPCOPTER"){
						// Each power purchase needs enough coins for the stored price. It shows
						// the bar at the current level, raises the level, deducts the price,
						// updates both coin labels and moves the price to its next step, all saved
						// together at the end.
						if(!cartOpened){
						if(Prefs.GetInt("TotalCoins", out intPrefsVal) && Prefs.GetInt("CurrentValueOfCapCopterUpgrade",out intPrefsVal_1)){
							if(intPrefsVal>=intPrefsVal_1){
								if(Prefs.GetInt("UpgradeCounterCapCounter", out intPrefsVal_2)){
									// The bar is indexed by the level before the increment, so
									// buying from level 0 lights bar 0.
									List_Of_CapCopter_Upgradebar [intPrefsVal_2].SetActive (true);
									intPrefsVal_2++;
									if(intPrefsVal_2 == 4){
										BuyButtonOfCapCopter.SetActive(false);
									}
									intPrefsVal-=intPrefsVal_1;
									TotalCoinAvailableAtShopScreen.text = string.Empty+intPrefsVal;
									TotalCoinAvailableAtMEScreen.text = string.Empty+intPrefsVal;
									Prefs.SetInt("TotalCoins",intPrefsVal);
									// The new level is stored and sets the duration, as
									// PowerManagerScript.Start does. From 0, the stored level is 1
									// and the duration is 20 + 20*1 = 40.
									Prefs.SetInt("UpgradeCounterCapCounter",intPrefsVal_2);
									PowerManagerScript.timeIntervalOfCapCopterpower = 20f + 20f*intPrefsVal_2;
									print ("CurrentValueOfCapCopterUpgrade " + intPrefsVal_1.ToString ());
									// Price steps from 500 to 2000 to 5000, then doubles. The four
									// purchases cost 500, 2000, 5000 and 10000, and 20000 is
									// stored after the last, although the button is hidden by
									// then.
									if(intPrefsVal_1==500){
										Prefs.SetInt("CurrentValueOfCapCopterUpgrade", 2000);
										buyValueTextOfCapCopter.text = "2000";
									}else if(intPrefsVal_1==2000){
										Prefs.SetInt("CurrentValueOfCapCopterUpgrade", 5000);
										buyValueTextOfCapCopter.text = "5000";
									}else{
										Prefs.SetInt("CurrentValueOfCapCopterUpgrade", intPrefsVal_1*2);
										buyValueTextOfCapCopter.text = ""+intPrefsVal_1*2;
									}
									Prefs.Save();
								}
							
							}else{
								notEnoughCoinsTextIndicator.transform.position = new Vector3(88.40446f,-0.1940739f,55.61606f);
								notEnoughCoinsTextIndicator.SetActive(true);
							}
						}
						}
					
					}else if(MouseClickObjectName == "Buy_MAGNET"){
						if (!cartOpened) {
							if (Prefs.GetInt ("TotalCoins", out intPrefsVal) && Prefs.GetInt ("CurrentValueOfMagnetUpgrade", out intPrefsVal_1)) {
								if (intPrefsVal >= intPrefsVal_1) {
									if (Prefs.GetInt ("UpgradeCounterMagnet", out intPrefsVal_2)) {
										List_Of_Magnet_Upgradebar [intPrefsVal_2].SetActive (true);
										intPrefsVal_2++;
										if (intPrefsVal_2 == 4) {
											BuyButtonOfMagnet.SetActive (false);
										}
										intPrefsVal -= intPrefsVal_1;
										TotalCoinAvailableAtShopScreen.text = string.Empty + intPrefsVal;
										TotalCoinAvailableAtMEScreen.text = string.Empty + intPrefsVal;
										Prefs.SetInt ("TotalCoins", intPrefsVal);
										Prefs.SetInt ("UpgradeCounterMagnet", intPrefsVal_2);
										// Magnet duration follows the same rule, 20 + 20 * level:
										// levels 1 to 4 give 40, 60, 80 and 100.
										PowerManagerScript.timeIntervalOfMegnetpower = 20f + 20f * intPrefsVal_2;
										if (intPrefsVal_1 == 500) {
											Prefs.SetInt ("CurrentValueOfMagnetUpgrade", 2000);
											buyValueTextOfMagnet.text = "2000";
										} else if (intPrefsVal_1 == 2000) {
											Prefs.SetInt ("CurrentValueOfMagnetUpgrade", 5000);
											buyValueTextOfMagnet.text = "5000";
										} else {
											Prefs.SetInt ("CurrentValueOfMagnetUpgrade", intPrefsVal_1 * 2);
											buyValueTextOfMagnet.text = "" + intPrefsVal_1 * 2;
										}
										Prefs.Save ();
									}
							
								} else {
									notEnoughCoinsTextIndicator.transform.position = new Vector3 (88.40446f, -0.1940739f, 55.61606f);
									notEnoughCoinsTextIndicator.SetActive (true);
								}
							}
						}
					
					}else if(MouseClickObjectName == "Buy_SUPERSHOES"){
						if(!cartOpened){
						if(Prefs.GetInt("TotalCoins", out intPrefsVal) && Prefs.GetInt("CurrentValueOfSuperShoesUpgrade",out intPrefsVal_1)){
							if(intPrefsVal>=intPrefsVal_1){
								if(Prefs.GetInt("UpgradeCounterSuperShoes", out intPrefsVal_2)){
									List_Of_SuperShoes_Upgradebar [intPrefsVal_2].SetActive (true);
									intPrefsVal_2++;
									if(intPrefsVal_2 == 4){
										BuyButtonOfSuperShoes.SetActive(false);
									}
									intPrefsVal-=intPrefsVal_1;
									TotalCoinAvailableAtShopScreen.text = string.Empty+intPrefsVal;
									TotalCoinAvailableAtMEScreen.text = string.Empty+intPrefsVal;
									Prefs.SetInt("TotalCoins",intPrefsVal);
									Prefs.SetInt("UpgradeCounterSuperShoes",intPrefsVal_2);
									PowerManagerScript.timeIntervalOfSuperShosepower = 20f + 20f*intPrefsVal_2;
									if(intPrefsVal_1==500){
										Prefs.SetInt("CurrentValueOfSuperShoesUpgrade", 2000);
										buyValueTextOfSuperShoes.text = "2000";
									}else if(intPrefsVal_1==2000){
										Prefs.SetInt("CurrentValueOfSuperShoesUpgrade", 5000);
										buyValueTextOfSuperShoes.text = "5000";
									}else{
										Prefs.SetInt("CurrentValueOfSuperShoesUpgrade", intPrefsVal_1*2);
										buyValueTextOfSuperShoes.text = ""+intPrefsVal_1*2;
									}
									Prefs.Save();
								}
								
							}else{
								notEnoughCoinsTextIndicator.transform.position = new Vector3(88.40446f,-0.1940739f,55.61606f);
								notEnoughCoinsTextIndicator.SetActive(true);
							}
						}
						}
					}else if(MouseClickObjectName == "Buy_SURFBOARD"){
						if(!cartOpened){
						if(Prefs.GetInt("TotalCoins", out intPrefsVal) && Prefs.GetInt("CurrentValueOfSurfBoardUpgrade",out intPrefsVal_1)){
							if(intPrefsVal>=intPrefsVal_1){
								if(Prefs.GetInt("UpgradeCounterSurfBoard", out intPrefsVal_2)){
									List_Of_SurfBoard_Upgradebar [intPrefsVal_2].SetActive (true);
									intPrefsVal_2++;
									if(intPrefsVal_2 == 4){
										BuyButtonOfSurfBoard.SetActive(false);
									}
									intPrefsVal-=intPrefsVal_1;
									TotalCoinAvailableAtShopScreen.text = string.Empty+intPrefsVal;
									TotalCoinAvailableAtMEScreen.text = string.Empty+intPrefsVal;
									Prefs.SetInt("TotalCoins",intPrefsVal);
									Prefs.SetInt("UpgradeCounterSurfBoard",intPrefsVal_2);
									// The surfboard uses a smaller step, 10 + 10 * level: levels 1
									// to 4 give 20, 30, 40 and 50.
									PowerManagerScript.timeIntervalOfSurfpower = 10f + 10f*intPrefsVal_2;
									if(intPrefsVal_1==500){
										Prefs.SetInt("CurrentValueOfSurfBoardUpgrade", 2000);
										buyValueTextOfSurfBoard.text = "2000";
									}else if(intPrefsVal_1==2000){
										Prefs.SetInt("CurrentValueOfSurfBoardUpgrade", 5000);
										buyValueTextOfSurfBoard.text = "5000";
									}else{
										Prefs.SetInt("CurrentValueOfSurfBoardUpgrade", intPrefsVal_1*2);
										buyValueTextOfSurfBoard.text = ""+intPrefsVal_1*2;
									}
									Prefs.Save();
								}
								
							}else{
								notEnoughCoinsTextIndicator.transform.position = new Vector3(88.40446f,-0.1940739f,55.61606f);
								notEnoughCoinsTextIndicator.SetActive(true);
							}
						}
						}
					}else if(MouseClickObjectName == "Buy_DOUBLERUN"){
						if(!cartOpened){
						if(Prefs.GetInt("TotalCoins", out intPrefsVal) && Prefs.GetInt("CurrentValueOfDoubleRunUpgrade",out intPrefsVal_1)){
							if(intPrefsVal>=intPrefsVal_1){
								if(Prefs.GetInt("UpgradeCounterDoubleRun", out intPrefsVal_2)){
									List_Of_DoubleRun_Upgradebar [intPrefsVal_2].SetActive (true);
									intPrefsVal_2++;
									if(intPrefsVal_2 == 4){
										BuyButtonOfDoubleRun.SetActive(false);
									}
									intPrefsVal-=intPrefsVal_1;
									TotalCoinAvailableAtShopScreen.text = string.Empty+intPrefsVal;
									TotalCoinAvailableAtMEScreen.text = string.Empty+intPrefsVal;
									Prefs.SetInt("TotalCoins",intPrefsVal);
									Prefs.SetInt("UpgradeCounterDoubleRun",intPrefsVal_2);
									// The double-run duration follows the 20 + 20 * level rule,
									// reaching 100 at level 4.
									PowerManagerScript.timeIntervalOf2xMultiplierpower = 20f + 20f*intPrefsVal_2;
									if(intPrefsVal_1==500){
										Prefs.SetInt("CurrentValueOfDoubleRunUpgrade", 2000);
										buyValueTextOfDoubleRun.text = "2000";
									}else if(intPrefsVal_1==2000){
										Prefs.SetInt("CurrentValueOfDoubleRunUpgrade", 5000);
										buyValueTextOfDoubleRun.text = "5000";
									}else{
										Prefs.SetInt("CurrentValueOfDoubleRunUpgrade", intPrefsVal_1*2);
										buyValueTextOfDoubleRun.text = ""+intPrefsVal_1*2;
									}
									Prefs.Save();
								}
								
							}else{
								notEnoughCoinsTextIndicator.transform.position = new Vector3(88.40446f,-0.1940739f,55.61606f);
								notEnoughCoinsTextIndicator.SetActive(true);
							}
						}
						}
					}else if(MouseClickObjectName == "Buy_KEY"){
						// Same mute-and-flag pattern as AdRemover, so other shop buttons stay
						// inactive while the key store is open.
						if(!cartOpened){
							AudioListener.volume=0;
							cartOpened = true;
							LifeKey_scriptAccess.StartSoomlaIAPKeyStore();
						}
					}
					break;

				case 6:
					checkCombinationforActivation();
					if(MouseClickObjectName == "GoHomeButton"){

						if(!adRemove.adRemovedFromGame){
							LoadAd._scriptAccess.hideBanner();
						}
						fakeShadow.SetActive(false);
						cam.transform.position = SecCameraAtMainScreenPosition.position;	
						CurrentScreenNumber = 0;

					}
					break;
				// Screen 7 has no sequence check, so its clicks never advance or break the
				// combination.
				case 7:
					if(MouseClickObjectName == "GoFacebookButton"){
					if(FB.IsLoggedIn){
							print ("getAllAppScore");
						FacebookMainWrapper.instance.getAllAppScore ("YOUR_FACEBOOK_APP_ID");
								}else{
									FacebookMainWrapper.instance.CallFBLogin();
								}
					}else if(MouseClickObjectName == "ShopButton"){
						cam.transform.position = SecCameraAtShopScreenPosition.position;	
						UpgradeTabObjects.SetActive(false);
						StoreTabObjects.SetActive(true);
						SelectedTebIndicatorObject.localPosition = new Vector3(0.009689331f,-2.053148f,-1.570545f);

						CurrentScreenNumber = 5;
					}else if(MouseClickObjectName == "GoHomeButton"){
						if(!adRemove.adRemovedFromGame){
							LoadAd._scriptAccess.hideBanner();
						}
						fakeShadow.SetActive(false);
						RandamMapGenerator.Instance.ResetWholeGame();

					}else if(MouseClickObjectName == "MyPaswrdButton"){
						// Opens an empty keyboard, and Update then polls it through
						// PaswordGetting.
						enteredPassword = "";

						TouchScreen_BoardObj = TouchScreenKeyboard.Open(enteredPassword, TouchScreenKeyboardType.Default, false, false, true, false, "Enter Pasword");
						isKeyBoardOpen=true;

					}else if(MouseClickObjectName == "ReplayButton"){

						if(!adRemove.adRemovedFromGame){
							LoadAd._scriptAccess.unloadInterstitial();
						}
						
							// Sets the static flag that is also raised on tap-to-start, before the
							// reset.
							ShouldCallChartboostInterstitial = true;


						RandamMapGenerator.Instance.ResetWholeGame();	
						// The restart is delayed 0.2 seconds so that ResetWholeGame's work
						// finishes before TapToStartMetod runs.
						Invoke("ReplayGameAfterGameOver",0.2f);
						getFBProfilePicURL = true;
						loadUserProfPic = false;
					}

					break;

				case 8:

					if(MouseClickObjectName == "BackButton"){
						// Settings opened from the pause screen (time almost stopped) keep their BackButton.
						backButtonAtSettingScreen.SetActive(Time.timeScale != 1);
						cam.transform.position = SecCameraAtSettingScreenPosition.position;	
						CurrentScreenNumber = 3;

					}
					break;
				}
			}
		}
	}

		private IEnumerator openXsollapayment(){
			yield return new WaitForSeconds(2.0f);
		}
		
		/// <summary>
		/// Called through Invoke after a replay reset. Marking the screen as 1 here makes later
		/// clicks go to the in-game handler.
		/// </summary>
		void ReplayGameAfterGameOver(){
		TapToStartScriptObject.TapToStartMetod ();
		CurrentScreenNumber = 1;
	}
	

	/// <summary>
	/// Scales the bar's x with load progress: 0.63 * (p * 100) / 100 = 0.63 * p, so progress 0.5
	/// gives 0.315 and a finished load gives 0.63. Y and z keep their current values.
	/// </summary>
	void progressBarupdation(){
		 
		tempProgressvector = ProgerssBarPivot.localScale;
		tempProgressvector.x = 0.63f*(asyncLoadLevelobj.progress*100.0f)/100;
		ProgerssBarPivot.localScale = tempProgressvector;
	}

	void rendomTipsTextDisplay(int no){

		// Only tip numbers 1 to 24 change the text; any other number leaves the previous tip
		// showing.
		switch(no){
		case 1:
			TipsText.text = "run in left lane to \nget best view of map.";
			break;
			
		case 2:
			TipsText.text = "Observe map types \nto achieve long run.";
			break;
			
		case 3:
			TipsText.text = "Some time coins are \nDistractive.";
			break;
			
		case 4:
			TipsText.text = "Upgrade all powers\nto Gain advantage of\nextra time.";
			break;
			
		case 5:
			TipsText.text = "Object collection\nmissions can help you\nto earn extra coins.";
			break;
			
		case 6:
			TipsText.text = "Be aware of moving\nhurdles. it can be\nmore dangerous.";
			break;
		case 7:
			TipsText.text = "keep playing game\nto gain more expertise\nin movements.";
			break;
		case 8:
			TipsText.text = "capcopter will help\nyou to fly with\nmagnet power.";
			break;
			
		case 9:
			TipsText.text = "Complete mission sets\nto gain increased\nscore multiplier.";
			break;
		case 10:
			TipsText.text = "Collect coin bags to\nget extra 100 coins\nper bag.";
			break;
			
		case 11:
			TipsText.text = "     Unlock more\n   characters and\n experience more fun.";
			break;
		case 12:
			TipsText.text = "concentrate on run\nafter speed up of\nplayer.";
			break;
		case 13:
			TipsText.text = "play again and again\nto get more tips.";
			break;
		case 14:
			TipsText.text = "Run duplex power will\ndouble up run score\nfor that time.";
			break;
		case 15:
			TipsText.text = "Collect more coins by\nplaying game again.";
			break;
		case 16:
			TipsText.text = "Be aware of Mr. Bull.\nIts right behind you.";
			break;
		case 17:
			TipsText.text = "Magnet power can help\nto get coins from all\nlanes.";
			break;
		case 18:
			TipsText.text = "Concerntrate on what \nis coming,\nnot on player.";
			break;
		case 19:
			TipsText.text = "Super sole allow to\njump higher and vital\nto avoid collisions.";
			break;
		case 20:
			TipsText.text = "see mission complition\nstatus in pause screen\nto measure strenth.";
			break;
		case 21:
			TipsText.text = "observation of hurdle\narrangements can vital\nin speed ups.";
			break;
		case 22:
			TipsText.text = "Keep Running,Running\nand Running. Show your\nStrenth.";
			break;
		case 23:
			TipsText.text = "Play More and break \nyour own highScores.";
			break;
		case 24:
			TipsText.text = "Collect monojet surf\nto speed up according \nto power duration.";
			break;
		
		}
	}


	/// <summary>
	/// Count shown by SecoundCountAfterPause. Start sets it to 2 and ResumeTheGame to 3.
	/// </summary>
	public int sceCounter= 2;

	/// <summary>
	/// Shows the counter, decrements it and schedules itself again. Invoke delays use scaled time,
	/// so 0.000009 at a time scale of 0.00001 is about 0.9 real seconds. From 3 it shows 3, 2, 1
	/// and 0, and once the counter hits -1 the pause button, time scale and footstep audio are
	/// restored.
	/// </summary>
	void SecoundCountAfterPause(){

		if(sceCounter>-1){
			textOfSecondsText.text = ""+sceCounter;
			sceCounter--;
			Invoke("SecoundCountAfterPause",0.000009f);
		}
		if(sceCounter==-1){
			PauseButton.SetActive(true);
			textOfSecondsGameObject.SetActive(false);
			Time.timeScale = 1;
			PlayeFootAudioSource.mute = false;
		}
	}

	/// <summary>
	/// Shows each mission's tick on the mission screen from the stored flags: 1 shows it, any other
	/// stored value hides it, and a missing key leaves it unchanged.
	/// </summary>
	private void checkForAllMissionComplition(){

		if(Prefs.GetInt("Mission_1_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_1_Compltion_indicatior.SetActive(true);
			}else{
				Mission_1_Compltion_indicatior.SetActive(false);
			}
		}
		if(Prefs.GetInt("Mission_2_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_2_Compltion_indicatior.SetActive(true);
			}else{
				Mission_2_Compltion_indicatior.SetActive(false);
			}
		}
		if(Prefs.GetInt("Mission_3_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_3_Compltion_indicatior.SetActive(true);
			}else{
				Mission_3_Compltion_indicatior.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Same mapping as checkForAllMissionComplition, but for the copies on the pause screen;
	/// PauseTheGame calls it after saving new flags.
	/// </summary>
	private void checkForAllMissionComplitionAtPauseTime(){
		if(Prefs.GetInt("Mission_1_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_1_P_Compltion_indicatior.SetActive(true);
			}else{
				Mission_1_P_Compltion_indicatior.SetActive(false);
			}
		}
		if(Prefs.GetInt("Mission_2_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_2_P_Compltion_indicatior.SetActive(true);
			}else{
				Mission_2_P_Compltion_indicatior.SetActive(false);
			}
		}
		if(Prefs.GetInt("Mission_3_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_3_P_Compltion_indicatior.SetActive(true);
			}else{
				Mission_3_P_Compltion_indicatior.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Raises the run multiplier by one, once a run, only when all three missions are stored as
	/// complete.
	/// </summary>
	public void MissionComplitionEffectAtPauseTime(){
		// The raise changes only the in-memory multiplier and its label; the stored
		// "CurrentScoreMultiplier" is not touched here.
		if(Prefs.GetInt("Mission_1_Completion",out intPrefsVal)){
			if(intPrefsVal==1){

				if(Prefs.GetInt("Mission_2_Completion",out intPrefsVal)){
					if(intPrefsVal==1){

						if(Prefs.GetInt("Mission_3_Completion",out intPrefsVal)){
							if(intPrefsVal==1 && !isMissionRewardGiven){
								isMissionRewardGiven = true;
								PlayerMove_V_2.ScoreMultiplierVariable2x++;
								ScoreMultiplierTextAtPlayArea.text = string.Empty + PlayerMove_V_2.ScoreMultiplierVariable2x + "x";
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Moves back to the game view and re-enables movement at once, but time stays at 0.00001 until
	/// the Update countdown reaches zero, so the player resumes after about four real seconds.
	/// </summary>
	public void ResumeTheGame(){

		isPausedCounterStart = true;
		cam.transform.position = SecCameraAtGamePlayScreenPosition.position;
		playerMoveScript.enabled = true;
		textOfSecondsGameObject.SetActive(true);
		// The screen number is set to 1 straight away, so a PauseButton click is handled again
		// before the countdown ends; the pause button itself stays hidden until then.
		sceCounter= 3;
		textOfSecondsText.text = "3";

		CurrentScreenNumber = 1;
	}

		
	/// <summary>
	/// Before freezing time, it judges the current set's three missions against this run's counters
	/// and saves any completion flags. It then refreshes the pause-screen ticks and grants the
	/// multiplier when all three are done.
	/// </summary>
	public void PauseTheGame(){

		PlayeFootAudioSource.mute = true;

		// The multiplier selects the set; sets that share a remainder mod 5 check the same
		// counters, so sets 2, 7, 12, 17, 22 and 27 all judge surfboards, left jumps and the coin
		// record.
		if(Prefs.GetInt("CurrentScoreMultiplier",out intPrefsVal)){
			if(intPrefsVal<=30){
				switch(intPrefsVal){
				case 1:
				case 6:
				case 11:
				case 16:
				case 21:
				case 26:
					// intPrefsVal is reused for each target after the switch has already read the
					// set number, which is safe because the case is already chosen.
					if(Prefs.GetInt("Collect_Megnet_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.Megnet_Collected_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if(Prefs.GetInt("Jump_Right_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.jump_RightLane_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if(Prefs.GetInt("Distance_OneRun_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.scoreOfRun>= intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					Prefs.Save();
					checkForAllMissionComplitionAtPauseTime ();
					MissionComplitionEffectAtPauseTime ();
					break;
				case 2:
				case 7:
				case 12:
				case 17:
				case 22:
				case 27:
					if(Prefs.GetInt("Collect_SurfBoard_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.SurfBoard_Collected_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if(Prefs.GetInt("Jump_Left_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.jump_LeftLane_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if(Prefs.GetInt("Coin_highScore",out intPrefsVal)){
						// The coin record must be beaten outright: with a stored record of 150,
						// 150 coins leaves the mission open and 151 completes it.
						if(CoinBehaviour_FakeCollider.coinCounter>intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					Prefs.Save();
					checkForAllMissionComplitionAtPauseTime ();
					MissionComplitionEffectAtPauseTime ();
					break;
				case 3:
				case 8:
				case 13:
				case 18:
				case 23:
				case 28:
					if(Prefs.GetInt("Collect_SuperShoes_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.SuperShose_Collected_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if(Prefs.GetInt("Jump_Middle_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.jump_MiddleLane_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if(Prefs.GetInt("Sweep_Middle_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.sweep_MiddleLane_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					Prefs.Save();
					checkForAllMissionComplitionAtPauseTime ();
					MissionComplitionEffectAtPauseTime ();
					break;
				case 4:
				case 9:
				case 14:
				case 19:
				case 24:
				case 29:
					if(Prefs.GetInt("Collect_CapCopter_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.CapCopter_Collected_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if(Prefs.GetInt("Sweep_Right_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.sweep_RightLane_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if(Prefs.GetInt("CoinCollection_OneRun_Counter",out intPrefsVal)){
						if(CoinBehaviour_FakeCollider.coinCounter>= intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					Prefs.Save();
					checkForAllMissionComplitionAtPauseTime ();
					MissionComplitionEffectAtPauseTime ();
					break;
				case 5:
				case 10:
				case 15:
				case 20:
				case 25:
				case 30:
					if(Prefs.GetInt("Collect_ScoreMultiplier_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.ScoreMultiplier_Collected_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if(Prefs.GetInt("Sweep_Left_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.sweep_LeftLane_Counter>= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if(Prefs.GetInt("Run_highScore",out intPrefsVal)){
						// As with the coin record, the run score must be strictly greater than the
						// stored run record.
						if(PlayerMove_V_2.scoreOfRun>intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					Prefs.Save();
					checkForAllMissionComplitionAtPauseTime ();
					MissionComplitionEffectAtPauseTime ();
					break;
				}
			}
		}


		PauseButton.SetActive(false);
		// Time is slowed instead of stopped so that scaled deltaTime and Invoke keep working; the
		// resume countdown depends on this value being 0.00001.
		Time.timeScale = 0.00001f;
		Invoke ("EnableGUIafterSomeTime", 0.000007f);
		cam.transform.position = SecCameraAtPauseScreenPosition.position;
		// Cleared on pause; this class never sets it back to true.
		PlayerMove_V_2.isDiedable=false;
		playerMoveScript.enabled = false;
		CurrentScreenNumber = 2;
	}
	void EnableGUIafterSomeTime()
	{
	}
	/// <summary>
	/// Returns from settings to the main screen without touching the back button, unlike the
	/// pause-screen variant below.
	/// </summary>
	public void backtoHomeFromSettingScreen_WithoutPlayOnce(){

				cam.transform.position = SecCameraAtMainScreenPosition.position;	
				CurrentScreenNumber = 0;

	}
	/// <summary>
	/// Hides the back button, since settings return to the pause screen only once per visit.
	/// </summary>
	public void backtoHomeFromSettingScreen_WithPlayOnce(){

				backButtonAtSettingScreen.SetActive(false);
				cam.transform.position = SecCameraAtPauseScreenPosition.position;	
				CurrentScreenNumber = 2;

	}

	public void backFromMeScreen(){
		cam.transform.position = SecCameraAtMainScreenPosition.position;	
		CurrentScreenNumber = 0;
	}

	public void backFromMessionScreen(){
		cam.transform.position = SecCameraAtMainScreenPosition.position;	
		CurrentScreenNumber = 0;
	}


	/// <summary>
	/// Same rule as the shop's GoHome click: it returns to the main screen while the run is not
	/// over, otherwise it resets the whole game.
	/// </summary>
	public void backFromShopScreen(){

		if(!isGameOver){
			cam.transform.position = SecCameraAtMainScreenPosition.position;	
			CurrentScreenNumber = 0;

		}else{
			RandamMapGenerator.Instance.ResetWholeGame();	
		}
	}

	public void backFromHelpScreen(){
		
		cam.transform.position = SecCameraAtSettingScreenPosition.position;	
		CurrentScreenNumber = 3;
	}

	/// <summary>
	/// Leaving game over relies entirely on ResetWholeGame; no camera or screen number is set here.
	/// </summary>
	public void backFromGameOverScreen(){
		RandamMapGenerator.Instance.ResetWholeGame();
	}
}
