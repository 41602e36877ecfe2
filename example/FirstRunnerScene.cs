using UnityEngine;

/// <summary>
/// The smaller scene of the first runner script, PlayerMove: the runner on the ground, nothing else.
/// </summary>
public static class FirstRunnerScene
{
	public static Host Create()
	{
		GameObject root = new GameObject("Scene");
		root.SetActive(false);
		GameObject player = GameScene.Runner(root.transform);
		GameScene.FillEmptyFields(player.AddComponent<PlayerMove>());
		return new Host(root, null, player.transform);
	}
}
