using UnityEngine;
using System.Collections;
using Soomla.Store;

public class PlayerMove_V_2 : MonoBehaviour {

   public static float speed = 5.0f; //for multiple lanes
	public static float jumpSpeed = 5.05f;
	public static float gravity = 17.0f;
	public static int speedCasted = 5;
	public static Vector3 moveDirection = Vector3.zero;
	public static bool isDiedable = false;
	public static bool isDead = false;
	public static bool isPaused = false;
	public static bool isFirstRun = true; // to make sure player starts from idle position only at first run
	
	
	private enum CharacterState{ Run, Jump, SlideLeft, SlideRight, Fly, Surf, Sweep, RunBack, Die }
	

	public GameObject PauseButton;
	public Transform GameOverPlayerPosition;
	public GameOverPlayerAnimation PlayerAniMationScript;
	public TextMesh HighScoreTextAtHiScoreScreen;
	bool isHighScoreCreated = false;

	public GameObject highScoreScene;
	public AfterHighScoreScript highScoreSceneScript;
	int i_coin_Counter = 0;
	int lastTimeCoinCollection; 
	
	public PauseTime_GUI pauseObj;

	public AudioSource PlayeFootAudioSource;
	public AudioClip highScoreClip;
	public AudioClip	Slid_Sweep;
	public AudioClip	JumpClip; // when you are on ground and u jump
	public AudioClip	CoinAudio;
	public AudioClip	DeathAudio;
	public AudioClip	IdelAudio;
	public AudioClip	surfAudio;
	
	// special action counters
	public static int  jump_LeftLane_Counter = 0;
	public static int  jump_MiddleLane_Counter = 0;
	public static int  jump_RightLane_Counter = 0;
	public static int  sweep_LeftLane_Counter = 0;
	public static int  sweep_MiddleLane_Counter = 0;	
	public static int  sweep_RightLane_Counter = 0;		
	
	// special action counters
	public static int	Megnet_Collected_Counter = 0;
	public static int	SurfBoard_Collected_Counter = 0;
	public static int	SuperShose_Collected_Counter = 0;
	public static int	CapCopter_Collected_Counter = 0;
	public static int	ScoreMultiplier_Collected_Counter = 0;
	public static int	CoinBag_Collected_Counter = 0;
	
	// special power status
	public static bool	isMegnetPowerOn = false;
	public static bool	isSuperShosePowerOn = false;
	public static bool	isSurfPowerOn = false;
	public static bool	isFlyPowerOn = false;
	public static bool	is2xMultiplierOn = false;
	
	
	public static int	ScoreMultiplierVariable2x = 0;
	
 	public Animation bull;
	public BullBehaviours BBScript;
	public AnimationClip BullKill;
	public AnimationClip BullKill_1;
	public Transform bullObj;
	int bullKillClipNumber;
	Vector3 tempPosBull;
	
	
	private CharacterState _characterState;
	
	// animations
	public AnimationClip runAnimation;
	public AnimationClip runBackAnimation;
	public AnimationClip runWithSuperShose;
	public AnimationClip jumpAnimation;
	public AnimationClip jumpAnimation_2;
	public AnimationClip jumpAnimation_3;
	public AnimationClip slideLeftAnimation;
	public AnimationClip slideRightAnimation;
	public AnimationClip flyAnimation;
	public AnimationClip surfAnimation;
	public AnimationClip sweepAnimation;
	public AnimationClip sweepAnimation_2;
	public AnimationClip DieAnimation;
	
	


    private CharacterController controller;
	
	// swip up, swip down, swip right, swip left
	private Vector2 downXYCordinates = Vector2.zero;
	private Vector2 upXYCordinates	 = Vector2.zero;
	private Vector2 changeDeltaXY	 = Vector2.zero;
	private Vector2 changeDeltaXYForUp_Down = Vector2.zero;
	float lerpMoving = 1;
	
	// swip left or right handling
	private int mylan;
	private Vector3 previousPosition;
	private Vector3 targetPosition;
	private float speedTomove;
	private float savePosx;     // we need the x coordinates to be the same on both sides
	private int slideStepsLeft;
 	private Vector3 temp;
	private Vector2 inverseScreenResolution;
	
	
	//To calculate total score
	private int intPrefsVal;
	private int intPrefsVal_1;
	private int randomClipNumber;
	public static int scoreOfRun;
	private int FetchedScoreMultiplier;
	private Vector3 temp1;
	private Vector3 temp2;
	
	public TextMesh ScoreCounterText;
	
	public GameObject cam; // we want to disable this game camera as follows on the last screen we want green screen so for that game camera rendering in other layer should be disabled
	public GameObject SecondaryCam; // this cam will be rendered on last screen
	
	public Transform SecCameraAtGameOverScreenPosition;
	
	public TextMesh TotalCoinTextAtShopScreen;
	public TextMesh TotalCoinText;
	
	public TextMesh RunScoreText;
	public TextMesh CoinScoreText;
	public TextMesh BegScoreText;
	
	// life key variables
	
	public GameObject lifeKeyUIPanel;
	public int numberOfKeysAvailable;
	public int numberOfDefaultKey;
	public int totalKeyCount; // it is a summation of number of default key and number of keys available
	public BullBehaviours BullRunningAnimationScript; // the bull 
	
	public GameObject noLifeKeyUIMessage;
	
	public UnityEngine.UI.Text lifeKeyHeadText;
	public UnityEngine.UI.Image keyButton;
	public Color buttonDisableColor;
	
	public TextMesh keyCountTextInGame;
	public TextMesh keyCountTextInCart;
	
	public UnityEngine.UI.Text lifeKeyCount;
	
	public int noOfTimePlayerDied;
	
	private Vector3 PlayerIdealPosition; // to play animation before game starts

	void OnEnable(){ 
	Invoke ("BullGoingBehind",4);
 	Invoke ("WaitForDiableTrueCoroutine" , 2);// two second delay between player hides behind the bull untill player dies
	GameOverPlayerPosition.GetComponent<Animation>().Play("fast_run");
	} 
	
