/*
 * Builds the whole game scene in code under one root that stays inactive while it is built: the
 * runner with its trigger box and the bull, two cameras, nine menu screen anchors with their
 * buttons, a uGUI life-key panel, the map sections and the power pickups. References between
 * scripts are handed out by setting their public fields directly. Create runs Build, and NewHost
 * wraps the root, the menu camera and the runner in a Host whose Launch activates the root. Build
 * must call CreateMap before CreatePowers, because spawn points hang under map.MapSections and
 * CreatePowers reads gameCamera. FillEmptyFields runs last, so it only fills fields that are still
 * null.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scene, built in code as the editor's scene holds it: built inactive, its references
/// set, then activated, so that Awake sees a wired scene. Art is a blank placeholder.
/// </summary>
public class GameScene
{
	/// <summary>
	/// Three lane x positions, indexed 0 to 2, with Lanes[1] the middle lane where the runner and
	/// the game camera start. The code elsewhere picks a lane with "% 3", so the array must keep
	/// exactly three entries.
	/// </summary>
	public static readonly float[] Lanes = { 0.8278090f, -0.02219102f, -0.8721910f };
	/// <summary>
	/// This is the spacing of the map sections along -z and the local z of each section end.
	/// MapGenerator derives its own step from the first two sections' positions, so the two agree
	/// only while the sections stay placed at this spacing.
	/// </summary>
	public const float SectionLength = 50f;

	/// <summary>
	/// The root is kept inactive until Host.Launch, so no child runs Awake while references are
	/// still being set.
	/// </summary>
	public GameObject root;
	public PauseTime_GUI gui;
	/// <summary>
	/// The runner's script is left disabled by Build. Many other scripts and buttons are wired to
	/// this instance.
	/// </summary>
	public PlayerMove_V_2 runner;
	public PowerManagerScript powers;
	public MapGenerator map;
	/// <summary>
	/// menuCamera becomes the Host's tap camera. gameCamera follows the runner and is read by
	/// CreatePowers.
	/// </summary>
	public Camera menuCamera, gameCamera;
	public GameObject lifeKeyPanel;
	public TextMesh coinText;
	public LoadAd ads;

	/// <summary>Builds the scene inactive; the host's Launch activates it.</summary>
	public static GameScene Create()
	{
		// Build only constructs the scene. Nothing is activated until the Host's Launch.
		GameScene scene = new GameScene();
		scene.Build();
		return scene;
	}

	/// <summary>
	/// Taps land only on objects the menu camera sees. The runner's transform is what every report
	/// ends with.
	/// </summary>
	public Host NewHost() { return new Host(root, menuCamera, runner.transform); }

	internal static GameObject Make(string name, Transform parent, Vector3 localPosition)
	{
		GameObject made = new GameObject(name);
		// The parent is set before localPosition, so the position is taken relative to the parent
		// rather than the world.
		made.transform.parent = parent;
		made.transform.localPosition = localPosition;
		return made;
	}

	/// <summary>The runner on the ground, facing -z in the middle lane.</summary>
	internal static GameObject Runner(Transform scene)
	{
		// The runner is placed in the middle lane, 0.025 above the ground, at z 0.
		GameObject player = Make("playerPosition", scene, new Vector3(Lanes[1], 0.025f, 0f));
		player.transform.eulerAngles = new Vector3(0f, 180f, 0f);
		CharacterController controller = player.AddComponent<CharacterController>();
		// With center y 0.2 and height 0.45, the capsule's bottom sits 0.2 - 0.225 = -0.025 below
		// the object. The object stands at y 0.025, so that bottom rests at world y 0.
		controller.center = new Vector3(0f, 0.2f, 0f);
		controller.height = 0.45f;
		controller.radius = 0.2f;
		player.AddComponent<Animation>();
		return player;
	}

	static GameObject Shown(string name, Transform parent, Vector3 localPosition)
	{
		// Shown differs from Make only by the added Renderer, which marks an object that is drawn.
		GameObject made = Make(name, parent, localPosition);
		made.AddComponent<Renderer>();
		return made;
	}

	internal static Collider Box(GameObject gameObject, Vector3 size, bool isTrigger)
	{
		// Triggers are used for coins, pickups, section ends and the runner's box. Solid boxes are
		// used for buttons, the barrier, the car and the ceilings.
		Collider box = gameObject.AddComponent<Collider>();
		box.size = size;
		box.isTrigger = isTrigger;
		return box;
	}

	// A button of a menu screen: a box collider and a renderer, 6 units in front of the screen's anchor.
	static GameObject Button(string name, Transform screen, float x, float y, float z = 6f)
	{
		// The default z of 6 sits within the menu camera's far clip of 15, which Host.InView
		// checks before a tap.
		GameObject button = Shown(name, screen, new Vector3(x, y, z));
		Box(button, new Vector3(1.2f, 0.5f, 0.1f), false);
		return button;
	}

	static TextMesh Text(string name, Transform parent, string text)
	{
		TextMesh mesh = Make(name, parent, Vector3.zero).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	static List<GameObject> Many(string name, int count, Transform parent, bool active)
	{
		List<GameObject> made = new List<GameObject>();
		// Names count from 1, so Many("Player_", 5, ...) makes Player_1 to Player_5, all at the
		// parent's origin.
		for (int i = 1; i <= count; i++) {
			GameObject one = Make(name + i, parent, Vector3.zero);
			one.SetActive(active);
			made.Add(one);
		}
		return made;
	}

	/// <summary>
	/// Gives each empty public field that only shows something a blank placeholder named after it.
	/// </summary>
	internal static void FillEmptyFields(MonoBehaviour script)
	{
		// Only public instance fields are filled. Private state and static fields are never
		// touched.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			// Fields already set by Build are kept. Value-type fields such as floats or vectors
			// box to a non-null object here, so they are always skipped.
			if (field.GetValue(script) != null) continue;
			System.Type type = field.FieldType;
			object placeholder = null;
			// Scene-object placeholders become children of the script's own object. Assets such as
			// materials, textures and clips are created free-standing.
			if (type == typeof(GameObject)) placeholder = Make(field.Name, script.transform, Vector3.zero);
			else if (type == typeof(Transform)) placeholder = Make(field.Name, script.transform, Vector3.zero).transform;
			else if (type == typeof(TextMesh)) placeholder = Text(field.Name, script.transform, "");
			else if (type == typeof(UnityEngine.UI.Text)) placeholder = Make(field.Name, script.transform, Vector3.zero).AddComponent<UnityEngine.UI.Text>();
			else if (type == typeof(AudioSource)) placeholder = Make(field.Name, script.transform, Vector3.zero).AddComponent<AudioSource>();
			else if (type == typeof(Material)) placeholder = new Material { name = field.Name };
			else if (type == typeof(Texture2D)) placeholder = new Texture2D(128, 128) { name = field.Name };
			else if (type == typeof(AnimationClip)) placeholder = new AnimationClip { name = field.Name };
			else if (type == typeof(AudioClip)) placeholder = new AudioClip { name = field.Name };
			// A field whose type matches none of the branches, such as a script reference or a
			// list, stays null.
			if (placeholder != null) field.SetValue(script, placeholder);
		}
	}

	void Build()
	{
		root = new GameObject("Scene");
		// The root is deactivated before any child exists, so every component added below waits
		// for Launch to run Awake.
		root.SetActive(false);
		Transform scene = root.transform;
		// The resolution is portrait 1080 by 1920. Host.InView and Host.Swipe measure against
		// Screen.width and Screen.height.
		Screen.SetResolution(1080, 1920, true);

		// The runner's script stays off until a run starts.
		GameObject player = Runner(scene);
		// This one footsteps source is shared by the GUI and the runner.
		AudioSource footsteps = player.AddComponent<AudioSource>();
		runner = player.AddComponent<PlayerMove_V_2>();
		runner.enabled = false;
		// The runner's trigger box is centered 0.2 up, matching the controller's center. Power
		// pickups are detected through it.
		GameObject myman = Make("MymanCube", player.transform, new Vector3(0f, 0.2f, 0f));
		Box(myman, new Vector3(0.3f, 0.4f, 0.3f), true);
		// The box's power manager is assigned only after CreatePowers has made it.
		PowerPickUpDetectionWithPlayer pickUpTrigger = myman.AddComponent<PowerPickUpDetectionWithPlayer>();

		// The bull rides with the runner, 2.5 behind it.
		GameObject bull = Make("Bull", player.transform, new Vector3(0f, -0.025f, 2.5f));
		// The bull's Animation goes to runner.bull. Its single BullBehaviours instance fills both
		// BBScript and BullRunningAnimationScript.
		Animation bullAnimation = bull.AddComponent<Animation>();
		BullBehaviours bullScript = bull.AddComponent<BullBehaviours>();

		// The game camera starts in the middle lane, 0.7 up and 1.4 on +z, which is behind a
		// runner facing -z.
		GameObject gameCam = Make("GameCamera", scene, new Vector3(Lanes[1], 0.7f, 1.4f));
		gameCamera = gameCam.AddComponent<Camera>();
		gameCamera.farClipPlane = 40f;
		CameraSystem follow = gameCam.AddComponent<CameraSystem>();
		follow.myPlayer = player.transform;
		follow.myTrasfrom = gameCam.transform;
		gameCam.AddComponent<CameraLookAtPlayer>().playerPosition = player.transform;

		// The menu screens stand far from the track, each before its own anchor.
		string[] screenNames = { "Main", "GamePlay", "Pause", "Setting", "Me", "Shop", "Mission", "Facebook", "GameOver" };
		Dictionary<string, Transform> screens = new Dictionary<string, Transform>();
		for (int i = 0; i < screenNames.Length; i++) {
			// Anchors stand 20 units apart in x at y 50 and z 1000. For example, i 2 (Pause) gives
			// x 140, and i 8 (GameOver) gives x 260.
			screens[screenNames[i]] = Make("SecCameraAt" + screenNames[i] + "ScreenPosition", scene, new Vector3(100f + 20f * i, 50f, 1000f)).transform;
		}
		// The menu camera starts on the Main anchor, so the main menu's buttons are the first ones
		// in view.
		GameObject menuCam = Make("MenuCamera", scene, screens["Main"].position);
		menuCamera = menuCam.AddComponent<Camera>();
		menuCamera.farClipPlane = 15f;

		GameObject guiObject = Make("PauseTime_GUI", scene, Vector3.zero);
		gui = guiObject.AddComponent<PauseTime_GUI>();
		// The GUI receives eight of the nine anchors. The GameOver anchor goes to the runner
		// instead.
		gui.cam = menuCamera;
		gui.playerMoveScript = runner;
		gui.PlayeFootAudioSource = footsteps;
		gui.SecCameraAtMainScreenPosition = screens["Main"];
		gui.SecCameraAtGamePlayScreenPosition = screens["GamePlay"];
		gui.SecCameraAtPauseScreenPosition = screens["Pause"];
		gui.SecCameraAtSettingScreenPosition = screens["Setting"];
		gui.SecCameraAtMeScreenPosition = screens["Me"];
		gui.SecCameraAtShopScreenPosition = screens["Shop"];
		gui.SecCameraAtMissionScreenPosition = screens["Mission"];
		gui.SecCameraAtFacebookScreenPosition = screens["Facebook"];

		Transform main = screens["Main"];
		// Main-menu buttons form a grid: x -1.2, 0 and 1.2, with y 2.5 above and -2.5 below the
		// centered start button.
		Button("TapToStartText", main, 0f, 0f);
		Button("SettingButton", main, -1.2f, 2.5f);
		Button("MeButton", main, 0f, 2.5f);
		Button("ShopButton", main, 1.2f, 2.5f);
		Button("MissionButton", main, -1.2f, -2.5f);
		Button("GoFacebookButton", main, 0f, -2.5f);
		gui.byeIaddButton = Button("AdRemover", main, 1.2f, -2.5f);

		gui.PauseButton = Button("PauseButton", screens["GamePlay"], 1.4f, 3f);
		GameObject seconds = Make("textOfSeconds", screens["GamePlay"], new Vector3(0f, 1f, 6f));
		gui.textOfSecondsGameObject = seconds;
		gui.textOfSecondsText = seconds.AddComponent<TextMesh>();
		// The seconds counter starts hidden.
		seconds.SetActive(false);

		Transform pause = screens["Pause"];
		Button("ResumeButton", pause, 0f, 0f);
		Button("GoHomeButton", pause, -1.2f, 2.5f);
		Button("SettingButton", pause, 1.2f, 2.5f);

		Transform setting = screens["Setting"];
		Button("GoHomeButton", setting, -1.2f, 2.5f);
		// Both sound buttons share one spot. The GUI holds both objects.
		gui.SoundOnButtonTextureGameobject = Button("Sound_OnButtion", setting, 0f, 0f);
		gui.SoundOffButtonTextureGameobject = Button("Sound_OffButtion", setting, 0f, 0f);
		gui.backButtonAtSettingScreen = Button("BackButton", setting, 1.2f, 2.5f);
		Button("Help_Buttion", setting, 0f, -2.5f);

		Transform me = screens["Me"];
		Button("GoHomeButton", me, -1.2f, 2.5f);
		gui.SelectPreviousPlayeButtonGameobject = Button("PlayerPreviousButton", me, -1.2f, 0f);
		gui.SelectNextPlayeButtonGameobject = Button("PlayerNextButton", me, 1.2f, 0f);
		Button("SelectPlayer", me, 0f, -1.5f);
		// The five character slots start hidden. Their names and textures are added in the same
		// order, one per slot.
		gui.PlayerList = Many("Player_", 5, me, false);
		for (int i = 1; i <= 5; i++) {
			gui.PlayerNameList.Add("Runner " + i);
			gui.AllPlayerTexturesList.Add(new Texture2D(64, 64) { name = "PlayerTexture_" + i });
		}
		// Buy buttons exist only for characters 2 to 5, so PlayerListByeValueButton[0] belongs to
		// character 2.
		for (int i = 2; i <= 5; i++) {
			// A locked character's buy button stands just in front of SelectPlayer.
			GameObject buy = Button("BuyPlayer_" + i, me, 0f, -1.5f, 5.9f);
			buy.SetActive(false);
			gui.PlayerListByeValueButton.Add(buy);
		}

		Transform shop = screens["Shop"];
		Button("GoHomeButton", shop, -1.2f, 3f);
		Button("_StoreButton", shop, 0f, 3f);
		Button("_PowerUpsButton", shop, 1.2f, 3f);
		GameObject upgradeTab = Make("UpgradeTabObjects", shop, Vector3.zero);
		gui.UpgradeTabObjects = upgradeTab;
		gui.StoreTabObjects = Make("StoreTabObjects", shop, Vector3.zero);
		string[] upgrades = { "CAPCOPTER", "MAGNET", "SUPERSHOES", "SURFBOARD", "DOUBLERUN" };
		// These are the GUI's own list objects, so AddRange below fills the GUI's lists, and they
		// must already exist. Their order must match upgrades and the assignments after the loop.
		List<GameObject>[] bars = { gui.List_Of_CapCopter_Upgradebar, gui.List_Of_Magnet_Upgradebar, gui.List_Of_SuperShoes_Upgradebar, gui.List_Of_SurfBoard_Upgradebar, gui.List_Of_DoubleRun_Upgradebar };
		GameObject[] buyButtons = new GameObject[upgrades.Length];
		for (int i = 0; i < upgrades.Length; i++) {
			// Buy buttons step down one unit per upgrade, from CAPCOPTER at y 2 to DOUBLERUN at y
			// -2.
			buyButtons[i] = Button("Buy_" + upgrades[i], upgradeTab.transform, 0f, 2f - i);
			// Each upgrade gets four hidden bars, for example UpgradeBar_MAGNET_1 to
			// UpgradeBar_MAGNET_4.
			bars[i].AddRange(Many("UpgradeBar_" + upgrades[i] + "_", 4, upgradeTab.transform, false));
		}
		gui.BuyButtonOfCapCopter = buyButtons[0];
		gui.BuyButtonOfMagnet = buyButtons[1];
		gui.BuyButtonOfSuperShoes = buyButtons[2];
		gui.BuyButtonOfSurfBoard = buyButtons[3];
		gui.BuyButtonOfDoubleRun = buyButtons[4];
		Button("Buy_KEY", gui.StoreTabObjects.transform, 0f, 0f);

		Button("GoHomeButton", screens["Mission"], -1.2f, 2.5f);

		Transform facebook = screens["Facebook"];
		Button("GoHomeButton", facebook, -1.2f, 3f);
		// Ten text rows, hidden, and ten plain picture objects, filled by index.
		gui.facebookTextMesh = new TextMesh[10];
		gui.profPicDisplayTop10 = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			gui.facebookTextMesh[i] = Text("FacebookRow_" + (i + 1), facebook, "");
			gui.facebookTextMesh[i].gameObject.SetActive(false);
			gui.profPicDisplayTop10[i] = Make("FacebookPicture_" + (i + 1), facebook, Vector3.zero);
		}

		Transform gameOver = screens["GameOver"];
		Button("ReplayButton", gameOver, 0f, 0f);
		Button("GoHomeButton", gameOver, -1.2f, 2.5f);
		Button("ShopButton", gameOver, 1.2f, 2.5f);
		Button("GoFacebookButton", gameOver, 0f, -2.5f);
		// BackDoorButton is a plain object. Its tappable part is the MyPaswrdButton child.
		gui.BackDoorButton = Make("BackDoorButton", gameOver, Vector3.zero);
		Button("MyPaswrdButton", gui.BackDoorButton.transform, 1.2f, -1.2f);
		GameObject gameOverPlayer = Make("GameOverPlayer", gameOver, new Vector3(0f, -1f, 8f));
		gameOverPlayer.AddComponent<Animation>();
		GameOverPlayerAnimation gameOverAnimation = gameOverPlayer.AddComponent<GameOverPlayerAnimation>();
		// The game-over runner's animation stays off until its script is enabled.
		gameOverAnimation.enabled = false;

		// These score and coin text meshes start at "0". Host reports them whenever the text
		// changes.
		gui.TranprentBG = Make("TranprentBG", guiObject.transform, Vector3.zero);
		gui.TranprentBG.SetActive(false);
		gui.myCurrentScoreTextMesh = Text("ScoreText", scene, "0");
		coinText = Text("CoinTextText", scene, "0");

		// The life key panel of uGUI with its two buttons.
		lifeKeyPanel = Make("LifeKeyPanel", scene, Vector3.zero);
		GameObject useKey = Make("UseKey", lifeKeyPanel.transform, Vector3.zero);
		runner.keyButton = useKey.AddComponent<UnityEngine.UI.Image>();
		// Both panel buttons call the runner's methods directly, and Host.Press invokes these
		// listeners.
		useKey.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(runner.continueGameUsingKey);
		Make("CloseKeyPanel", lifeKeyPanel.transform, Vector3.zero).AddComponent<UnityEngine.UI.Button>().onClick.AddListener(runner.closeLifeKeyUseMessage_ShowScore);
		runner.lifeKeyHeadText = Make("lifeKeyHeadText", lifeKeyPanel.transform, Vector3.zero).AddComponent<UnityEngine.UI.Text>();
		runner.lifeKeyCount = Make("lifeKeyCount", lifeKeyPanel.transform, Vector3.zero).AddComponent<UnityEngine.UI.Text>();
		// The panel is hidden after its children are built, so they stay inactive with it.
		lifeKeyPanel.SetActive(false);
		runner.lifeKeyUIPanel = lifeKeyPanel;
		runner.noLifeKeyUIMessage = Make("noLifeKeyUIMessage", scene, Vector3.zero);
		runner.noLifeKeyUIMessage.SetActive(false);

		GameObject highScoreScene = Make("highScoreScene", gameOver, Vector3.zero);
		runner.highScoreScene = highScoreScene;
		runner.highScoreSceneScript = highScoreScene.AddComponent<AfterHighScoreScript>();
		runner.GameOverPlayerPosition = gameOverPlayer.transform;
		runner.PlayerAniMationScript = gameOverAnimation;
		runner.pauseObj = gui;
		runner.PlayeFootAudioSource = footsteps;
		runner.bull = bullAnimation;
		runner.BBScript = bullScript;
		runner.BullRunningAnimationScript = bullScript;
		runner.bullObj = bull.transform;
		runner.ScoreCounterText = gui.myCurrentScoreTextMesh;
		// The runner receives the camera GameObjects here, not their Camera components.
		runner.cam = gameCam;
		runner.SecondaryCam = menuCam;
		runner.SecCameraAtGameOverScreenPosition = gameOver;
		runner.PauseButton = gui.PauseButton;

		GameObject lifeKeyObject = Make("LifeKey", scene, Vector3.zero);
		lifeKeyObject.AddComponent<LifeKey>();
		gui.LifeKey_gObj = lifeKeyObject;
		TapToStart tapToStart = Make("TapToStart", scene, Vector3.zero).AddComponent<TapToStart>();
		// TapToStart and the GUI reference each other.
		tapToStart.playerMoveScript = runner;
		tapToStart.pauseTimeScript = gui;
		gui.TapToStartScriptObject = tapToStart;
		ads = Make("LoadAd", scene, Vector3.zero).AddComponent<LoadAd>();
		Make("adRemove", scene, Vector3.zero).AddComponent<adRemove>();
		Make("WRPSampleListener", scene, Vector3.zero).AddComponent<WRPSampleListener>();
		Make("SpecialObjectManager", scene, Vector3.zero).AddComponent<SpecialObjectManager>();

		GameObject pool = Make("EffectPool", scene, Vector3.zero);
		StarEffectPool stars = pool.AddComponent<StarEffectPool>();
		stars.playerPosition = player.transform;
		stars.StarEffects = Many("StarEffect_", 5, pool.transform, false);

		// CreateMap runs first, because CreatePowers parents spawn points to map.MapSections.
		CreateMap(scene);
		CreatePowers(scene, player.transform);
		pickUpTrigger.powerManagerScriptAccessObject = powers;

		// The reset script is made after map and powers exist so none of its references are null.
		// Its Awake reads runner.cam, which is set above, and only runs at Launch.
		RandamMapGenerator reset = Make("RandamMapGenerator", scene, Vector3.zero).AddComponent<RandamMapGenerator>();
		reset.playerMoveScript = runner;
		reset.bullScript = bullScript;
		reset.pauseTimeScript = gui;
		reset.powerManagerScript = powers;
		reset.mapGeneratorScript = map;

		// This runs last so the references set by hand above are never replaced by placeholders.
		foreach (GameObject gameObject in Engine.Objects) {
			foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>()) FillEmptyFields(script);
		}
	}

	// A row of sections along -z, each with coins, a section end and scenery; a barrier, a car and trains.
	void CreateMap(Transform scene)
	{
		GameObject mapObject = Make("MapGenerator", scene, Vector3.zero);
		map = mapObject.AddComponent<MapGenerator>();
		for (int s = 0; s < 4; s++) {
			// Sections start at z 0, -50, -100 and -150.
			Transform section = Make("MapSection_" + (s + 1), mapObject.transform, new Vector3(0f, 0f, -SectionLength * s)).transform;
			map.MapSections.Add(section);
			for (int c = 0; c < 5; c++) {
				// Coins sit in lane (s + 1 + c / 3) % 3. For section 0, coins 0 to 2 use lane 1
				// and coins 3 to 4 use lane 2, at z -12, -14, -16, -18 and -20.
				Shown("Coin_Cube", section, new Vector3(Lanes[(s + 1 + c / 3) % 3], 0.3f, -12f - 2f * c)).AddComponent<CoinBehaviour_FakeCollider>();
			}
			// The end stands at local z -SectionLength, where the next section begins. Only the
			// third section's end is named Cube_TrainEnd.
			GameObject end = Make(s == 2 ? "Cube_TrainEnd" : "SectionEnd", section, new Vector3(0f, 1f, -SectionLength));
			// A 3-wide trigger covers all three lanes, so the runner crosses it in any lane.
			Box(end, new Vector3(3f, 2f, 0.2f), true);
			CallingMapMathodAtTriggerenter endScript = end.AddComponent<CallingMapMathodAtTriggerenter>();
			if (s == 2) {
				for (int t = 0; t < 2; t++) {
					// Two trains sit outside the lanes at x 3, at z -20 and -40 in the third
					// section. Each train is paired by index with a zero start position.
					endScript.myListOfTrains.Add(Shown("Train", section, new Vector3(3f, 0.5f, -20f * (t + 1))).transform);
					endScript.StartPositionOfTrains.Add(Vector3.zero);
				}
			}
		}
		Transform first = map.MapSections[0];
		// The barrier is solid in lane 0 of the first section. The car, with a rigidbody, is in
		// lane 2 of the second.
		Box(Shown("Barrier", first, new Vector3(Lanes[0], 0.3f, -30f)), new Vector3(0.6f, 0.6f, 0.4f), false);
		GameObject car = Shown("Car", map.MapSections[1], new Vector3(Lanes[2], 0.3f, -30f));
		car.AddComponent<Rigidbody>();
		Box(car, new Vector3(0.6f, 0.6f, 1.2f), false);
		car.AddComponent<CarBehaviour>();

		Shown("RoadSurface", first, new Vector3(Lanes[1], 0f, -20f)).AddComponent<AnimatedUVs>();
		GameObject hook = Shown("CraneHook", first, new Vector3(3f, 4f, -25f));
		GameObject reversedHook = Shown("CraneHookReversed", first, new Vector3(3f, 4f, -27f));
		// The swing goes from -10 to 10 and back over 4 seconds, then loops. Both hooks share this
		// one curve object.
		AnimationCurve swing = new AnimationCurve(new Keyframe(0f, -10f), new Keyframe(2f, 10f), new Keyframe(4f, -10f));
		swing.postWrapMode = WrapMode.Loop;
		hook.AddComponent<CraneHookMovements>().HangingCurve = swing;
		CraneHookMovements reversed = reversedHook.AddComponent<CraneHookMovements>();
		reversed.HangingCurve = swing;
		reversed.isReverce = true;
	}

	// Pickups, their spawn points along the track, and the one-time copies.
	void CreatePowers(Transform scene, Transform player)
	{
		GameObject manager = Make("PowerManager", scene, Vector3.zero);
		powers = manager.AddComponent<PowerManagerScript>();
		powers.PlayerMove_V_2GObj = player.gameObject;
		powers.mainCameraPosition = gameCamera.transform;
		// This list order matches counts below: 10 magnet spawn points, 11 each for the next four,
		// and 3 coin bags.
		List<GameObject>[] lists = { powers.MegnetPositionLists, powers.SuperShosePositionLists, powers.SurfPositionLists, powers.CapCopterPositionLists, powers.ScoreMultiplierPositionLists, powers.CoinBagPositionLists };
		int[] counts = { 10, 11, 11, 11, 11, 3 };
		for (int l = 0; l < lists.Length; l++) {
			for (int i = 0; i < counts[l]; i++) {
				Transform section = map.MapSections[i % 4];
				// Spawn i of list l goes to section i % 4, lane (l + i) % 3, and z -4 - 7l -
				// 1.5·(i / 4) with integer division. For example, l 1 and i 5 give section 1, lane
				// 0 and z -12.5.
				lists[l].Add(Make("SpawnPoint", section, new Vector3(Lanes[(l + i) % 3], 0.3f, -4f - 7f * l - 1.5f * (i / 4))));
			}
		}
		powers.MegnetObject = PickUp("MegnetObject", scene);
		powers.SuperShoseObject = PickUp("SuperShoseObject", scene);
		powers.SurfObject = PickUp("SurfObject", scene);
		powers.CapCopterObject = PickUp("CapCopterObject", scene);
		powers.ScoreMultiplierObject = PickUp("ScoreMultiplierObject", scene);
		powers.CoinBagObject = PickUp("CoinBagObject", scene);
		powers.MegnetPowerCopyObject = PickUp("MegnetPowerCopyObject", scene);
		powers.SurfBoardPowerCopyObject = PickUp("SurfBoardPowerCopyObject", scene);
		powers.D2XPowerCopyObject = PickUp("D2XPowerCopyObject", scene);
		// The pickups start at the scene origin. Only the 2x copy is placed, in the middle lane at
		// z -45.
		powers.D2XPowerCopyObject.transform.position = new Vector3(Lanes[1], 0.3f, -45f);
		FakeCollider2xMultiplierPower doubler = powers.ScoreMultiplierObject.AddComponent<FakeCollider2xMultiplierPower>();
		doubler.playerPosition = player;
		doubler.powerManagerScriptAccessObject = powers;
		for (int i = 0; i < 2; i++) {
			// Two ceilings sit 3 up: lane 0 at z -60 and lane 1 at z -120.
			GameObject ceiling = Make("UpperCilling", scene, new Vector3(Lanes[i], 3f, -60f * (i + 1)));
			Box(ceiling, new Vector3(0.8f, 0.2f, 4f), false);
			powers.UpperCillingColliderList.Add(ceiling.AddComponent<Rigidbody>());
		}
	}

	static GameObject PickUp(string name, Transform scene)
	{
		GameObject pickUp = Shown(name, scene, Vector3.zero);
		// Pickups are triggers so they meet the runner's trigger box without blocking it.
		Box(pickUp, new Vector3(0.4f, 0.4f, 0.4f), true);
		return pickUp;
	}
}
