/*
 * Moves a car forward along z at 3 units per second, but only while it is visible. It sets
 * PlayerMove_V_2.speed to zero when it hits the object named playerPosition. It returns to its
 * first local position 12 seconds after leaving view, unless it becomes visible again first.
 */
using UnityEngine;

public class CarBehaviour : MonoBehaviour 
{

	Transform myTransform;
	Vector3 tempPosition;
	Vector3 startPosition;
	Rigidbody myRigidbody;
	bool isFirstRun = true;

	void Start ()
	{
		// Only the first call records the placed pose; a later call restores that pose and cancels
		// any pending reset.
		if(isFirstRun)
		{
			startPosition = gameObject.transform.localPosition;
			myTransform = gameObject.transform;
			myRigidbody = gameObject.GetComponent<Rigidbody>();
			isFirstRun = false;

		}
		else
		{
			transform.localPosition = startPosition;
			CancelInvoke();
		}

		myRigidbody.isKinematic = true;
		enabled = false;
	}

	void Update () 
	{
		tempPosition = myTransform.position;
		tempPosition.z += 3f * Time.deltaTime;
		myTransform.position = tempPosition;
	}

	void OnBecameVisible()
	{
		CancelInvoke("setCarAtItsStartPosition");
		myRigidbody.isKinematic = false;
		enabled = true;
	}

	void OnCollisionEnter (Collision collision) 
	{
		if (collision.gameObject.name == ("playerPosition"))
		{
			PlayerMove_V_2.speed = 0f;
			Debug.Log("Player Collided With Car");
		}
	}

	void OnBecameInvisible()
	{
		if(gameObject.active)
		{
			myRigidbody.isKinematic = true;
			Invoke("setCarAtItsStartPosition",12f);
		}
	}
	
	void setCarAtItsStartPosition()
	{
		myTransform.localPosition = startPosition;
		myRigidbody.isKinematic = true;
		enabled = false;
	}

}