	/// <summary>
	/// Fresh run. On first install it seeds 5 default life keys and a death count of 0, then resets
	/// every per-run counter and power flag.
	/// </summary>
	public void StartGame(){

	// Default keys live in PlayerPrefs and store keys in the store inventory, and the shown total
	// is their sum.
	if(!PlayerPrefs.HasKey("LifeKeyCount")){
	PlayerPrefs.SetInt("LifeKeyCount", 5);
	
	PlayerPrefs.Save();
	numberOfDefaultKey = 5;
	}
	
	else{
	numberOfDefaultKey = PlayerPrefs.GetInt("LifeKeyCount");
	}
	
	if(!PlayerPrefs.HasKey("playerDeadCount")){
	PlayerPrefs.SetInt("playerDeadCount", 0);
	
	PlayerPrefs.Save();
	noOfTimePlayerDied = 0;
	}
	
	else{
	noOfTimePlayerDied = PlayerPrefs.GetInt("playerDeadCount");
	}
	
	string currencyItemId = StoreInfo.Currencies[0].ItemId;
	numberOfKeysAvailable = StoreInventory.GetItemBalance(currencyItemId);
	totalKeyCount = numberOfKeysAvailable + numberOfDefaultKey;
	keyCountTextInGame.text = totalKeyCount.ToString();
	keyCountTextInCart.text = totalKeyCount.ToString();
	lifeKeyCount.text = "Life Key:" + totalKeyCount.ToString();
		
	ScoreCounterText.text = "0";
	
	// Make player stand from idle position
	if (isFirstRun == true)
		PlayerIdealPosition = this.transform.position;
	else{
		this.transform.position = PlayerIdealPosition;
		 
		GetComponent<Animation>().Play("aroundBull");
	}

	i_coin_Counter = 0;   	// used for coin counter
	isHighScoreCreated = false;
 	highScoreScene.SetActive(false);
 	highScoreSceneScript.enabled = true;
	
	// special actions counters
	jump_LeftLane_Counter = 0;
	jump_MiddleLane_Counter = 0;
	jump_RightLane_Counter = 0;
	sweep_LeftLane_Counter = 0;
	sweep_MiddleLane_Counter = 0;	
	sweep_RightLane_Counter = 0;	
		
	// collection special powers counter
	Megnet_Collected_Counter = 0;
	SurfBoard_Collected_Counter = 0;
	SuperShose_Collected_Counter = 0;
	CapCopter_Collected_Counter = 0;
	ScoreMultiplier_Collected_Counter = 0;
	CoinBag_Collected_Counter = 0;
	
	isMegnetPowerOn = false;
	isSuperShosePowerOn = false;
	isSurfPowerOn = false;
	isFlyPowerOn = false;
	is2xMultiplierOn = false;
	
	jumpSpeed = 5.05f; //for multiple lanes and could be for super shoes
	controller = GetComponent<CharacterController>();
	isDiedable = false; // it is set to true after two seconds

	isPaused = false;
	isDead = false;
	downXYCordinates = Vector2.zero; // for touch controls 
	upXYCordinates	 = Vector2.zero;
	changeDeltaXYForUp_Down = Vector2.zero;
	changeDeltaXY = Vector2.zero;
	lerpMoving = 1;
	
	// Needs to be at least 2.
	speedTomove=2; // some random value equal or greater than 2
	
	// reset counter
	slideStepsLeft = 0;
	
	// lane is middle by default
	mylan = 0; // 0 is middle lane just opposite to middle
	
	speed = 5.0f; 	// speedvariation
	speedCasted = 5;
	Invoke ("ScoreUpdationAtIntervals", 0.4f);
 	
 	Invoke ("WaitForDiableTrueCoroutine" , 2);// two second delay between player hides behind the bull untill player dies
	
	
	// Reciprocals are stored so the swipe code can multiply instead of divide.
	inverseScreenResolution.x = 1f / Screen.width;
	inverseScreenResolution.y = 1f / Screen.height;
	
	bullKillClipNumber = Random.Range(1,3);
	
	//clip settings so that no need to write animations under various conditions but would work independently as individual layers
	GetComponent<Animation>().wrapMode = WrapMode.Loop; // for running animation
	GetComponent<Animation>()[runBackAnimation.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[runWithSuperShose.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[jumpAnimation.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[jumpAnimation_2.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[jumpAnimation_3.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[slideLeftAnimation.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[slideRightAnimation.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[sweepAnimation.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[sweepAnimation_2.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[DieAnimation.name].wrapMode = WrapMode.Once;
	
	
	
	// charecter state
	_characterState = CharacterState.Run;
	
	//set the layers so that they blend independently of other
	GetComponent<Animation>()[DieAnimation.name].layer = 4;
	GetComponent<Animation>()[jumpAnimation.name].layer = 3;
	GetComponent<Animation>()[jumpAnimation_2.name].layer = 3;
	GetComponent<Animation>()[jumpAnimation_3.name].layer = 3;
	GetComponent<Animation>()[slideLeftAnimation.name].layer = 2;
	GetComponent<Animation>()[slideRightAnimation.name].layer = 2;
	
	GetComponent<Animation> () [sweepAnimation.name].layer = 2;
	GetComponent<Animation> () [sweepAnimation_2.name].layer = 2;
	
	
	GetComponent<Animation>()[jumpAnimation.name].speed =1.2f;
	GetComponent<Animation>()[jumpAnimation_2.name].speed =1.5f;
	GetComponent<Animation>()[jumpAnimation_3.name].speed =1.5f;
	GetComponent<Animation>()[slideRightAnimation.name].speed =1.2f;
	GetComponent<Animation>()[slideLeftAnimation.name].speed =1.2f;
	
	GetComponent<Animation>()[sweepAnimation.name].speed =1.9f;
	GetComponent<Animation>()[sweepAnimation_2.name].speed =1.0f;
	
	GetComponent<Animation>()[runAnimation.name].speed =1.9f;
	GetComponent<Animation>()[surfAnimation.name].speed =0.57f;
	GetComponent<Animation>()[flyAnimation.name].speed =0.7f;
	GetComponent<Animation>()[runBackAnimation.name].speed =1.0f;
	GetComponent<Animation>()[DieAnimation.name].speed =1.0f;

	// Stops all clips so nothing plays until LateUpdate starts the run animation.
	GetComponent<Animation>().Stop();
	}
	
	/// <summary>
	/// Continue after spending a key. Same resets as StartGame, except scoreOfRun, the collection
	/// counters and the power flags are kept, so missions and the score carry on.
	/// </summary>
	public void GameContinueUsingKey(){
	
	// player run score initialisation
	ScoreCounterText.text = "0";
	
	// Make player stand from idle position
	if (isFirstRun == true)
		PlayerIdealPosition = this.transform.position;
	else{
		this.transform.position = PlayerIdealPosition;
		 
		GetComponent<Animation>().Play("aroundBull");
	}
		PauseButton.SetActive(true);
		
	// reset variables marked true
	
	i_coin_Counter = 0;   	// used for coin counter
	isHighScoreCreated = false;
 	highScoreScene.SetActive(false);
 	highScoreSceneScript.enabled = true;
	
	// special powers status
	if(isMegnetPowerOn == false) isMegnetPowerOn = false;
	if(isSuperShosePowerOn == false) isSuperShosePowerOn = false;
	if(isSurfPowerOn == false) isSurfPowerOn = false;
	if(isFlyPowerOn == false) isFlyPowerOn = false;
	if(is2xMultiplierOn == false) is2xMultiplierOn = false;
	
	jumpSpeed = 5.05f; //for multiple lanes and could be for super shoes
	controller = GetComponent<CharacterController>();
	isDiedable = false; // it is set to true after two seconds

	isPaused = false;
	isDead = false;
	downXYCordinates = Vector2.zero; // for touch controls 
	upXYCordinates	 = Vector2.zero;
	changeDeltaXYForUp_Down = Vector2.zero;
	changeDeltaXY = Vector2.zero;
	lerpMoving = 1;
	
	speedTomove=2; // some random value equal or greater than 2
	
	// reset counter
	slideStepsLeft = 0;
	
	// lane is middle by default
	mylan = 0; // 0 is middle lane just opposite to middle
	
	speed = 5.0f; 	// speedvariation
	speedCasted = 5;
 	
 	Invoke ("WaitForDiableTrueCoroutine" , 2);// two second delay between player hides behind the bull untill player dies
	
	
	inverseScreenResolution.x = 1f / Screen.width;
	inverseScreenResolution.y = 1f / Screen.height;
	
	bullKillClipNumber = Random.Range(1,3);
	
	//clip settings so that no need to write animations under various conditions but would work independently as individual layers
	GetComponent<Animation>().wrapMode = WrapMode.Loop; // for running animation
	GetComponent<Animation>()[runBackAnimation.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[runWithSuperShose.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[jumpAnimation.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[jumpAnimation_2.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[jumpAnimation_3.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[slideLeftAnimation.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[slideRightAnimation.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[sweepAnimation.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[sweepAnimation_2.name].wrapMode = WrapMode.Once;
	GetComponent<Animation>()[DieAnimation.name].wrapMode = WrapMode.Once;
	
	
	// Surf, sweep and fly carry over. Every other state, including Die, goes back to Run.
	if (_characterState == CharacterState.Surf) // this line is for continuation of state at the time of death of character
	{
		
		_characterState = CharacterState.Surf;
	}
	else if (_characterState == CharacterState.Sweep) // this line is for continuation of state at the time of death of character
	{
		
		_characterState = CharacterState.Sweep; 
	}
	
	else if (_characterState == CharacterState.Fly) // this line is for continuation of state at the time of death of character
	{
		
		_characterState = CharacterState.Fly;
	}
		
	else 
	{
		_characterState = CharacterState.Run;
	}
	
	//set the layers so that they blend independently of other
	GetComponent<Animation>()[DieAnimation.name].layer = 4;
	GetComponent<Animation>()[jumpAnimation.name].layer = 3;
	GetComponent<Animation>()[jumpAnimation_2.name].layer = 3;
	GetComponent<Animation>()[jumpAnimation_3.name].layer = 3;
	GetComponent<Animation>()[slideLeftAnimation.name].layer = 2;
	GetComponent<Animation>()[slideRightAnimation.name].layer = 2;
	
	GetComponent<Animation> () [sweepAnimation.name].layer = 2;
	GetComponent<Animation> () [sweepAnimation_2.name].layer = 2;
	
	
	GetComponent<Animation>()[jumpAnimation.name].speed =1.2f;
	GetComponent<Animation>()[jumpAnimation_2.name].speed =1.5f;
	GetComponent<Animation>()[jumpAnimation_3.name].speed =1.5f;
	GetComponent<Animation>()[slideRightAnimation.name].speed =1.2f;
	GetComponent<Animation>()[slideLeftAnimation.name].speed =1.2f;
	
	GetComponent<Animation>()[sweepAnimation.name].speed =1.9f;
	GetComponent<Animation>()[sweepAnimation_2.name].speed =1.0f;
	
	GetComponent<Animation>()[runAnimation.name].speed =1.9f;
	GetComponent<Animation>()[surfAnimation.name].speed =0.57f;
	GetComponent<Animation>()[flyAnimation.name].speed =0.7f;
	GetComponent<Animation>()[runBackAnimation.name].speed =1.0f;
	GetComponent<Animation>()[DieAnimation.name].speed =1.0f;
	
	GetComponent<Animation>().Stop();
	}
	
	
	
	void Update(){
	try
	{ 	
		// While paused nothing here runs, and that includes the touch input below.
		if(Time.timeScale!=1.0f) return;
  		
		// Death test: score only grows while z velocity is below -2, so a z velocity above -2
		// means the runner has been stopped. isDiedable keeps this off for the first two seconds
		// after a start or continue, while speed is still building up.
		if(controller.velocity.z > -2 && isDiedable == true && Time.timeScale == 1.0f)
		{
			_characterState = CharacterState.Die;
			moveDirection = new Vector3(0, 0 , 0);
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;

			BBScript.enabled = false;
			// Puts the bull 0.5 units ahead of the player in z with its own behaviour script off,
			// so the kill animation plays right at the body.
			bullObj.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 0.5f); // to kill run it forward but slight offset
			
			// The death block above runs every frame while stopped. This guard lets the coroutine,
			// the death sound and hiding the pause button happen only once per death.
			if(isDead == false) // for killing only once
			{
			isDead = true; // condition so that this block only runs once
			
			PauseButton.SetActive(false);
			
			StartCoroutine (WaitForDieAnimationComplete());
			AudioSource.PlayClipAtPoint(DeathAudio,cam.transform.position,0.5f);
			}
		}
		
	 	
	
	
		// condition on if player dies then dont go in this block so that you can just do animation according to slide or whatever state but without gravity
		if(_characterState != CharacterState.Die)
		{
			
			if (controller.isGrounded == true) // Player walt on ground?
			{
				
					//target forward move direction without jump // let it fall if it flying
					moveDirection = new Vector3(0, 0 , 1);
					if (isFlyPowerOn == false)
					{
						gravity = 17.0f;

					}
					moveDirection = transform.TransformDirection(moveDirection);
					moveDirection *= speed;
				
				// if player not slidingleft or right and ground then go to running state and setposition resolve it
				if (_characterState != CharacterState.SlideLeft && _characterState != CharacterState.SlideRight && _characterState != CharacterState.Die)
				{
					_characterState = CharacterState.Run;
				
				
				
					// Snaps x to the lane centre whenever grounded and not sliding, so small drift
					// from the per-step slide never builds up. mylan -1 maps to positive x and +1
					// to negative x.
					if(mylan == 0)
					{
						temp = transform.position;
						temp.x = -0.02219102f;
   						transform.position = temp;
					}
					else if( mylan == -1)
					{
						temp =  transform.position;
						// -0.02219102 + 10 steps of 0.085 = 0.8278090, the exact end of a 10-step
						// slide out of the middle lane.
						temp.x = 0.8278090f;
						transform.position = temp;
					}
					else if( mylan == 1)
					{
						temp = transform.position;
						// -0.02219102 - 10 * 0.085 = -0.8721910, matching a right slide out of the
						// middle lane.
						temp.x = -0.8721910f;
						transform.position = temp;
					}
				}
			}
		
		
		// Input is read only while the player is not dead.
		if (Input.GetMouseButtonDown(0)) // touch control
		{
			downXYCordinates = Input.mousePosition;
			StartCoroutine(GestureInputCoroutine());
		}
		}
		}
		catch(System.Exception e)
		{
		Debug.Log(e);
		}
		
	}

	
	
	void FixedUpdate()
	{
		if(Time.timeScale!=1.0f) return;
		
		// A lane change spreads over 10 fixed steps of 0.085 (slideStepsLeft is set to 10 by the
		// gesture), 0.85 in total. It runs in FixedUpdate so the distance does not depend on frame rate.
		if (_characterState == CharacterState.SlideLeft ) // swiping left or right of sliding
		{
			temp1 = transform.position;
			temp1.x = temp1.x + 0.085f;
			transform.position = temp1;
			// slideStepsLeft must start above 0. Starting at 0 would step it negative, the check below
			// would never hit, and the slide would not stop.
			slideStepsLeft--;
			if(slideStepsLeft == 0)
			{
				_characterState = CharacterState.Run; // back to normal state as slideStepsLeft reaches 0
			}
		}
		
		if (_characterState == CharacterState.SlideRight)
		{
			temp2 = transform.position;
			temp2.x = temp2.x - 0.085f;
			transform.position = temp2;
			slideStepsLeft--;
			if(slideStepsLeft == 0) 
			{
				_characterState = CharacterState.Run;
			}
		}
		 
	}
	
	
	void LateUpdate()
	{
	 	if(Time.timeScale!=1.0f) return; // to avoid collision and running behind time etc
	 		
  		// Gravity builds up in moveDirection.y every frame and is cleared only when Update
  		// rebuilds moveDirection on the ground. The jump sets y to jumpSpeed and this pulls it
  		// back down.
  		moveDirection.y -= gravity * Time.deltaTime;
		
		// Move the controller
 		controller.Move(moveDirection * Time.deltaTime);
 		
		if (_characterState == CharacterState.Jump ) // Player is Jumping?
		{
			// randomClipNumber is drawn once per gesture: 1 to 3 for a jump and 1 to 2 for a
			// sweep. The value picks one clip and keeps it for the whole action.
			if( randomClipNumber == 1)
				GetComponent<Animation>().CrossFade(jumpAnimation.name);
			else if( randomClipNumber == 2)
				GetComponent<Animation>().CrossFade(jumpAnimation_2.name);
			else if( randomClipNumber == 3)
				GetComponent<Animation>().CrossFade(jumpAnimation_3.name);
				
			PlayeFootAudioSource.mute = true;
		}
		
		
		//Sliding issues
		if (_characterState == CharacterState.SlideRight && _characterState != CharacterState.Jump)
		{
			GetComponent<Animation>().CrossFade(slideRightAnimation.name);
			PlayeFootAudioSource.mute = true;
		}
		else if (_characterState == CharacterState.SlideLeft && _characterState != CharacterState.Jump)
		{
			GetComponent<Animation>().CrossFade(slideLeftAnimation.name);
			PlayeFootAudioSource.mute = true;
		}
		else if(_characterState == CharacterState.Sweep)
		{
			if( randomClipNumber == 1)
				GetComponent<Animation>().CrossFade(sweepAnimation.name);
			else if( randomClipNumber == 2)
				GetComponent<Animation>().CrossFade(sweepAnimation_2.name);
				
			PlayeFootAudioSource.mute = true;
		}
		
		//Running Issues
		if (_characterState == CharacterState.Run  && _characterState != CharacterState.Die)
		{
			if(isSurfPowerOn == true){
				GetComponent<Animation>().Play(surfAnimation.name);
				PlayeFootAudioSource.mute = true;
			}
			else if(isFlyPowerOn == true){
				GetComponent<Animation>().Play(flyAnimation.name);
				PlayeFootAudioSource.mute = true;
			}
			else{
				GetComponent<Animation>().Play(runAnimation.name);
				PlayeFootAudioSource.mute = false;
			}
			
		}	
	}
	
    /// <summary>
    /// Reads the pointer position 0.1 s after the press instead of waiting for release. The swipe
    /// is the movement made within that window.
    /// </summary>
    IEnumerator GestureInputCoroutine()
	{
			yield return new WaitForSeconds(0.1f );
			
 			upXYCordinates = Input.mousePosition;
 		
			// Delta is press minus release, in pixels. Positive x means the pointer ended further
			// left, and positive y means it ended lower.
			changeDeltaXY = downXYCordinates - upXYCordinates;
		   	changeDeltaXYForUp_Down = changeDeltaXY;
		    // Scaled by 1/width and 1/height so the axis test below compares fractions of the
		    // screen. On a 1080x1920 screen, 200 px sideways (0.185) against 300 px vertical
		    // (0.156) counts as horizontal.
		    changeDeltaXYForUp_Down.x *= inverseScreenResolution.x;
	   		changeDeltaXYForUp_Down.y *= inverseScreenResolution.y;
		   
			upXYCordinates = Vector2.zero;
			downXYCordinates = Vector2.zero;
 			if(Mathf.Abs(changeDeltaXYForUp_Down.x) >= Mathf.Abs(changeDeltaXYForUp_Down.y)) // horizontal swiping
 			{
  		   			  // calculating left and right
	  		   		  if( changeDeltaXY.x >= 3)
					  {
		   					// mylan stays within -1..1: this branch only moves from 0 or 1, and
		   					// the next only from -1 or 0. A swipe toward the outer edge from an
		   					// outer lane is ignored, but the slide sound still plays.
		   					if(mylan >= 0)
		   					{
   		   						mylan--;
								slideStepsLeft= 10;
								_characterState = CharacterState.SlideLeft;
								 
   		   					}
 					  }
					  else if(changeDeltaXY.x <= -3)
					  {	
							if(mylan <= 0 )
							{
								mylan++;
								slideStepsLeft= 10;
 								_characterState = CharacterState.SlideRight;
  		   					}
					  }
		   
					  AudioSource.PlayClipAtPoint(Slid_Sweep,transform.position,0.5f);
  		   
			}
	   		else if(isFlyPowerOn == false )       		// calculating up and down
 			{
  		 
		   			if(changeDeltaXY.y >= 3)       // DOWN SWIPE
					{
						 if(controller.isGrounded)
						 {
							 
							// Random.Range with int arguments excludes the maximum, so this gives
							// 1 or 2, one per sweep clip.
							randomClipNumber = Random.Range(1,3);
							// Shrinks the controller to zero height near the ground so the player
							// passes under obstacles. A coroutine restores it after 0.55 s.
							controller.center = new Vector3(controller.center.x, 0.065f, controller.center.z);
							controller.height = 0;
							_characterState = CharacterState.Sweep;
							StartCoroutine(ResettingCharecterControllerCordinatesAfterSweep());
							
							switch(mylan) // it is because of the problem with the lanes if the player is in left lane and there's no regular takeable bush and player swipes downward then the animation of sweeping is there but blocking the rest of all obstacles 
							{
								case -1:
									sweep_LeftLane_Counter++;
								break;
								
								case 0:
									sweep_MiddleLane_Counter++;
								break;
								
								case 1:
									sweep_RightLane_Counter++;
								break;
							}
						 }
						 
						 else if(!controller.isGrounded) // condition if player jumps and swipes down while in air then faster down with swipe
						 {
							// In the air this gesture does not sweep. It raises gravity to 50 so
							// the player drops faster, and gravity goes back to 17 on the next
							// grounded frame unless flying.
							gravity = 50;	
							_characterState = CharacterState.Sweep;
							_characterState = CharacterState.Run;
							
							AudioSource.PlayClipAtPoint(JumpClip, transform.position,0.5f); 
						 }
					}
			 		
			 		else if(changeDeltaXY.y <= -3) // UP SWIPE SO JUMP
			 		{	
						// Both checks are needed: isGrounded alone could allow a second jump on
						// the frame the player lands while still in the Jump state.
						if(_characterState != CharacterState.Jump && controller.isGrounded)
						{
							// Range(1,4) gives 1, 2 or 3, one per jump clip.
							randomClipNumber = Random.Range(1,4);
	  						moveDirection.y = jumpSpeed;
							_characterState = CharacterState.Jump;
							
							AudioSource.PlayClipAtPoint(JumpClip, transform.position,0.5f); 
				
							switch(mylan)
							{
								case -1:  // left lane
									jump_LeftLane_Counter++;
							 	break;
								
								case 0: // middle lane
									jump_MiddleLane_Counter++;
								break;
								
								case 1: // right Lane
									jump_RightLane_Counter++;
								break;
							}
						}
			 		}
	   }
	
		changeDeltaXY = Vector2.zero;
		changeDeltaXYForUp_Down = Vector2.zero;
		
	}
	
	
	/// <summary>
	/// Moves between two points with a speed factor that grows over time, starting from speedTomove
	/// of 2.
	/// </summary>
	void movePlayer() // i dont want to use it in update for the time being normal method for long swipe is in use
	{
		lerpMoving += Time.deltaTime * 2;
		transform.position = Vector3.MoveTowards (previousPosition, targetPosition, speedTomove * lerpMoving);
	}	
	
	
	IEnumerator ResettingCharecterControllerCordinatesAfterSweep()
	{
		// 0.55 s is how long the player stays low after a sweep. These values must match the
		// controller's normal setup or the hitbox changes after each sweep.
		yield return new WaitForSeconds(0.55f);
		controller.center = new Vector3(controller.center.x, 0.2f, controller.center.z);
		controller.height =0.45f;
		
	}
	
	/// <summary>
	/// Runs again every 0.18 s for as long as the object lives. Each tick adds speedCasted times
	/// ScoreMultiplierVariable2x while moving forward: 5 * 2 = 10 per tick. While the multiplier is
	/// 0 the score stays put.
	/// </summary>
	void ScoreUpdationAtIntervals()
	{
		if(controller.velocity.z < -2)
		{
			scoreOfRun = scoreOfRun + speedCasted * ScoreMultiplierVariable2x ;
			ScoreCounterText.text = ""+scoreOfRun;
		}
		
		Invoke ("ScoreUpdationAtIntervals", 0.18f);
		
	}
	
	/// <summary>
	/// Game-over tally. It calls itself every 0.001 s, one coin per call, until i_coin_Counter
	/// passes the run's coin count. Each coin adds FetchedScoreMultiplier * 2, so 40 coins at
	/// multiplier 3 add 240.
	/// </summary>
	void ScoreCountingWithCoin()
	{
 		i_coin_Counter++;
		if(i_coin_Counter <= CoinBehaviour_FakeCollider.coinCounter)
		{ 
 			 scoreOfRun = scoreOfRun + (FetchedScoreMultiplier * 2);
   			 RunScoreText.text = "<color=green>"+scoreOfRun+"</color>";
 			 CoinScoreText.text = "" + i_coin_Counter;
 			 // lastTimeCoinCollection is the stored total read before this run's coins were added,
 			 // so the display counts up from the old total.
 			 TotalCoinText.text = "" + (lastTimeCoinCollection + i_coin_Counter);
 			 AudioSource.PlayClipAtPoint(CoinAudio,cam.transform.position,2.0f); // counting coin each
			 Invoke ("ScoreCountingWithCoin", 0.001f);
 		}
	}	
	
	
	/// <summary>
	/// Death sequence. It saves prefs, picks the bull kill clip, shakes the camera, waits 1.5 s for
	/// the die clip, then shows the life key panel.
	/// </summary>
	IEnumerator WaitForDieAnimationComplete()
	{
		Prefs.Save();
		
		PlayeFootAudioSource.mute = true;
		
		BullRunningAnimationScript.enabled = false;	// stopping running animation
		// bullKillClipNumber comes from Range(1,3) at start, so it is 1 or 2, one value for each bull
		// kill clip.
		switch(bullKillClipNumber)
		{
			case 1:
			bull.CrossFade(BullKill.name); // kill the player fade bull
			break;
			
			case 2:
			bull.CrossFade(BullKill_1.name);
			break;
		}
		
		iTween.ShakePosition(cam,new Vector3(0.03f,0.03f,0f),1.5f);
		
 		GetComponent<Animation>().CrossFade(DieAnimation.name);//DieAnimation
			
		yield return new WaitForSeconds(1.5f); // wait till animation is complete (there are two animations going on die in one and the other is end anim after that)-- we are blending it with jump
		
		// The death count is persisted. Interstitials are loaded only from the fourth death on,
		// counted across sessions.
		noOfTimePlayerDied++;
		
		if(noOfTimePlayerDied>3 && adRemove.adRemovedFromGame==false)
		{
		LoadAd._scriptAccess.loadInterstitial();
		}
		
		PlayerPrefs.SetInt("playerDeadCount", noOfTimePlayerDied);
		
		PlayerPrefs.Save();
		
		lifeKeyUIPanel.SetActiveRecursively(true);
		
		// The panel always opens. When no keys are left it shows the buy text and greys the
		// button, and continueGameUsingKey then refuses.
		if(totalKeyCount>0){
		lifeKeyHeadText.text=("Use/Buy Life Keys to continue game");
		keyButton.color = Color.white;
		}
		
		else{
		lifeKeyHeadText.text=("Buy Life Keys to continue game");
		keyButton.color = buttonDisableColor;
		
		}
	}

	
	public void closeLifeKeyUseMessage_ShowScore(){
	
	
	// While the key store is open this does nothing, so closing the store does not skip straight
	// to the score screen.
	if(LifeKey.SoomlaKeyStoreOpened == false)
	{	
	StartCoroutine (WaitTocloseLifeKeyUseMessage_ShowScore());	
	
	noLifeKeyUIMessage.SetActiveRecursively(false);
	}
	}
		

	/// <summary>
	/// Game-over tally. It adds this run's coins to the stored totals, checks the missions of the
	/// current round and updates high scores. The 0.3 s wait lets the key panel go away first.
	/// </summary>
	IEnumerator WaitTocloseLifeKeyUseMessage_ShowScore()
	{
	yield return new WaitForSeconds (0.3f);
	
	lifeKeyUIPanel.SetActiveRecursively(false);
	
	BegScoreText.text = "Keys " + totalKeyCount;
	
	CoinScoreText.text = "" +	CoinBehaviour_FakeCollider.coinCounter;		
 	RunScoreText.text 	= "<color=green>"+scoreOfRun+"</color>";
	
 	// Each Prefs block runs only if its key already exists, so a missing key skips that update
 	// quietly.
 	if (Prefs.GetInt ("TotalCoins",out intPrefsVal)) // for making total coin between all hiscores of difeerent runs 
	{
		lastTimeCoinCollection = intPrefsVal;
		TotalCoinText.text = "" + intPrefsVal;
		// New total = old total + run coins + 100 per coin bag + bonus coins. Example: 500 + 40 +
		// 2*100 + 10 = 750.
		intPrefsVal = intPrefsVal + CoinBehaviour_FakeCollider.coinCounter + (CoinBag_Collected_Counter* 100)+ SpecialObjectManager.BonusCoinsAfterObjecCollection;
		TotalCoinTextAtShopScreen.text = "" +intPrefsVal;
		Prefs.SetInt("TotalCoins",intPrefsVal);
	}
	
	if (Prefs.GetInt ("TotalRun",out intPrefsVal)) // for making total distance score between all hiscores of difeerent runs // no need to check for multiplier as total run is also always on scoremultiplied
	{
		// FetchedScoreMultiplier is set only here. If "CurrentScoreMultiplier" is missing it stays
		// at its last value, and the run high score and coin tally use it.
		if (Prefs.GetInt("CurrentScoreMultiplier", out intPrefsVal_1)) // to count total current coin collection 
		{
			FetchedScoreMultiplier = intPrefsVal_1;
			intPrefsVal = intPrefsVal + scoreOfRun + CoinBehaviour_FakeCollider.coinCounter * FetchedScoreMultiplier * 2;
		
			Prefs.SetInt("TotalRun",intPrefsVal);
		}
	}
	
	//checking for mission of particular run to complete or not
	if (Prefs.GetInt ("CurrentScoreMultiplier",out intPrefsVal))
	{
		// Rounds 1..30 cycle through five mission sets by round mod 5: 1 magnet, 2 surf, 3 super
		// shoes, 4 cap copter, 0 score boost. Round 7 is a surf round. Above 30 no mission is
		// checked.
		if(intPrefsVal <= 30)
		{
			//1, 6, 11, 16, 21, 26
			//2, 7, 12, 17, 22, 27
			//3, 8, 13, 18, 23, 28
			//4, 9, 14, 19, 24, 29
			//5, 10, 15, 20, 25, 30
		
		switch(intPrefsVal)
		{
			// Magnet round
			case 1: 
			case 6: 
			case 11: 
			case 16: 
			case 21: 
			case 26:
					// intPrefsVal is reused here for each mission target. The round number is not
					// needed after the switch has picked the case.
					if (Prefs.GetInt ("Collect_Megnet_Counter",out intPrefsVal))
					{
						if (Megnet_Collected_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if (Prefs.GetInt ("Jump_Right_Counter",out intPrefsVal))
					{
						if (jump_RightLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if (Prefs.GetInt ("Distance_OneRun_Counter",out intPrefsVal)) // if hiscore is more than reqired then it is 
					{
						if (scoreOfRun >= intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					
					Prefs.Save();
					checkForAllThreeMissionComplition();
			break;
			
			// Surf round
			case 2: 
			case 7: 
			case 12: 
			case 17: 
			case 22: 
			case 27:
					if (Prefs.GetInt ("Collect_SurfBoard_Counter",out intPrefsVal))
					{
						if (SurfBoard_Collected_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if (Prefs.GetInt ("Jump_Left_Counter",out intPrefsVal))
					{
						if (jump_LeftLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					// Strictly greater than the stored coin high score. This must run before that
					// high score is updated below, or the mission could never be met.
					if (Prefs.GetInt ("Coin_highScore",out intPrefsVal)) // if hiscore is more than reqired then 
					{
						if (CoinBehaviour_FakeCollider.coinCounter > intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					
					Prefs.Save();
					checkForAllThreeMissionComplition();
			break;
			
			// Supershoes
			case 3: 
			case 8: 
			case 13: 
			case 18: 
			case 23: 
			case 28:
					if (Prefs.GetInt ("Collect_SuperShoes_Counter",out intPrefsVal))
					{
						if (SuperShose_Collected_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if (Prefs.GetInt ("Jump_Middle_Counter",out intPrefsVal))
					{
						if (jump_MiddleLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if (Prefs.GetInt ("Sweep_Middle_Counter",out intPrefsVal)) // if hiscore is more than reqired then 
					{
						if (sweep_MiddleLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					
					Prefs.Save();
					checkForAllThreeMissionComplition();
			break;
			
			// Capcopter
			case 4: 
			case 9: 
			case 14: 
			case 19: 
			case 24: 
			case 29:
					if (Prefs.GetInt ("Collect_CapCopter_Counter",out intPrefsVal))
					{
						if (CapCopter_Collected_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if (Prefs.GetInt ("Sweep_Right_Counter",out intPrefsVal))
					{
						if (sweep_RightLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if (Prefs.GetInt ("CoinCollection_OneRun_Counter",out intPrefsVal)) // if hiscore is more than reqired then 
					{
						if (CoinBehaviour_FakeCollider.coinCounter >= intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					
					Prefs.Save();
					checkForAllThreeMissionComplition();
			break;
			
			//score boost
			case 5: 
			case 10: 
			case 15: 
			case 20: 
			case 25: 
			case 30:
					if (Prefs.GetInt ("Collect_ScoreMultiplier_Counter",out intPrefsVal))
					{
						if (ScoreMultiplier_Collected_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if (Prefs.GetInt ("Sweep_Left_Counter",out intPrefsVal))
					{
						if (sweep_LeftLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					// Compared before the run high score is raised below. The value is the same
					// total used there: run score plus coins times multiplier times 2.
					if (Prefs.GetInt ("Run_highScore", out intPrefsVal)) // if hiscore is more than reqired then 
					{
						if (scoreOfRun + CoinBehaviour_FakeCollider.coinCounter* FetchedScoreMultiplier*2  > intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					
					Prefs.Save();
					checkForAllThreeMissionComplition();
					
			break;
		}
		}
	} // checking for mission of particular run to complete or not ends
	
	//setting new hiscore based on the last played run
	
	if (Prefs.GetInt ("Coin_highScore",out intPrefsVal))
	{	
 	  if(CoinBehaviour_FakeCollider.coinCounter > intPrefsVal)
	  {
	    Prefs.SetInt("Coin_highScore",CoinBehaviour_FakeCollider.coinCounter);
	  }
	} // setting high coin counter
	
		if (Prefs.GetInt ("Run_highScore",out intPrefsVal))
		{	
		// Example: run 1200, 40 coins at multiplier 3 gives 1200 + 240 = 1440.
		if(scoreOfRun + CoinBehaviour_FakeCollider.coinCounter * FetchedScoreMultiplier * 2 > intPrefsVal)
		{
			intPrefsVal = scoreOfRun + CoinBehaviour_FakeCollider.coinCounter * FetchedScoreMultiplier * 2;
			Prefs.SetInt("Run_highScore", intPrefsVal);
			
		 
		 	HighScoreTextAtHiScoreScreen.text = ""+intPrefsVal; // TextMesh(high score) at the back
			GameOverPlayerPosition.position = new Vector3(99.89068f,2.733527f,34.65358f );
			GameOverPlayerPosition.eulerAngles = new Vector3 (0.0f, 16.3927f, 360.0f);
			
			
			highScoreScene.SetActive(true);
			// With a new high score the coin tally and the game-over animation are skipped, and
			// the high score scene is shown instead.
			isHighScoreCreated = true; //stop coin counting coroutine
			
			AudioSource.PlayClipAtPoint(highScoreClip,cam.transform.position,5.0f);
		}
		}
	
		// These two keys are only overwritten if they already exist.
		if(Prefs.GetInt ("SpecialPowerListNumber", out intPrefsVal))
		{
			Prefs.SetInt("SpecialPowerListNumber", SpecialObjectManager.SelectedListNumber);
		}
		
		if(Prefs.GetInt("SpecialPowerObjCounter", out intPrefsVal))
		{
			Prefs.SetInt("SpecialPowerObjCounter", SpecialObjectManager.SpecialObjectsCounter);
		}
		
		Prefs.Save();
 
  	 
	if(PauseTime_GUI.isSoundOn)
	{
		AudioListener.volume = 0.3f;
	}

	SecondaryCam.transform.position = SecCameraAtGameOverScreenPosition.position; // shifting second camera in front of game over screen
	PauseTime_GUI.shouldCheckFacebookSubmitScore = true;
 	
	if(!isHighScoreCreated)
	{	
		PlayerAniMationScript.enabled = true;  // play animation at high score screen
	}
 	
 	// coin counter about to start after completion of die animation
 
 	 if(!isHighScoreCreated)
 	 {
	 	Invoke ("ScoreCountingWithCoin", 0.7f);
  	 }
  	 
  	 // Screen number read elsewhere to know the game-over screen is showing.
  	 PauseTime_GUI.CurrentScreenNumber = 7;
	}
	
	/// <summary>
	/// Default keys are used before store keys. The store path buys an item "key" and then reads
	/// the balance of the first currency, so both must refer to the same key item. The count is
	/// lowered by one only for display; the store balance itself is not spent here.
	/// </summary>
	public void continueGameUsingKey(){
	
	
	if(LifeKey.SoomlaKeyStoreOpened == false)
	{
		if(totalKeyCount > 0){
		lifeKeyUIPanel.SetActiveRecursively(false);
		Time.timeScale = 1;
		
		if(numberOfDefaultKey > 0){
		numberOfDefaultKey --; // decrement by one
		} 
		
		else {
		StoreInventory.BuyItem("key");
		
		string currencyItemIdAfterBuying = StoreInfo.Currencies[0].ItemId;
		
		numberOfKeysAvailable = StoreInventory.GetItemBalance(currencyItemIdAfterBuying);
		
		numberOfKeysAvailable--;
		
		}
		
		
		// Only the default-key count is persisted to PlayerPrefs. The store count is read back
		// from the store inventory each time.
		totalKeyCount = numberOfKeysAvailable + numberOfDefaultKey;
		keyCountTextInGame.text = totalKeyCount.ToString();
		keyCountTextInCart.text = totalKeyCount.ToString();
		lifeKeyCount.text = "Life Key:" + totalKeyCount.ToString();
		
		PlayerPrefs.SetInt("LifeKeyCount", numberOfDefaultKey );
		
		PlayerPrefs.Save();
		
		// Must run before the flags below. It resets the run state but keeps the state held at
		// death (surf, sweep, fly) and keeps the score.
		GameContinueUsingKey();// does the needful continuing game after updating life keys
			
		if(adRemove.adRemovedFromGame==false)
		{
		LoadAd._scriptAccess.unloadInterstitial();
		}
		
 		// Restarts the two-second grace before death checks resume. It is queued alongside the one
 		// GameContinueUsingKey already queued.
 		Invoke ("WaitForDiableTrueCoroutine" , 2);// two second delay between player hides behind the bull untill player dies
		
		isDiedable = false;
		isPaused=false; // exception
		isDead = false;
		
		GetComponent<Animation>().CrossFade(runAnimation.name);//nimation
	
		}
		else{
		
		noLifeKeyUIMessage.SetActiveRecursively(true); 
		
		StartCoroutine (disableNoLifeKeyMsg());
		}
	}
	}
	
	/// <summary>
	/// Called after shopping to read the store balance again. It only turns the continue button on
	/// when keys are available and never greys it back.
	/// </summary>
	public void updateLifeKeys(){
	
		string currencyItemIdAfterShopping = StoreInfo.Currencies[0].ItemId;
		numberOfKeysAvailable = StoreInventory.GetItemBalance(currencyItemIdAfterShopping);
		
		totalKeyCount = numberOfKeysAvailable + numberOfDefaultKey;
		
		if(totalKeyCount>0){
		lifeKeyHeadText.text=("Use/Buy Life Keys to continue game");
		keyButton.color = Color.white;
		
		}

		
		PlayerPrefs.SetInt("LifeKeyCount", numberOfDefaultKey );
		
		PlayerPrefs.Save();
		
		keyCountTextInGame.text = totalKeyCount.ToString();
		keyCountTextInCart.text = totalKeyCount.ToString();
		lifeKeyCount.text = "Life Key:" + totalKeyCount.ToString();
	
	}
	
	IEnumerator disableNoLifeKeyMsg(){
		yield return new WaitForSeconds(2f);
		noLifeKeyUIMessage.SetActiveRecursively(false);
	}
	
	void WaitForDiableTrueCoroutine()
 	{
		isDiedable = true;
 	}
 	
 	/// <summary>
 	/// Moves the bull 0.1 units in +z every 0.5 s until it is 4 units past the player in z.
 	/// </summary>
 	void BullGoingBehind() 
	{
		if(bullObj.position.z < transform.position.z + 4)
		{
			tempPosBull = bullObj.position;
			tempPosBull.z = tempPosBull.z + 0.1f;
			bullObj.position = tempPosBull;
			Invoke ("BullGoingBehind",0.5f);
		}
	}
	
	/// <summary>
	/// Only when all three mission flags are 1 does the round advance by one, and the flags then
	/// clear together. If the round key is missing the flags stay set.
	/// </summary>
	public void checkForAllThreeMissionComplition()
	{
		if (Prefs.GetInt ("Mission_1_Completion",out intPrefsVal))
		{
			if(intPrefsVal == 1)
			{
				if (Prefs.GetInt ("Mission_2_Completion",out intPrefsVal))
				{
					if(intPrefsVal == 1)
					{
						if (Prefs.GetInt ("Mission_3_Completion",out intPrefsVal))
						{
							if(intPrefsVal == 1)
							{
								if (Prefs.GetInt ("CurrentScoreMultiplier",out intPrefsVal))
								{
									intPrefsVal = intPrefsVal + 1;
									Prefs.SetInt("CurrentScoreMultiplier",intPrefsVal);
									
									Prefs.SetInt("Mission_1_Completion",0);
									Prefs.SetInt("Mission_2_Completion",0);
									Prefs.SetInt("Mission_3_Completion",0);
								}
							}
						}
					}
				}
			}
		}
	}
}
