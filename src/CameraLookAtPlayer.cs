/*
 * Turns this object every frame to face the playerPosition transform.
 */
using UnityEngine;

public class CameraLookAtPlayer : MonoBehaviour 
{
	public Transform playerPosition;

	void Start () 
	{

	}

	void Update () 
	{
		transform.LookAt(playerPosition.position);
	}

}
