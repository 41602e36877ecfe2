/*
 * Collects a coin without physics colliders. While the coin is visible, a repeating invoke starts
 * after 3 seconds and then runs every 0.04 to 0.05 seconds, testing whether the coin is within 0.5
 * of the player on every axis. On a hit it raises the shared coin count, updates the score text,
 * plays a star effect from the pool and deactivates the coin. While PlayerMove_V_2.isMegnetPowerOn
 * is set, any coin within 2.5 on every axis is pulled toward the player on each check. The first
 * coin whose Start runs fills the static player, text and pool references for all coins.
 */
using UnityEngine;

public class CoinBehaviour_FakeCollider : MonoBehaviour 
{
	
	float startTime;
	float randomCoRoutineTime;
	float minDistanceofCollision;
	float OverlapOfMegnetRange;
	bool isFirstRun = true;
	public static Transform playerPosition;
	Transform myTransformPosition;
	public float speed=0.0005f;
	public static int coinCounter;
	public static TextMesh CoinScoreCounterText;
	Vector3 differenceDelta;
	public static StarEffectPool poolAccess;
	Vector3 idealLocalPosition;
	Vector3 idealLocalEulers;

	void Start()
	{
		enabled = false;

		startTime = Time.time;
		coinCounter=0;
		gameObject.SetActive(true);
		if(!playerPosition)
		{
			playerPosition = GameObject.Find("playerPosition").transform;
			CoinScoreCounterText = (TextMesh)GameObject.Find("CoinTextText").GetComponent("TextMesh");
			poolAccess = (StarEffectPool)GameObject.Find("EffectPool").GetComponent("StarEffectPool");
		}

		if(isFirstRun)
		{
			idealLocalPosition = transform.localPosition;
			idealLocalEulers = transform.localEulerAngles;
			isFirstRun = false;
		}
		else
		{
			transform.localPosition = idealLocalPosition;
			transform.localEulerAngles = idealLocalEulers;
		}

		myTransformPosition = transform;
		randomCoRoutineTime =0f;
		minDistanceofCollision = 0.5f;
		OverlapOfMegnetRange = 2.5f;
		differenceDelta = Vector3.zero;
	}
	
	void OnBecameVisible()
	{
		enabled = true;
		randomCoRoutineTime = Random.Range(0.04f,0.05f);
		InvokeRepeating("WaitForSomeTimeForCollisionDetectionCheck",3f,randomCoRoutineTime);
	}
	void OnBecameInvisible()
	{
		CancelInvoke("WaitForSomeTimeForCollisionDetectionCheck");
		enabled = false;
	}

	void WaitForSomeTimeForCollisionDetectionCheck()
	{
		if(distanceCheck(myTransformPosition.position,playerPosition.position) == true)
		{
			coinCounter++;
			CoinScoreCounterText.text = string.Empty + coinCounter;
			poolAccess.blow_Star_Particle();
			CancelInvoke("WaitForSomeTimeForCollisionDetectionCheck");
			enabled = false;
			gameObject.SetActive(false);
		}

		if(PlayerMove_V_2.isMegnetPowerOn)
		{
			if(distanceCheckForOverlapMagnetRange(myTransformPosition.position,playerPosition.position) == true)
			{
				// Each check closes half of the remaining gap. A coin 2 units off on z is 1 off
				// after one check and 0.5 off after two, and the third check counts it as
				// collected because the bound is inclusive.
				myTransformPosition.position = Vector3.Lerp(myTransformPosition.position, playerPosition.position,0.5f);
			}
		}
	}

	/// <summary>
	/// Checks each axis in turn and stops at the first one over the limit, so the reach is a cube,
	/// not a sphere; an offset of (0.5, 0.5, 0.5) still counts as a hit.
	/// </summary>
	bool distanceCheck (Vector3 coinTransform, Vector3 PlayerTransform)
	{
		differenceDelta.x = Mathf.Abs(coinTransform.x - PlayerTransform.x);
		if(differenceDelta.x > minDistanceofCollision)
		{
			return false;
		}
		
		differenceDelta.y = Mathf.Abs(coinTransform.y - PlayerTransform.y);
		if(differenceDelta.y > minDistanceofCollision)
		{
			return false;
		}
		
		differenceDelta.z = Mathf.Abs(coinTransform.z - PlayerTransform.z);
		if(differenceDelta.z > minDistanceofCollision)
		{
			return false;
		}
		
		return true;
	}

	bool distanceCheckForOverlapMagnetRange (Vector3 coinTransform, Vector3 PlayerTransform)
	{
		differenceDelta.x = Mathf.Abs(coinTransform.x - PlayerTransform.x);
		if(differenceDelta.x > OverlapOfMegnetRange)
		{
			return false;
		}
		
		differenceDelta.y = Mathf.Abs(coinTransform.y - PlayerTransform.y);
		if(differenceDelta.y > OverlapOfMegnetRange)
		{
			return false;
		}
		
		differenceDelta.z = Mathf.Abs(coinTransform.z - PlayerTransform.z);
		if(differenceDelta.z > OverlapOfMegnetRange)
		{
			return false;
		}
		
		return true;
	}
}
