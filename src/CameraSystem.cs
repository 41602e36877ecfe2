using UnityEngine;

public class CameraSystem : MonoBehaviour 
{

	// Use this for initialization
	public Transform myPlayer;
	public Transform myTrasfrom;
	Vector3 tempPosition = Vector3.zero;
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		tempPosition = transform.position;
		// Only z follows the player, kept 1.4 ahead; x and y stay where the camera was placed.
		tempPosition.z = myPlayer.position.z + 1.4f;
		transform.position = tempPosition;
	}
}
