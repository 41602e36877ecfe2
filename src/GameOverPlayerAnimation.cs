using UnityEngine;

/// <summary>
/// Turned on at a game over without a new record; the game-over character runs while it is on.
/// </summary>
public class GameOverPlayerAnimation : MonoBehaviour {

	void OnEnable ()
	{
		GetComponent<Animation>().Play("fast_run");
	}

	void OnDisable ()
	{
		GetComponent<Animation>().Stop();
	}
}
