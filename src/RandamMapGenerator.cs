using UnityEngine;

/// <summary>
/// Brings the whole game back to how it was at launch, in place: the run stops, the runner, the
/// bull and the game camera go back, and the scripts' own Start methods restore the screens, map,
/// coins, cars and powers.
/// </summary>
public class RandamMapGenerator : MonoBehaviour {

	public static RandamMapGenerator Instance;

	public PlayerMove_V_2 playerMoveScript;
	public BullBehaviours bullScript;
	public PauseTime_GUI pauseTimeScript;
	public PowerManagerScript powerManagerScript;
	public MapGenerator mapGeneratorScript;
	Vector3 playerStartPosition;
	Vector3 playerStartEulers;
	Vector3 bullStartPosition;
	Vector3 cameraStartPosition;

	void Awake ()
	{
		Instance = this;
		playerStartPosition = playerMoveScript.transform.position;
		playerStartEulers = playerMoveScript.transform.eulerAngles;
		bullStartPosition = bullScript.transform.position;
		cameraStartPosition = playerMoveScript.cam.transform.position;
	}

	public void ResetWholeGame ()
	{
		playerMoveScript.CancelInvoke();
		playerMoveScript.StopAllCoroutines();
		playerMoveScript.enabled = false;
		playerMoveScript.transform.position = playerStartPosition;
		playerMoveScript.transform.eulerAngles = playerStartEulers;

		bullScript.transform.position = bullStartPosition;
		bullScript.enabled = true;
		bullScript.SendMessage("Start");
		// So that a car the last run passed is not seen, and started, from where that run ended.
		playerMoveScript.cam.transform.position = cameraStartPosition;

		// Collected coins are inactive; they are shown again before their Start puts them back.
		foreach(CoinBehaviour_FakeCollider coin in mapGeneratorScript.GetComponentsInChildren<CoinBehaviour_FakeCollider>(true))
		{
			coin.gameObject.SetActive(true);
			coin.SendMessage("Start");
		}
		CoinBehaviour_FakeCollider.CoinScoreCounterText.text = "0";
		foreach(CarBehaviour car in mapGeneratorScript.GetComponentsInChildren<CarBehaviour>(true))
		{
			car.SendMessage("Start");
		}
		mapGeneratorScript.SendMessage("Start");

		powerManagerScript.MegnetObject.SetActive(true);
		powerManagerScript.SuperShoseObject.SetActive(true);
		powerManagerScript.SurfObject.SetActive(true);
		powerManagerScript.CapCopterObject.SetActive(true);
		powerManagerScript.ScoreMultiplierObject.SetActive(true);
		powerManagerScript.CoinBagObject.SetActive(true);
		powerManagerScript.D2XPowerCopyObject.SetActive(true);
		powerManagerScript.SendMessage("Start");

		pauseTimeScript.SendMessage("Start");
	}
}
