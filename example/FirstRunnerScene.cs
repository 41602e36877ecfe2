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
		GameObject player = GameScene.Make("playerPosition", root.transform, new Vector3(GameScene.Lanes[1], 0.025f, 0f));
		player.transform.eulerAngles = new Vector3(0f, 180f, 0f);
		CharacterController controller = player.AddComponent<CharacterController>();
		controller.center = new Vector3(0f, 0.2f, 0f);
		controller.height = 0.45f;
		controller.radius = 0.2f;
		player.AddComponent<Animation>();
		GameScene.FillEmptyFields(player.AddComponent<PlayerMove>());
		return new Host(root, null, player.transform);
	}
}
