using UnityEngine;
using System.Collections;

public class PlayerMove : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by every PlayerMove and can be read elsewhere without an instance;
	/// Start sets it back to 5 whenever a player starts.
	/// </summary>
	public static float speed = 5.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	private Vector3 moveDirection = Vector3.zero;
	public Vector3 tempPosition = Vector3.zero;
	/// <summary>
	/// Playback multipliers are set in Start and applied to the matching clip on each frame that
	/// its state is shown.
	/// </summary>
	public static float runAnimationSpeed;
	public static float jumpAnimationSpeed;
	public static float slideAnimationSpeed;
	
	private float fuzzyGapVartical; //Sensitivity for vertical gesture
	private float fuzzyGapHorizontal; //Sensitivity for horizontal gesture
	
	
	//Vector2 dimention
	
	private Vector2 downXYCordinates = Vector2.zero; 
	private Vector2 upXYCordinates = Vector2.zero;
	private Vector2 diffCordinates = Vector2.zero;
	
	private bool isLerping;
	private float speedTomove;
	/// <summary>
	/// Progress of a lane change: movePlayer raises it from 0 past 1, and a new lane change starts
	/// only when it is at 1 or more.
	/// </summary>
	private float lerpMoving = 1.0f;
	
	private Vector3 previousPosition;
	private Vector3 targetPosition;
	
	private enum CharacterState { Run, Jump, SlideLeft, SlideRight, Fly, Surf, Sweep };
	
	private CharacterState _characterState;
	
	CharacterController controller;
	
	public AnimationClip runAnimation;
	public AnimationClip jumpAnimation;
	public AnimationClip slideLeftAnimation;
	public AnimationClip slideRightAnimation;
	public AnimationClip flyAnimation;
	public AnimationClip surfAnimation;
	public AnimationClip sweepAnimation;
	
	/// <summary>
	/// Lane index kept between -1 and 1: -1 is the lane at larger x and 1 the lane at smaller x, as
	/// the snap table at the end of Update shows.
	/// </summary>
	int myCurrentLan;
	
	void Start()
	{
		speed = 5.0f;
		runAnimationSpeed = 1.7f;
		jumpAnimationSpeed = 2.7f;
		slideAnimationSpeed = 2.0f;
		
		myCurrentLan = 0; //Initial lane is 0. so default char lane is central lane
		isLerping = false; //Is lerping False initially.
		
		controller = GetComponent<CharacterController>();
		
		fuzzyGapVartical = 50.0f;
		fuzzyGapHorizontal = 30.0f;
		speedTomove = 2.0f; //Lane changing speed (If speed increases then it will be decreasing playing safe. So its set to 2.0f)
		
		_characterState = CharacterState.Run;
		
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		// ClampForever holds the last frame of the jump and slide clips instead of looping, until
		// the run crossfade with StopAll removes them.
		GetComponent<Animation>()[jumpAnimation.name].wrapMode = WrapMode.ClampForever;
		GetComponent<Animation>()[slideLeftAnimation.name].wrapMode = WrapMode.ClampForever;
		GetComponent<Animation>()[slideRightAnimation.name].wrapMode = WrapMode.ClampForever;
		
		// Jump on layer 2 and the slides on layer 1 sit above the run clip, so they take priority
		// while they play together with it.
		GetComponent<Animation>()[jumpAnimation.name].layer = 2;
		GetComponent<Animation>()[slideLeftAnimation.name].layer = 1;
		GetComponent<Animation>()[slideRightAnimation.name].layer = 1;
		
		GetComponent<Animation>().Stop();
	}
	
	void Update()
	{
		if (controller.isGrounded) 
		{
			// The forward velocity is rebuilt only while grounded, so in the air the last
			// horizontal velocity carries on and only y changes under gravity.
			moveDirection = new Vector3(0, 0, 1);
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			
			if (Input.GetButtonUp ("Jump") && controller.isGrounded) {
				moveDirection.y = jumpSpeed;
				_characterState = CharacterState.Jump;
			}
		}
		
		if (Input.GetMouseButtonDown (0)) //Capture down cordinates
		{
			downXYCordinates = Input.mousePosition;
		}
		
		if (Input.GetMouseButtonUp (0)) //Capture Up Cordinates
		{
			upXYCordinates = Input.mousePosition;
			
			// Down minus up: screen y grows upward, so an upward swipe gives a negative y and a
			// leftward swipe a positive x.
			diffCordinates = downXYCordinates - upXYCordinates;
			
			Debug.Log ("Gesture Difference Cordinates : x :" + diffCordinates.x + " y:" + diffCordinates.y);
			
			// Example: a swipe from (300,200) to (200,210) gives diff (100,-10); y is under 50 and
			// x is at least 80, so it counts as a left swipe.
			if (diffCordinates.y < fuzzyGapVartical) //Check whether vertical gesture
			{
				if (diffCordinates.x >= 80.0f && !isLerping)//Right to left horzontal movement
				{
					previousPosition = transform.position;
					
					// A left swipe maps to +0.85 in world x, which is the gap between neighbouring
					// lane positions.
					targetPosition = new Vector3(transform.position.x + 0.85f, transform.position.y, transform.position.z);
					
					if (controller.isGrounded)
						_characterState = CharacterState.SlideLeft;
					
					// The lane only decreases from 0 or 1, so it never goes below -1; at -1 no
					// lerp starts, and the slide state is still set.
					if (myCurrentLan >= 0)
					{
							if (!isLerping && lerpMoving >= 1.0f)
							{
								isLerping = true;
								lerpMoving = 0.0f;
								
								myCurrentLan--;
								
							}
						}
					} 
					else if (diffCordinates.x <= -80.0f && !isLerping) //Left To Right Horzontal Movement
					{
						previousPosition = transform.position;
						
						// A right swipe maps to -0.85 in world x, and the lane only increases from
						// -1 or 0, so it never goes above 1.
						targetPosition = new Vector3(transform.position.x - 0.85f, transform.position.y, transform.position.z);
						
						if (controller.isGrounded)
							_characterState = CharacterState.SlideRight;
						
						if (myCurrentLan <= 0)
						{
							if (!isLerping && lerpMoving >= 1.0f) 
							{
								isLerping = true;
								lerpMoving = 0.0f;
								
								myCurrentLan++;
							}
						}
					} else if (diffCordinates.y <= -100.0f && controller.isGrounded){ //Bottom to top vertical movement
						// Reached only when neither horizontal threshold held, with the finger
						// rising 100 pixels or more.
						moveDirection.y = jumpSpeed;
						_characterState = CharacterState.Jump;
				}
			}
		}

		// Applied every frame; while grounded the y set above is overwritten on the next frame, so
		// fall speed builds up only in the air.
		moveDirection.y -= gravity * Time.deltaTime;
		
		// moveDirection is a velocity in units per second, so it is scaled by deltaTime to get
		// this frame's step.
		controller.Move(moveDirection * (Time.deltaTime));
		
		if (lerpMoving < 1.0f) //If lerp is true
		{
			movePlayer();
		}
		
		// These blocks run on every frame that the state holds, and each frame starts a new
		// coroutine; the first one ends 0.5 seconds after the state was entered and sets Run.
		if (_characterState == CharacterState.Jump) {
			GetComponent<Animation>()[jumpAnimation.name].speed = jumpAnimationSpeed;
			GetComponent<Animation>().CrossFade(jumpAnimation.name);
			StartCoroutine(WaitForChangeStateToRunAgain(0.5f));
		}
		
		if (_characterState == CharacterState.SlideRight) {
			GetComponent<Animation>()[slideRightAnimation.name].speed = slideAnimationSpeed;
			GetComponent<Animation>().CrossFade(slideRightAnimation.name);
			StartCoroutine(WaitForChangeStateToRunAgain(0.5f));
		}
		
		if (_characterState == CharacterState.SlideLeft) {
			GetComponent<Animation>()[slideLeftAnimation.name].speed = slideAnimationSpeed;
			GetComponent<Animation>().CrossFade(slideLeftAnimation.name);
			StartCoroutine(WaitForChangeStateToRunAgain(0.5f));
		}
		
		if (_characterState == CharacterState.Sweep) {
			GetComponent<Animation>()[sweepAnimation.name].speed = 1.2f;
			GetComponent<Animation>().CrossFade(sweepAnimation.name);
			StartCoroutine(WaitForChangeStateToRunAgain(0.5f));
		}
		
		if (_characterState == CharacterState.Run) {
			GetComponent<Animation>()[runAnimation.name].speed = runAnimationSpeed;
			// StopAll also fades out the held jump and slide clips of the higher layers.
			GetComponent<Animation>().CrossFade(runAnimation.name, 0.3f, PlayMode.StopAll);
		}
		
		// Example: at lane 1, x becomes -0.872191, which is 0.85 less than the central
		// -0.02219102; during a lerp, movePlayer sets x instead.
		if (!isLerping) //Don't lerp, just snap the player to correct lane
		{ 
			if (myCurrentLan == 0)
			{
				Vector3 temp = transform.position;
				temp.x = -0.02219102f;
				transform.position = temp;
			}
			
			if (myCurrentLan == 1)
			{
				Vector3 temp = transform.position;
				temp.x = -0.872191f;
				transform.position = temp;
			}
			
			if (myCurrentLan == -1)
			{
				Vector3 temp = transform.position;
				temp.x = 0.827809f;
				transform.position = temp;
			}
		}
		
	}
	
	/// <summary>
	/// Puts the character back in Run after the given wait, whatever state it is in at that time.
	/// </summary>
	IEnumerator WaitForChangeStateToRunAgain (float waitTime) {
		yield return new WaitForSeconds(waitTime);
		_characterState = CharacterState.Run;
	}
	
	void movePlayer()
	{
		// Adding twice deltaTime carries lerpMoving from 0 past 1 in about 0.5 seconds; after that
		// isLerping is cleared and Update snaps x to the lane.
		lerpMoving += Time.deltaTime * 2;
		
		// The step cap is speedTomove * lerpMoving, so the 0.85 lane offset is reached once
		// lerpMoving is about 0.43. Only x moves here, so the run and a jump go on meanwhile.
		Vector3 temp = transform.position;
		temp.x = Vector3.MoveTowards(previousPosition, targetPosition, speedTomove * lerpMoving).x;
		transform.position = temp;
		if (lerpMoving > 1.0f)
			isLerping = false;
		
	}
}
