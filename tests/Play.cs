using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start for each test: an empty scene, the statics as a new process has them, a new
/// saved-progress file and a fixed random seed; then the example's scene, launched by its host.
/// </summary>
public class Play
{
	static readonly Dictionary<FieldInfo, object> firstStatics = new Dictionary<FieldInfo, object>();
	public readonly GameScene scene;
	public readonly Host host;
	public readonly List<string> output = new List<string>();
	public readonly string prefsFile;
	public readonly StringWriter log = new StringWriter();

	static Play()
	{
		foreach (Assembly assembly in new[] { typeof(PauseTime_GUI).Assembly, typeof(GameObject).Assembly }) {
			foreach (System.Type type in assembly.GetTypes()) {
				if (type.IsGenericTypeDefinition) continue;
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!field.IsInitOnly && !field.IsLiteral) firstStatics[field] = field.GetValue(null);
				}
			}
		}
	}

	/// <summary>Clears the scene and gives every static its first value, a new progress file and the seed.</summary>
	public static string FreshStatics(string prefsFile = null)
	{
		Engine.ClearScene();
		foreach (KeyValuePair<FieldInfo, object> first in firstStatics) first.Key.SetValue(null, first.Value);
		PlayerPrefs.filePath = prefsFile ?? Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid() + ".txt");
		Random.InitState(7);
		return PlayerPrefs.filePath;
	}

	public Play(string prefsFile = null)
	{
		this.prefsFile = FreshStatics(prefsFile);
		System.Console.SetOut(log);
		scene = GameScene.Create();
		host = scene.NewHost();
		output.AddRange(host.Launch());
	}

	public PlayerMove_V_2 runner { get { return scene.runner; } }
	public PauseTime_GUI gui { get { return scene.gui; } }
	public Vector3 position { get { return scene.runner.transform.position; } }

	public Play Do(params string[] commands)
	{
		foreach (string command in commands) output.AddRange(host.Command(command));
		return this;
	}

	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	public static void SetPref(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}

	public GameObject Find(string name)
	{
		foreach (GameObject gameObject in Engine.Objects) if (gameObject.name == name) return gameObject;
		return null;
	}

	/// <summary>Puts the pickup just ahead of the runner, in its lane, and runs into it.</summary>
	public Play Reach(GameObject pickUp)
	{
		pickUp.transform.position = position + new Vector3(0f, 0.3f, -0.6f);
		return Do("wait 0.2");
	}

	/// <summary>Starts a run from the main screen, runs into the barrier in the left lane and waits for the life key panel.</summary>
	public Play DieAtBarrier()
	{
		if (PauseTime_GUI.CurrentScreenNumber == 0) Do("tap TapToStartText");
		Do("wait 3", "swipe left", "wait 5");
		Assert.True(scene.lifeKeyPanel.activeSelf);
		return this;
	}
}
