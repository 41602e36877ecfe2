using UnityEngine;

public class CameraLookAtPlayer : MonoBehaviour 
{
	public Transform playerPosition;

	void Start () 
	{

	}

	void Update () 
	{
		// Aims at the player's position again each frame.
		transform.LookAt(new Vector3(playerPosition.position.x,playerPosition.position.y,playerPosition.position.z));
	}

}
