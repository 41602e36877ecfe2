/*
 * Places collectible power-up pickups on random anchor points and, when a collect method is
 * called, grants a timed power. Grants work by setting static state on PlayerMove_V_2, such as
 * jump speed, run speed, gravity, power flags and the score multiplier. Each public collect method
 * hides its pickup, reparents it to a newly rolled anchor, and starts a bar-shrinking tick every
 * 0.08 s. It then schedules the matching end method after the power's duration, and that end
 * method undoes the state and shows the pickup again. The magnet, surf and multiplier powers also
 * have a COPY variant for a separately pre-placed object; it shares the same bar and duration as
 * the regular one. Ticks and end methods are linked only by the method-name strings passed to
 * Invoke, CancelInvoke and IsInvoking, so renaming a method breaks the link without any compile
 * error.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowerManagerScript : MonoBehaviour {

	/// <summary>
	/// Five fixed world points, used only by Start to place the two pre-placed COPY pickups.
	/// </summary>
	Vector3 Position1;
	Vector3 Position2;
	Vector3 Position3;
	Vector3 Position4;
	Vector3 Position5;
	public GameObject MegnetPowerCopyObject;
	public GameObject SurfBoardPowerCopyObject;
	public GameObject D2XPowerCopyObject;

	//Power times
	public static float timeIntervalOfMegnetpower;
	/// <summary>
	/// Power durations in seconds, set in Start from stored upgrade levels. They are static, so a
	/// value survives new instances, and a duration whose lookup fails in Start keeps whatever it
	/// held before.
	/// </summary>
	public static float timeIntervalOfSuperShosepower;
	public static float timeIntervalOfSurfpower;
	public static float timeIntervalOfCapCopterpower;
	public static float timeIntervalOf2xMultiplierpower;

	public AudioClip PowerPickUpAudio;
	public AudioClip Carpetpickupaudio;
	public AudioClip SurfBoardaudio;
	public Transform mainCameraPosition;

	public GameObject MegnetPowerEffect;
	public GameObject PowerPickUpEffect;

	//Object position when reset game
	public GameObject MegnetObject;
	public GameObject SuperShoseObject;
	public GameObject SurfObject;
	public GameObject CapCopterObject;
	public GameObject ScoreMultiplierObject;
	public GameObject CoinBagObject;

	public GameObject SuperShose_Right;
	public GameObject SuperShose_Left;
	public GameObject SurfChieldOfPlayer;
	public GameObject CapCopterChieldOfPlayer;
	public GameObject CapCopterChieldFan;
	public GameObject MegnetInHandOfPlayer;
	public TextMesh MultiplierTextIndicator;

	public GameObject MegnetPowerIndicatorObjs;
	public Transform MegnetPowerIndicatorScale;
	/// <summary>
	/// Full-length bar scales, captured at the end of Start. Each tick subtracts a fraction of
	/// their x so the bar empties over the power's duration.
	/// </summary>
	Vector3 StartMegnetScale;

	public GameObject ShosePowerIndicatorObjs;
	public Transform ShoseIndicatorScale;
	Vector3 StartShoseScale;

	public GameObject SurfPowerIndicatorObjs;
	public Transform SurfIndicatorScale;
	Vector3 StartSurfScale;

	public GameObject CapPowerIndicatorObjs;
	public Transform CapIndicatorScale;
	Vector3 StartCapScale;

	public GameObject D2xPowerIndicatorObjs;
	public Transform D2xIndicatorScale;
	Vector3 StartD2xScale;

	/// <summary>
	/// Indices into the anchor lists. They are rolled in Start and rolled again on each pickup of
	/// that power.
	/// </summary>
	int rendomValueForMegnetPosition;
	int rendomValueForSuperShosePosition;
	int rendomValueForSurfPosition;
	int rendomValueForCapCopterPosition;
	int rendomValueForScoreMultiplierPosition;
	int rendomValueForCoinBagPosition;

	/// <summary>
	/// Cached in Awake. Only CoinBagPoweCounter uses this instance; every other access goes through
	/// static members of PlayerMove_V_2.
	/// </summary>
	PlayerMove_V_2 script_PlayerMove_V_2;
	public GameObject PlayerMove_V_2GObj;

	//List For Arrungment
	public List<GameObject> MegnetPositionLists = new List<GameObject>();
	public List<GameObject> SuperShosePositionLists = new List<GameObject>();
	public List<GameObject> SurfPositionLists = new List<GameObject>();
	public List<GameObject> CapCopterPositionLists = new List<GameObject>();
	/// <summary>
	/// Bodies switched to non-kinematic while flying and back to kinematic when flying ends or the
	/// scene starts.
	/// </summary>
	public List<Rigidbody> UpperCillingColliderList = new List<Rigidbody>();
	public List<GameObject> ScoreMultiplierPositionLists = new List<GameObject>();
	public List<GameObject> CoinBagPositionLists = new List<GameObject>();



	void Awake ()
	{
		// Awake runs before Start, so the component is cached before any pickup can be collected.
		script_PlayerMove_V_2 = PlayerMove_V_2GObj.GetComponent<PlayerMove_V_2> ();
	}

	// Use this for initialization
	void Start () {
		MegnetInHandOfPlayer.SetActive (false);
		Position1 = new Vector3 (-0.02219102f, 0.3562556f, -3.267369f);
		Position2 = new Vector3 (0.827809f, 0.3562556f, -50.73164f);
		Position3 = new Vector3 (0.827809f, 0.3562556f, -110.73164f);
		Position4 = new Vector3 (-0.02219102f, 0.3562556f, -30.73164f);
		Position5 = new Vector3 (-0.872191f, 0.3562556f, -150.73164f);
		// Random.Range with int arguments excludes the upper bound, giving 1 to 20. The 20 cases
		// are every ordered pair of two different points out of five (5 × 4), so the two copies
		// never share a point. For example, a roll of 7 puts the magnet at Position2 and the surf
		// board at Position4.
		switch (Random.Range (1, 21)) {
		case 1:
			MegnetPowerCopyObject.transform.position = Position1;
			SurfBoardPowerCopyObject.transform.position = Position2;
			break;
		case 2:
			MegnetPowerCopyObject.transform.position = Position1;
			SurfBoardPowerCopyObject.transform.position = Position3;
			break;
		case 3:
			MegnetPowerCopyObject.transform.position = Position1;
			SurfBoardPowerCopyObject.transform.position = Position4;
			break;
		case 4:
			MegnetPowerCopyObject.transform.position = Position1;
			SurfBoardPowerCopyObject.transform.position = Position5;
			break;
		case 5:
			MegnetPowerCopyObject.transform.position = Position2;
			SurfBoardPowerCopyObject.transform.position = Position1;
			break;
		case 6:
			MegnetPowerCopyObject.transform.position = Position2;
			SurfBoardPowerCopyObject.transform.position = Position3;
			break;
		case 7:
			MegnetPowerCopyObject.transform.position = Position2;
			SurfBoardPowerCopyObject.transform.position = Position4;
			break;
		case 8:
			MegnetPowerCopyObject.transform.position = Position2;
			SurfBoardPowerCopyObject.transform.position = Position5;
			break;
		case 9:
			MegnetPowerCopyObject.transform.position = Position3;
			SurfBoardPowerCopyObject.transform.position = Position1;
			break;
		case 10:
			MegnetPowerCopyObject.transform.position = Position3;
			SurfBoardPowerCopyObject.transform.position = Position2;
			break;
		case 11:
			MegnetPowerCopyObject.transform.position = Position3;
			SurfBoardPowerCopyObject.transform.position = Position4;
			break;
		case 12:
			MegnetPowerCopyObject.transform.position = Position3;
			SurfBoardPowerCopyObject.transform.position = Position5;
			break;
		case 13:
			MegnetPowerCopyObject.transform.position = Position4;
			SurfBoardPowerCopyObject.transform.position = Position1;
			break;
		case 14:
			MegnetPowerCopyObject.transform.position = Position4;
			SurfBoardPowerCopyObject.transform.position = Position2;
			break;
		case 15:
			MegnetPowerCopyObject.transform.position = Position4;
			SurfBoardPowerCopyObject.transform.position = Position3;
			break;
		case 16:
			MegnetPowerCopyObject.transform.position = Position4;
			SurfBoardPowerCopyObject.transform.position = Position5;
			break;
		case 17:
			MegnetPowerCopyObject.transform.position = Position5;
			SurfBoardPowerCopyObject.transform.position = Position1;
			break;
		case 18:
			MegnetPowerCopyObject.transform.position = Position5;
			SurfBoardPowerCopyObject.transform.position = Position2;
			break;
		case 19:
			MegnetPowerCopyObject.transform.position = Position5;
			SurfBoardPowerCopyObject.transform.position = Position3;
			break;
		case 20:
			MegnetPowerCopyObject.transform.position = Position5;
			SurfBoardPowerCopyObject.transform.position = Position4;
			break;
		}
		MegnetPowerCopyObject.SetActive (true);
		SurfBoardPowerCopyObject.SetActive (true);
		// With no name given, CancelInvoke stops every pending Invoke and InvokeRepeating on this
		// behaviour, so no timer from an earlier state can fire.
		CancelInvoke ();
		// Fixed full bar sizes. They must be assigned before the Start*Scale fields read them back
		// at the end of Start.
		MegnetPowerIndicatorScale.localScale = new Vector3 (0.6041815f, 0.5455871f, 0.3281932f);
		ShoseIndicatorScale.localScale = new Vector3 (0.6325004f, 0.5455871f, 0.3281932f);
		SurfIndicatorScale.localScale = new Vector3 (0.6057016f, 0.5385501f, 0.3281932f);
		CapIndicatorScale.localScale = new Vector3 (0.6082197f, 0.5455871f, 0.3281932f);
		D2xIndicatorScale.localScale = new Vector3 (0.6027598f, 0.5299229f, 0.3281932f);
		i_colliderCounter = 0;

		MegnetPowerEffect.SetActive (false);
		PowerPickUpEffect.SetActive (false);
		SuperShose_Right.SetActive (false);
		SuperShose_Left.SetActive (false);
		SurfChieldOfPlayer.SetActive (false);
		CapCopterChieldOfPlayer.SetActive (false);
		CapCopterChieldFan.SetActive (false);
		// Ceiling bodies start kinematic; only flying releases them.
		Set_IsKinemetic_OfUpperCilling_ON_AtFlyingTime ();
		SurfChieldOfPlayer.SetActive (false);

		// The magnet roll gives 0 to 9, so the magnet list needs at least 10 anchors and an 11th
		// is never picked. The others give 0 to 10 and need 11 anchors, and the coin bag gives 0
		// to 2 and needs 3.
		rendomValueForMegnetPosition = Random.Range (0, 10);
		rendomValueForSuperShosePosition = Random.Range (0, 11);
		rendomValueForSurfPosition = Random.Range (0, 11);
		rendomValueForCapCopterPosition = Random.Range (0, 11);
		rendomValueForScoreMultiplierPosition = Random.Range (0, 11);
		rendomValueForCoinBagPosition = Random.Range (0, 3);

		// Parenting and then zeroing the local position puts the pickup exactly on the anchor, and
		// it moves with that anchor from then on.
		MegnetObject.transform.parent = MegnetPositionLists [rendomValueForMegnetPosition].transform;
		MegnetObject.transform.localPosition = Vector3.zero;

		SuperShoseObject.transform.parent = SuperShosePositionLists [rendomValueForSuperShosePosition].transform;
		SuperShoseObject.transform.localPosition = Vector3.zero;

		SurfObject.transform.parent = SurfPositionLists [rendomValueForSurfPosition].transform;
		SurfObject.transform.localPosition = Vector3.zero;

		CapCopterObject.transform.parent = CapCopterPositionLists [rendomValueForCapCopterPosition].transform;
		CapCopterObject.transform.localPosition = Vector3.zero;

		ScoreMultiplierObject.transform.parent = ScoreMultiplierPositionLists [rendomValueForScoreMultiplierPosition].transform;
		ScoreMultiplierObject.transform.localPosition = Vector3.zero;

		CoinBagObject.transform.parent = CoinBagPositionLists [rendomValueForCoinBagPosition].transform;
		CoinBagObject.transform.localPosition = Vector3.zero;

		//Initialition of  power times
		if (Prefs.GetInt ("UpgradeCounterCapCounter", out intPrefsVal)) {
			timeIntervalOfCapCopterpower = 20.0f + (20.0f * intPrefsVal);
		}

		if (Prefs.GetInt ("UpgradeCounterMagnet", out intPrefsVal)) {
			timeIntervalOfMegnetpower = 20.0f + (20.0f * intPrefsVal);
		}

		if (Prefs.GetInt ("UpgradeCounterSuperShoes", out intPrefsVal)) {
			timeIntervalOfSuperShosepower = 20.0f + (20.0f * intPrefsVal);
		}

		if (Prefs.GetInt ("UpgradeCounterSurfBoard", out intPrefsVal)) {
			// Surf uses 10-second steps instead of 20, so level 2 gives 30 s.
			timeIntervalOfSurfpower = 10.0f + (10.0f * intPrefsVal);
		}

		if (Prefs.GetInt ("UpgradeCounterDoubleRun", out intPrefsVal)) {
			timeIntervalOf2xMultiplierpower = 20.0f + (20.0f * intPrefsVal);
		}

		//local variable for scale indicators
		StartMegnetScale = MegnetPowerIndicatorScale.localScale;
		StartShoseScale = ShoseIndicatorScale.localScale;
		StartSurfScale = SurfIndicatorScale.localScale;
		StartCapScale = CapIndicatorScale.localScale;
		StartD2xScale = D2xIndicatorScale.localScale;
	}

	/// <summary>
	/// Invoked 0.7 s after every pickup to hide the shared pickup effect.
	/// </summary>
	void setoffPowerPickUpEffect ()
	{
		PowerPickUpEffect.SetActive (false);
	}
	
	public void setOffMegnetPower ()
	{
		// Both magnet variants' bar ticks and end timers are cancelled. This leaves only one bar
		// shrinking and one end pending, restarted from full below.
		CancelInvoke ("DisplayPowerOfMegnet");

		CancelInvoke ("waitForMegnetPowerOff");

		CancelInvoke ("DisplayPowerOfMegnetCOPY");

		CancelInvoke ("waitForMegnetPowerOffCOPY");

	
		// The next anchor is rolled now, while the pickup is hidden, so it reappears there when
		// the power ends.
		rendomValueForMegnetPosition = Random.Range (0, 10);
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 0.5f);
		PowerPickUpEffect.SetActive (true);
		Invoke ("setoffPowerPickUpEffect", 0.7f);
		MegnetObject.SetActive (false);
		MegnetInHandOfPlayer.SetActive (true);
		PlayerMove_V_2.isMegnetPowerOn = true;
		
		MegnetObject.transform.parent = MegnetPositionLists [rendomValueForMegnetPosition].transform;
		MegnetObject.transform.localPosition = Vector3.zero;
		// The collected counter is incremented on every pickup, including a pickup that restarts a
		// running magnet.
		PlayerMove_V_2.Megnet_Collected_Counter = PlayerMove_V_2.Megnet_Collected_Counter + 1;
		
		MegnetPowerIndicatorObjs.SetActive (true);
		MegnetPowerIndicatorScale.localScale = StartMegnetScale;
		// A zero delay makes the first tick run immediately, then every 0.08 s.
		InvokeRepeating ("DisplayPowerOfMegnet", 0.0f, 0.08f);
		Invoke ("waitForMegnetPowerOff", timeIntervalOfMegnetpower);
	}

	/// <summary>
	/// Ends the regular magnet: shows the pickup at its new anchor and removes the in-hand model
	/// and bar.
	/// </summary>
	void waitForMegnetPowerOff ()
	{
		MegnetObject.SetActive (true);
		MegnetInHandOfPlayer.SetActive (false);
		MegnetPowerIndicatorObjs.SetActive (false);
		CancelInvoke ("DisplayPowerOfMegnet");
		CancelInvoke ("DisplayPowerOfMegnetCOPY");

		// Flying also sets the magnet flag, so the flag is left on while flying and
		// waitForCapCopterPowerOff clears it.
		if (!PlayerMove_V_2.isFlyPowerOn) {
			PlayerMove_V_2.isMegnetPowerOn = false;
		}
	}

	void DisplayPowerOfMegnet ()
	{
		// The check runs before subtracting, so the bar can step once below zero and then stays
		// there until the tick is cancelled.
		if (MegnetPowerIndicatorScale.localScale.x < 0) {
			return;
		}
		tempVectorMegnet = MegnetPowerIndicatorScale.localScale;
		// The step equals the full width divided by the number of 0.08 s ticks. For example,
		// 0.6041815 / 20 × 0.08 ≈ 0.00242 per tick, which reaches zero after 250 ticks, that is 20
		// s.
		tempVectorMegnet.x -= StartMegnetScale.x / timeIntervalOfMegnetpower * 0.08f;
		MegnetPowerIndicatorScale.localScale = tempVectorMegnet;
	}

	public void setOffSuperShosePower ()
	{
		CancelInvoke ("DisplayPowerOfShose");

		CancelInvoke ("waitForSuperShosePowerOff");

		// The pickup is hidden and moved to a new anchor; waitForSuperShosePowerOff shows it
		// again.
		SuperShoseObject.SetActive (false);
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 0.5f);

		PowerPickUpEffect.SetActive (true);
		Invoke ("setoffPowerPickUpEffect", 0.7f);
		ShoseIndicatorScale.localScale = StartShoseScale;
		
		rendomValueForSuperShosePosition = Random.Range (0, 11);
		SuperShoseObject.transform.parent = SuperShosePositionLists [rendomValueForSuperShosePosition].transform;
		SuperShoseObject.transform.localPosition = Vector3.zero;
		
		// Jump speed goes from 5.05 to 7.0 while the shoes are active; the end method sets the
		// fixed 5.05 back.
		PlayerMove_V_2.jumpSpeed = 7.0f;
		PlayerMove_V_2.isSuperShosePowerOn = true;
		SuperShose_Right.SetActive (true);
		SuperShose_Left.SetActive (true);
		PlayerMove_V_2.SuperShose_Collected_Counter = PlayerMove_V_2.SuperShose_Collected_Counter + 1;
		
		
		ShosePowerIndicatorObjs.SetActive (true);
		ShoseIndicatorScale.localScale = StartShoseScale;
		InvokeRepeating ("DisplayPowerOfShose", 0.0f, 0.08f);
		Invoke ("waitForSuperShosePowerOff", timeIntervalOfSuperShosepower);
	}
	
	void waitForSuperShosePowerOff ()
	{
		SuperShoseObject.SetActive (true);
		ShosePowerIndicatorObjs.SetActive (false);
		CancelInvoke ("DisplayPowerOfShose");
		
		PlayerMove_V_2.jumpSpeed = 5.05f;
		PlayerMove_V_2.isSuperShosePowerOn = false;
		SuperShose_Right.SetActive (false);
		SuperShose_Left.SetActive (false);
	}
	
	void DisplayPowerOfShose ()
	{
		if (ShoseIndicatorScale.localScale.x < 0) {
			return;
		}

		tempVectorShose = ShoseIndicatorScale.localScale;
		// Same shrink rule as the magnet bar, scaled by the shoe duration.
		tempVectorShose.x -= StartShoseScale.x / timeIntervalOfSuperShosepower * 0.08f;
		ShoseIndicatorScale.localScale = tempVectorShose;
	}

	public void setOffSurfPower ()
	{
		CancelInvoke ("DisplayPowerOfSurf");

		CancelInvoke ("waitForSurfPowerOff");

		SurfObject.SetActive (false);
		// Adds 1 to run speed. waitForSurfPowerOff subtracts the same 1, so the two must stay
		// paired.
		PlayerMove_V_2.speed = PlayerMove_V_2.speed + 1;
		AudioSource.PlayClipAtPoint (SurfBoardaudio, mainCameraPosition.position, 2.0f);
		PowerPickUpEffect.SetActive (true);
		Invoke ("setoffPowerPickUpEffect", 0.7f);
		
		rendomValueForSurfPosition = Random.Range (0, 11);
		SurfObject.transform.parent = SurfPositionLists [rendomValueForSurfPosition].transform;
		SurfObject.transform.localPosition = Vector3.zero;
		
		SurfChieldOfPlayer.SetActive (true);
		PlayerMove_V_2.isSurfPowerOn = true;
		PlayerMove_V_2.SurfBoard_Collected_Counter = PlayerMove_V_2.SurfBoard_Collected_Counter + 1;
		SurfPowerIndicatorObjs.SetActive (true);
		SurfIndicatorScale.localScale = StartSurfScale;
		InvokeRepeating ("DisplayPowerOfSurf", 0.0f, 0.08f);
		// The surf duration uses the 10-second upgrade steps set in Start.
		Invoke ("waitForSurfPowerOff", timeIntervalOfSurfpower);
	}
	
	void waitForSurfPowerOff ()
	{
		// Undoes the +1 speed from setOffSurfPower and shows the surf pickup again.
		PlayerMove_V_2.speed = PlayerMove_V_2.speed - 1;
		SurfObject.SetActive (true);
		SurfPowerIndicatorObjs.SetActive (false);
		CancelInvoke ("DisplayPowerOfSurf");
		SurfChieldOfPlayer.SetActive (false);
		PlayerMove_V_2.isSurfPowerOn = false;
	}
	
	void DisplayPowerOfSurf ()
	{
		if (SurfIndicatorScale.localScale.x < 0) {
			return;
		}

		tempVectorSurf = SurfIndicatorScale.localScale;
		// With a 10 s duration, each tick removes 0.8% of the full width (0.08 / 10).
		tempVectorSurf.x -= StartSurfScale.x / timeIntervalOfSurfpower * 0.08f;
		SurfIndicatorScale.localScale = tempVectorSurf;
	}

	public void setOffCapCopterPower ()
	{
		// Only this power's own bar tick and end timer are cancelled before restarting them.
		CancelInvoke ("DisplayPowerOfCap");
		CancelInvoke ("waitForCapCopterPowerOff");

		// Flying replaces any surfboard run. A running surf variant ends at once (its speed
		// back, its pickup shown), both surf variants' timers are cancelled, and the surf state
		// and bar are cleared just below.
		CancelInvoke ("DisplayPowerOfSurfCOPY");
		// IsInvoking is true only while an end call is still pending. Calling the end method first
		// undoes that variant's speed bonus (5 for the COPY, 1 for the regular) before the timer
		// is cancelled; cancelling first would make IsInvoking false and skip the undo.
		if (IsInvoking ("waitForSurfPowerOffCOPY")) waitForSurfPowerOffCOPY ();
		CancelInvoke ("waitForSurfPowerOffCOPY");
		CancelInvoke ("DisplayPowerOfSurf");
		if (IsInvoking ("waitForSurfPowerOff")) waitForSurfPowerOff ();
		CancelInvoke ("waitForSurfPowerOff");

		CapCopterObject.SetActive (false);
		AudioSource.PlayClipAtPoint (Carpetpickupaudio, mainCameraPosition.position, 1.0f);
		
		PowerPickUpEffect.SetActive (true);
		Invoke ("setoffPowerPickUpEffect", 0.7f);
		rendomValueForCapCopterPosition = Random.Range (0, 11);
		CapCopterObject.transform.parent = CapCopterPositionLists [rendomValueForCapCopterPosition].transform;
		CapCopterObject.transform.localPosition = Vector3.zero;
		
		// Lets the ceiling bodies respond to physics while flying.
		Set_IsKinemetic_OfUpperCilling_OFF_AtFlyingTime ();
		
		CapCopterChieldOfPlayer.SetActive (true);
		CapCopterChieldFan.SetActive (true);
		
		// Clears the surf model, flag and bar even when no surf power was running.
		PlayerMove_V_2.isSurfPowerOn = false;
		SurfChieldOfPlayer.SetActive (false);
		SurfPowerIndicatorObjs.SetActive (false);
		
		PlayerMove_V_2.isFlyPowerOn = true;
		// Near-zero gravity plus an upward move component of 3 starts the flight.
		// waitForSurfPowerOffCOPY, which runs earlier in this method, adds 14 to gravity, but this
		// assignment overwrites that.
		PlayerMove_V_2.gravity = 0.05f;
		PlayerMove_V_2.moveDirection.y = 3.0f;
		
		PlayerMove_V_2.CapCopter_Collected_Counter = PlayerMove_V_2.CapCopter_Collected_Counter + 1;
		// Flying also turns the magnet flag on; waitForCapCopterPowerOff turns it off.
		PlayerMove_V_2.isMegnetPowerOn = true;
		CapPowerIndicatorObjs.SetActive (true);
		CapIndicatorScale.localScale = StartCapScale;
		InvokeRepeating ("DisplayPowerOfCap", 0.0f, 0.08f);
		Invoke ("waitForCapCopterPowerOff", timeIntervalOfCapCopterpower);
	}
	
	void waitForCapCopterPowerOff ()
	{
		CapCopterObject.SetActive (true);
		CapPowerIndicatorObjs.SetActive (false);
		CancelInvoke ("DisplayPowerOfCap");
		// Restores the kinematic state that Start sets.
		Set_IsKinemetic_OfUpperCilling_ON_AtFlyingTime ();
		
		CapCopterChieldOfPlayer.SetActive (false);
		CapCopterChieldFan.SetActive (false);
		
		PlayerMove_V_2.isFlyPowerOn = false;
		// Gravity is reset to the fixed value 17, not to a value saved before flying.
		PlayerMove_V_2.gravity = 17.0f;
		// Clears the magnet flag even if a magnet pickup's timer is still pending.
		PlayerMove_V_2.isMegnetPowerOn = false;
	}
	
	void DisplayPowerOfCap ()
	{
		if (CapIndicatorScale.localScale.x < 0) {
			return;
		}

		tempVectorCap = CapIndicatorScale.localScale;
		tempVectorCap.x -= StartCapScale.x / timeIntervalOfCapCopterpower * 0.08f;
		CapIndicatorScale.localScale = tempVectorCap;
	}

	/// <summary>
	/// Uses the shared i_colliderCounter field as its loop index; an empty list does nothing.
	/// </summary>
	public void Set_IsKinemetic_OfUpperCilling_OFF_AtFlyingTime ()
	{
		i_colliderCounter = 0;
		while (i_colliderCounter < UpperCillingColliderList.Count) {
			UpperCillingColliderList [i_colliderCounter].isKinematic = false;
			i_colliderCounter++;
		}
	}

	public void Set_IsKinemetic_OfUpperCilling_ON_AtFlyingTime ()
	{
		i_colliderCounter = 0;
		while (i_colliderCounter < UpperCillingColliderList.Count) {
			UpperCillingColliderList [i_colliderCounter].isKinematic = true;
			i_colliderCounter++;
		}
	}

	public void setOff2xMultiplierPower ()
	{
		CancelInvoke ("DisplayPowerOfD2x");
		CancelInvoke ("waitForMultiplierPowerOff");


		ScoreMultiplierObject.SetActive (false);
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 0.5f);
		
		PowerPickUpEffect.SetActive (true);
		Invoke ("setoffPowerPickUpEffect", 0.7f);
		rendomValueForScoreMultiplierPosition = Random.Range (0, 11);
		ScoreMultiplierObject.transform.parent = ScoreMultiplierPositionLists [rendomValueForScoreMultiplierPosition].transform;
		ScoreMultiplierObject.transform.localPosition = Vector3.zero;

		// Doubles on pickup and halves at the end. For example, a value of 1 becomes 2 and the
		// text shows "2x"; ending sets it back to 1 and "1x".
		PlayerMove_V_2.ScoreMultiplierVariable2x = PlayerMove_V_2.ScoreMultiplierVariable2x * 2;
		MultiplierTextIndicator.text = "" + PlayerMove_V_2.ScoreMultiplierVariable2x + "x";
		PlayerMove_V_2.ScoreMultiplier_Collected_Counter = PlayerMove_V_2.ScoreMultiplier_Collected_Counter + 1;

		D2xIndicatorScale.localScale = StartD2xScale;
		D2xPowerIndicatorObjs.SetActive (true);
		InvokeRepeating ("DisplayPowerOfD2x", 0.0f, 0.08f);
		// The 2x duration uses the 20-second upgrade steps set in Start.
		Invoke ("waitForMultiplierPowerOff", timeIntervalOf2xMultiplierpower); 	
	}

	void waitForMultiplierPowerOff ()
	{
		ScoreMultiplierObject.SetActive (true);
		D2xPowerIndicatorObjs.SetActive (false);
		CancelInvoke ("DisplayPowerOfD2x");

		// Undoes the doubling from setOff2xMultiplierPower and updates the text to match.
		PlayerMove_V_2.ScoreMultiplierVariable2x = PlayerMove_V_2.ScoreMultiplierVariable2x / 2;
		MultiplierTextIndicator.text = "" + PlayerMove_V_2.ScoreMultiplierVariable2x + "x";
	}

	void DisplayPowerOfD2x ()
	{
		if (D2xIndicatorScale.localScale.x < 0) {
			return;
		}

		tempVectorD2x = D2xIndicatorScale.localScale;
		tempVectorD2x.x -= StartD2xScale.x / timeIntervalOf2xMultiplierpower * 0.08f;
		D2xIndicatorScale.localScale = tempVectorD2x;
	}

	/// <summary>
	/// Unlike the timed powers, this grants one key at once and has no end method. The coin bag is
	/// never hidden; it is only moved to a new anchor.
	/// </summary>
	public void CoinBagPoweCounter ()
	{
		// Increments the key count on the cached instance and lets updateLifeKeys refresh from it.
		script_PlayerMove_V_2.numberOfDefaultKey++;
		script_PlayerMove_V_2.updateLifeKeys ();
		PlayerMove_V_2.CoinBag_Collected_Counter = PlayerMove_V_2.CoinBag_Collected_Counter + 1;


		PowerPickUpEffect.SetActive (true);
		Invoke ("setoffPowerPickUpEffect", 0.7f);
		// The coin bag has three anchors, rolled as 0 to 2.
		rendomValueForCoinBagPosition = Random.Range (0, 3);
		CoinBagObject.transform.parent = CoinBagPositionLists [rendomValueForCoinBagPosition].transform;
		CoinBagObject.transform.localPosition = Vector3.zero;

		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 0.5f);

	}








	/// <summary>
	/// This variant belongs to the pre-placed MegnetPowerCopyObject. That object is only hidden
	/// here, not respawned. It shares the bar, the duration and the in-hand model with the regular
	/// magnet, whose running power ends here so that its pickup is shown again.
	/// </summary>
	public void setOffMegnetPowerCOPY ()
	{
		CancelInvoke ("DisplayPowerOfMegnetCOPY");
		CancelInvoke ("waitForMegnetPowerOffCOPY");

		CancelInvoke ("DisplayPowerOfMegnet");
		
		// The end method must be called before the cancel, because IsInvoking reports false once
		// the timer is cancelled.
		if (IsInvoking ("waitForMegnetPowerOff")) waitForMegnetPowerOff ();
		CancelInvoke ("waitForMegnetPowerOff");

		rendomValueForMegnetPosition = Random.Range (0, 10);
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 0.5f);
		PowerPickUpEffect.SetActive (true);
		Invoke ("setoffPowerPickUpEffect", 0.7f);
		// Only the COPY object is hidden here, and no end method shows it again.
		MegnetPowerCopyObject.SetActive (false);
		MegnetInHandOfPlayer.SetActive (true);
		PlayerMove_V_2.isMegnetPowerOn = true;
		PlayerMove_V_2.Megnet_Collected_Counter = PlayerMove_V_2.Megnet_Collected_Counter + 1;
		
		MegnetPowerIndicatorObjs.SetActive (true);
		MegnetPowerIndicatorScale.localScale = StartMegnetScale;
		// Ticks and ends through the COPY methods, so a later regular pickup can cancel them by
		// name.
		InvokeRepeating ("DisplayPowerOfMegnetCOPY", 0.0f, 0.08f);
		Invoke ("waitForMegnetPowerOffCOPY", timeIntervalOfMegnetpower);
	}
	
	/// <summary>
	/// Ends the COPY magnet. It clears the shared bar and in-hand model but leaves
	/// MegnetPowerCopyObject hidden.
	/// </summary>
	void waitForMegnetPowerOffCOPY ()
	{
		MegnetPowerIndicatorObjs.SetActive (false);
		MegnetInHandOfPlayer.SetActive (false);
		CancelInvoke ("DisplayPowerOfMegnetCOPY");
		CancelInvoke ("DisplayPowerOfMegnet");
		// The magnet flag stays on while flying, the same as in the regular end method.
		if (!PlayerMove_V_2.isFlyPowerOn) {
			PlayerMove_V_2.isMegnetPowerOn = false;		
		}
	}
	
	void DisplayPowerOfMegnetCOPY ()
	{
		if (MegnetPowerIndicatorScale.localScale.x < 0) {
			return;
		}
		tempVectorMegnet = MegnetPowerIndicatorScale.localScale;
		tempVectorMegnet.x -= StartMegnetScale.x / timeIntervalOfMegnetpower * 0.08f;
		MegnetPowerIndicatorScale.localScale = tempVectorMegnet;
	}
	
	public void setOffSurfPowerCOPY ()
	{
		CancelInvoke ("DisplayPowerOfSurfCOPY");
		CancelInvoke ("waitForSurfPowerOffCOPY");

		// Stops the regular surf's bar tick so only the COPY tick shrinks the shared bar.
		CancelInvoke ("DisplayPowerOfSurf");
		// A running regular surf ends first: its speed back, its pickup shown.
		if (IsInvoking ("waitForSurfPowerOff")) waitForSurfPowerOff ();
		CancelInvoke ("waitForSurfPowerOff");

		SurfBoardPowerCopyObject.SetActive (false);
		// The COPY board adds 5 to run speed instead of 1; waitForSurfPowerOffCOPY subtracts the
		// same 5.
		PlayerMove_V_2.speed = PlayerMove_V_2.speed + 5;
		AudioSource.PlayClipAtPoint (SurfBoardaudio, mainCameraPosition.position, 0.5f);
		PowerPickUpEffect.SetActive (true);
		Invoke ("setoffPowerPickUpEffect", 0.7f);
		SurfChieldOfPlayer.SetActive (true);
		PlayerMove_V_2.isSurfPowerOn = true;
		PlayerMove_V_2.SurfBoard_Collected_Counter = PlayerMove_V_2.SurfBoard_Collected_Counter + 1;
		SurfPowerIndicatorObjs.SetActive (true);
		SurfIndicatorScale.localScale = StartSurfScale;
		InvokeRepeating ("DisplayPowerOfSurfCOPY", 0.0f, 0.08f);
		Invoke ("waitForSurfPowerOffCOPY", timeIntervalOfSurfpower);
	}
	
	void waitForSurfPowerOffCOPY ()
	{
		PlayerMove_V_2.speed = PlayerMove_V_2.speed - 5;
		// Also raises gravity by 14 each time it runs, on top of the current value.
		PlayerMove_V_2.gravity = PlayerMove_V_2.gravity + 14.0f;
		SurfPowerIndicatorObjs.SetActive (false);
		// Cancels both surf ticks, because either variant may be the one driving the shared bar.
		CancelInvoke ("DisplayPowerOfSurf");
		CancelInvoke ("DisplayPowerOfSurfCOPY");
		SurfChieldOfPlayer.SetActive (false);
		PlayerMove_V_2.isSurfPowerOn = false;
	}
	
	void DisplayPowerOfSurfCOPY ()
	{
		if (SurfIndicatorScale.localScale.x < 0) {
			return;
		}
			
		tempVectorSurf = SurfIndicatorScale.localScale;
		tempVectorSurf.x -= StartSurfScale.x / timeIntervalOfSurfpower * 0.08f;
		SurfIndicatorScale.localScale = tempVectorSurf;
	}

	public void setOff2xMultiplierPowerCOPY ()
	{
		// Both multiplier variants share one bar and one duration. A running regular multiplier
		// ends first (halved back, its pickup shown); then the timers are cancelled.
		CancelInvoke ("DisplayPowerOfD2x");
		// Ending the regular multiplier first halves the value back before the COPY doubles it.
		// For example, 2 becomes 1 and then 2 again, instead of 4.
		if (IsInvoking ("waitForMultiplierPowerOff")) waitForMultiplierPowerOff ();
		CancelInvoke ("waitForMultiplierPowerOff");

		CancelInvoke ("DisplayPowerOfD2xCOPY");
		CancelInvoke ("waitForMultiplierPowerOffCOPY");

		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 0.5f);
		PowerPickUpEffect.SetActive (true);
		Invoke ("setoffPowerPickUpEffect", 0.7f);
		// Only the COPY object is hidden; it is not moved and no end method shows it again.
		D2XPowerCopyObject.SetActive (false);
		PlayerMove_V_2.ScoreMultiplierVariable2x = PlayerMove_V_2.ScoreMultiplierVariable2x * 2;
		MultiplierTextIndicator.text = "" + PlayerMove_V_2.ScoreMultiplierVariable2x + "x";
		PlayerMove_V_2.ScoreMultiplier_Collected_Counter = PlayerMove_V_2.ScoreMultiplier_Collected_Counter + 1;

		D2xIndicatorScale.localScale = StartD2xScale;
		D2xPowerIndicatorObjs.SetActive (true);
		InvokeRepeating ("DisplayPowerOfD2xCOPY", 0.0f, 0.08f);
		// Ticks and ends through the COPY methods so that each variant can cancel the other's
		// timers by name.
		Invoke ("waitForMultiplierPowerOffCOPY", timeIntervalOf2xMultiplierpower); 
	}
	
	void waitForMultiplierPowerOffCOPY ()
	{
		D2xPowerIndicatorObjs.SetActive (false);
		CancelInvoke ("DisplayPowerOfD2x");
		CancelInvoke ("DisplayPowerOfD2xCOPY");
		// Halves the value that setOff2xMultiplierPowerCOPY doubled and refreshes the text.
		PlayerMove_V_2.ScoreMultiplierVariable2x = PlayerMove_V_2.ScoreMultiplierVariable2x / 2;
		MultiplierTextIndicator.text = "" + PlayerMove_V_2.ScoreMultiplierVariable2x + "x";
	}
	
	void DisplayPowerOfD2xCOPY ()
	{
		if (D2xIndicatorScale.localScale.x < 0) {
			return;
		}

		tempVectorD2x = D2xIndicatorScale.localScale;
		tempVectorD2x.x -= StartD2xScale.x / timeIntervalOf2xMultiplierpower * 0.08f;
		D2xIndicatorScale.localScale = tempVectorD2x;
	}

	/// <summary>
	/// Scratch vectors for the bar ticks. localScale returns a copy of a Vector3 struct, so x is
	/// edited on this copy and then written back. The regular and COPY variants of a power share
	/// one vector.
	/// </summary>
	Vector3 tempVectorMegnet = Vector3.zero;
	Vector3 tempVectorShose = Vector3.zero;
	Vector3 tempVectorSurf = Vector3.zero;
	Vector3 tempVectorCap = Vector3.zero;
	Vector3 tempVectorD2x = Vector3.zero;

	/// <summary>
	/// Shared loop index for both ceiling setters; it is also reset in Start.
	/// </summary>
	int i_colliderCounter;
	/// <summary>
	/// Out target for the Prefs.GetInt calls in Start.
	/// </summary>
	int intPrefsVal;
}
