using UnityEngine;

/// <summary>
/// Starts a run: the runner's script is turned on and started, and the menu camera moves to the
/// game-play screen with the pause button.
/// </summary>
public class TapToStart : MonoBehaviour {

	public PlayerMove_V_2 playerMoveScript;
	public PauseTime_GUI pauseTimeScript;

	public void TapToStartMetod ()
	{
		pauseTimeScript.cam.transform.position = pauseTimeScript.SecCameraAtGamePlayScreenPosition.position;
		playerMoveScript.enabled = true;
		playerMoveScript.StartGame();
	}
}
