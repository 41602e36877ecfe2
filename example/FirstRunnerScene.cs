using UnityEngine;

/// <summary>
/// The smaller scene of the first runner script, PlayerMove: the runner on the ground, with a
/// trigger that counts the coins it runs through, and a few coins on each lane ahead.
/// </summary>
public static class FirstRunnerScene
{
	public static Host Create()
	{
		GameObject root = new GameObject("Scene");
		root.SetActive(false);
		GameObject player = GameScene.Runner(root.transform);
		GameScene.FillEmptyFields(player.AddComponent<PlayerMove>());
		GameObject myman = GameScene.Make("MymanCube", player.transform, new Vector3(0f, 0.2f, 0f));
		GameScene.Box(myman, new Vector3(0.3f, 0.4f, 0.3f), true);
		GameScene.FillEmptyFields(myman.AddComponent<CoinTriggerDetectionWithPlayer>());
		foreach (float lane in GameScene.Lanes) {
			for (int c = 0; c < 3; c++) {
				GameScene.Box(GameScene.Make("Coin_Cube", root.transform, new Vector3(lane, 0.3f, -10f - c)), new Vector3(0.2f, 0.2f, 0.2f), true);
			}
		}
		return new Host(root, null, player.transform);
	}
}
