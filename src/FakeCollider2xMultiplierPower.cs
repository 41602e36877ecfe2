/*
 * Detects the player reaching a 2x multiplier pickup without colliders. While the pickup is
 * visible, a coroutine checks every 0.07 seconds whether the player is within 0.6 on each axis. If
 * so, it calls setOff2xMultiplierPower on the assigned PowerManagerScript. Both playerPosition and
 * powerManagerScriptAccessObject must be set in the inspector, because Start looks nothing up.
 */
using UnityEngine;
using System.Collections;

public class FakeCollider2xMultiplierPower : MonoBehaviour 
{
	float minDistanceofCollision;
	

	public Transform playerPosition;
	Vector3 differenceDelta;
	Transform myTransformPosition;
	public PowerManagerScript powerManagerScriptAccessObject;

	// Use this for initialization
	void Start () 
	{
		myTransformPosition = gameObject.transform;
		minDistanceofCollision = 0.6f;
		differenceDelta  = Vector3.zero;
		enabled = false;
	}

	/// <summary>
	/// Each OnBecameVisible starts the polling coroutine and OnBecameInvisible stops it, as
	/// coroutines keep running after enabled is set false.
	/// </summary>
	void OnBecameVisible()
	{
		enabled = true;
		StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWith2xMultiplierPower());
	}

	void OnBecameInvisible()
	{
		enabled = false;
		StopAllCoroutines();
	}


	IEnumerator WaitForSomeTimeForCollisionDetectionCheckWith2xMultiplierPower()
	{
		yield return new WaitForSeconds(0.07f);

		if(distanceCheck(myTransformPosition.position,playerPosition.position) == true)
		{
			powerManagerScriptAccessObject.setOff2xMultiplierPower();
			enabled = false;
		}
		// Each pass starts the next one, so the checks repeat while the object stays active, until
		// OnBecameInvisible stops them.
		if(gameObject.active)
		{
			StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWith2xMultiplierPower());
		}
	}
	
	/// <summary>
	/// The test is inclusive on each axis, so an offset of exactly 0.6 on every axis still counts
	/// as reached.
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
}
