/*
 * Drives a built scene from text commands. Launch and Command first Capture each object's text and
 * active state, plus the GUI's screen number while the root is active. They then act and Report
 * texts that changed, objects shown or hidden, a screen change, and always the runner's position.
 * Tap aims the pointer at a named object the tap camera sees, swipe drags from the screen's
 * middle, press invokes a uGUI button's listeners, type feeds the last opened keyboard, jump sets
 * the release flag, and wait steps time. A refused command returns only its reason, with no
 * report.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the host's part: runs the frames, passes a player's typed commands on as taps, swipes and
/// button presses, and tells what changed after each command.
/// </summary>
public class Host
{
	readonly GameObject sceneRoot;
	readonly Camera tapCamera;
	readonly Transform runner;
	readonly Dictionary<GameObject, string> texts = new Dictionary<GameObject, string>();
	readonly Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();
	/// <summary>
	/// The screen starts at -1. Capture leaves it there while the root is inactive, so Launch's
	/// report names the first screen unless that number is itself -1.
	/// </summary>
	int screen = -1;

	/// <param name="tapCamera">the camera whose view taps land in; none for a scene without menus</param>
	public Host(GameObject sceneRoot, Camera tapCamera, Transform runner)
	{
		this.sceneRoot = sceneRoot;
		this.tapCamera = tapCamera;
		this.runner = runner;
	}

	/// <summary>Activates the scene as a loaded scene is, runs its first frames and tells what they set.</summary>
	public List<string> Launch()
	{
		Capture();
		sceneRoot.SetActive(true);
		Engine.RunSeconds(0.5f);
		return Report();
	}

	public List<string> Command(string line)
	{
		// The line is split in two at most. For example, "tap Pause Button" gives verb "tap" and
		// argument "Pause Button", so names with spaces stay whole.
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		string argument = words.Length > 1 ? words[1].Trim() : "";
		float seconds;
		Capture();
		string refused = null;
		if (verb == "tap") refused = Tap(argument);
		else if (verb == "swipe") refused = Swipe(argument);
		else if (verb == "press") refused = Press(argument);
		else if (verb == "type") refused = Type(argument);
		else if (verb == "jump") {
			Input.jumpReleased = true;
			Engine.RunFrame();
			Engine.RunSeconds(0.3f);
		} else if (verb == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) Engine.RunSeconds(seconds);
		else refused = "unknown command: " + line.Trim() + " (tap NAME, swipe left|right|up|down, press NAME, type TEXT, jump, wait SECONDS)";
		return refused != null ? new List<string> { refused } : Report();
	}

	string Tap(string name)
	{
		GameObject target = null;
		foreach (GameObject gameObject in Engine.Objects) {
			// The first match in Engine.Objects order wins, because the null check stops later
			// matches from replacing it.
			if (target == null && gameObject.name == name && gameObject.activeInHierarchy && gameObject.GetComponent<Collider>() != null && InView(gameObject)) target = gameObject;
		}
		if (target == null) return name + " is not in view";
		// tapCamera is non-null here, since InView returns false without it.
		Input.mousePosition = tapCamera.WorldToScreenPoint(target.transform.position);
		Input.pointerPressed = true;
		Engine.RunFrame();
		Input.pointerReleased = true;
		Engine.RunFrame();
		Engine.RunSeconds(0.5f);
		return null;
	}

	bool InView(GameObject gameObject)
	{
		if (tapCamera == null) return false;
		Vector3 point = tapCamera.WorldToScreenPoint(gameObject.transform.position);
		// The object must be between the near and far clip planes and inside the screen rectangle.
		return point.z >= tapCamera.nearClipPlane && point.z <= tapCamera.farClipPlane && point.x >= 0f && point.x <= Screen.width && point.y >= 0f && point.y <= Screen.height;
	}

	// A finger put down at the screen's middle, moved a fifth of the screen's height, then lifted.
	string Swipe(string direction)
	{
		Vector3 way;
		if (direction == "left") way = new Vector3(-1f, 0f, 0f);
		else if (direction == "right") way = new Vector3(1f, 0f, 0f);
		else if (direction == "up") way = new Vector3(0f, 1f, 0f);
		else if (direction == "down") way = new Vector3(0f, -1f, 0f);
		else return "swipe left, right, up or down";
		Vector3 from = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
		// At 1080 by 1920, an up swipe goes from (540, 960) to (540, 1344). The three frames below
		// move 128 pixels each.
		Vector3 to = from + way * (Screen.height * 0.2f);
		Input.mousePosition = from;
		Input.pointerPressed = true;
		Engine.RunFrame();
		for (int i = 1; i <= 3; i++) {
			Input.mousePosition = Vector3.Lerp(from, to, i / 3f);
			Engine.RunFrame();
		}
		Engine.RunSeconds(0.05f);
		Input.pointerReleased = true;
		Engine.RunFrame();
		Engine.RunSeconds(0.2f);
		return null;
	}

	string Press(string name)
	{
		foreach (GameObject gameObject in Engine.Objects) {
			UnityEngine.UI.Button button = gameObject.GetComponent<UnityEngine.UI.Button>();
			// Unlike tap, press needs no view check. The first active object with this name and a
			// Button is used.
			if (gameObject.name == name && button != null && gameObject.activeInHierarchy) {
				button.onClick.Invoke();
				Engine.RunSeconds(0.5f);
				return null;
			}
		}
		return name + " is not shown";
	}

	string Type(string text)
	{
		TouchScreenKeyboard keyboard = TouchScreenKeyboard.lastOpened;
		// A missing or finished keyboard refuses the text instead of typing it.
		if (keyboard == null || keyboard.done) return "no keyboard is open";
		keyboard.Type(text);
		Engine.RunSeconds(0.1f);
		return null;
	}

	void Capture()
	{
		if (sceneRoot.activeSelf) screen = PauseTime_GUI.CurrentScreenNumber;
		foreach (GameObject gameObject in Engine.Objects) {
			texts[gameObject] = TextOf(gameObject);
			shown[gameObject] = gameObject.activeSelf;
		}
	}

	static string TextOf(GameObject gameObject)
	{
		TextMesh mesh = gameObject.GetComponent<TextMesh>();
		UnityEngine.UI.Text text = gameObject.GetComponent<UnityEngine.UI.Text>();
		// A TextMesh wins over a UI Text. Objects with neither give null, and Report skips them.
		return mesh != null ? mesh.text : text != null ? text.text : null;
	}

	List<string> Report()
	{
		List<string> lines = new List<string>();
		if (tapCamera != null && PauseTime_GUI.CurrentScreenNumber != screen) lines.Add("screen " + PauseTime_GUI.CurrentScreenNumber);
		foreach (GameObject gameObject in Engine.Objects) {
			string before, text = TextOf(gameObject);
			bool wasShown;
			texts.TryGetValue(gameObject, out before);
			// Newlines become spaces so each change stays on one line. Objects made since Capture
			// have no earlier text, so any text they carry is reported.
			if (text != null && text != before) lines.Add(gameObject.name + ": " + text.Replace("\n", " "));
			// The root's own activation is not reported. Objects made since Capture have no
			// recorded state and are never reported as shown.
			if (gameObject != sceneRoot && shown.TryGetValue(gameObject, out wasShown) && wasShown != gameObject.activeSelf) lines.Add(gameObject.name + (gameObject.activeSelf ? " shown" : " hidden"));
		}
		lines.Add("runner " + runner.position);
		return lines;
	}
}
