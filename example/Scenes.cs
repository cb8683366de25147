// The two scenes, built in code as Unity would load them from their files (scene files are not written
// here): the objects, their components and scripts, the fields the Inspector sets, then the load's wake.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene from empty: Load clears, G and T make and register the objects, the Inspector
/// fields are filled, and PlayerLoop.Wake comes last so Awake and OnEnable run with every field
/// already set.
/// </summary>
public static class Scenes
{
	// Every object of the loaded scene by name, inactive ones too.
	public static readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();

	/// <summary>
	/// Reset empties the loop's scene list, coroutines, pending destroys, log, clock and loaded
	/// level name; with Objects cleared too, a second build in one test replaces the first scene
	/// instead of adding to it.
	/// </summary>
	static void Load()
	{
		PlayerLoop.Reset();
		Objects.Clear();
	}

	/// <summary>
	/// The GameObject constructor already puts the object in the loop's scene. A name used twice
	/// keeps only the later object in Objects. Scripts on an object made inactive here get no Awake
	/// at Wake until something activates it.
	/// </summary>
	static GameObject G(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		Objects[name] = go;
		return go;
	}

	// An object with a collider, for the physics to report.
	static GameObject T(string name, GameObject parent = null)
	{
		GameObject go = G(name, parent);
		go.AddComponent<Collider>();
		return go;
	}

	/// <summary>
	/// A Text on an object of its own, registered under name, so a test can read what the scripts
	/// later write into it.
	/// </summary>
	static Text Label(string name, string text)
	{
		Text label = G(name).AddComponent<Text>();
		label.text = text;
		return label;
	}

	public static BusSelectionScript BusSelection()
	{
		Load();
		GameObject screen = G("BusSelection");
		screen.AddComponent<AudioSource>();
		BusSelectionScript s = screen.AddComponent<BusSelectionScript>();
		s.buses = G("buses");
		// Five children of buses, bus1 to bus5, one for each entry of cost.
		for (int i = 1; i <= 5; i++)
			G("bus" + i, s.buses);
		s.leftButton = G("left");
		s.rightButton = G("right");
		s.backButton = G("back");
		s.unlockAllButton = G("unlockAll");
		s.watchVideoButton = G("watchVideo");
		s.lockedImg = G("locked");
		s.XPText = Label("XP", "0");
		s.costText = Label("cost", "");
		// Bus i costs cost[i - 1]. With 1,200 XP the tests expect buses 1 to 3 unlocked, since 0,
		// 500 and 1,000 are reached, and bus 4 to ask for 2,000.
		s.cost = new int[] { 0, 500, 1000, 2000, 3000 };
		// Awake and OnEnable run here; Start and Update wait for the first PlayerLoop.Frame.
		PlayerLoop.Wake();
		return s;
	}

	public static void Level()
	{
		Load();
		// Tagged Bus; the tests read its Rigidbody's isKinematic as frozen.
		GameObject bus = T("Bus");
		bus.tag = "Bus";
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<Animation>();
		T("Road");
		GameObject stand = G("Stand");
		stand.transform.position = new Vector3(40f, 0f, 60f);
		// Two children with one name. Objects keeps only the second, so tests reach them through
		// the Stand's GetChild.
		T("Stand Target", stand);
		T("Stand Target", stand);
		for (int i = 1; i <= 2; i++) {
			// CheckPoint1 lands at (10, 1, 25), turned 90 degrees about y, and CheckPoint2 at (20,
			// 1, 50), turned 180. Each has a collider and a CheckPoints script.
			GameObject checkPoint = T("CheckPoint" + i);
			checkPoint.transform.position = new Vector3(10f * i, 1f, 25f * i);
			checkPoint.transform.localEulerAngles = new Vector3(0f, 90f * i, 0f);
			checkPoint.AddComponent<CheckPoints>();
		}
		GameObject buttons = G("Buttons"), steering = G("Steering");
		// Starts inactive, and the same object is given to both DestroyOnDrop and ReSpawn.
		GameObject dialog = G("GameOverDialog", null, false);

		bus.AddComponent<BusCollisionScript>().animatedCamera = G("AnimatedCamera", null, false);
		DestroyOnDrop drop = bus.AddComponent<DestroyOnDrop>();
		drop.DeathSound = G("DeathSound");
		drop.gameOverDialog = dialog;
		// The same two control sets that ControlShiftScript is given below.
		drop.Control = new GameObject[] { buttons, steering };
		G("ReSpawn").AddComponent<ReSpawn>().GameOverDialog = dialog;

		// Particles3 is one inactive object handed to both levelBlower and lifter_code.
		GameObject lifter1 = G("lifter1"), particles3 = G("Particles3", null, false);
		G("polySurface118", lifter1);
		levelBlower blower = bus.AddComponent<levelBlower>();
		blower.CheckpointEffect = G("CheckpointEffect");
		blower.mycam = G("StopCamera");
		blower.bus = bus;
		blower.lifterAnim = lifter1.AddComponent<Animation>();
		blower.snow = G("Snow");
		blower.snow2 = G("Snow2");
		blower.myParticles2 = G("Particles2", null, false);
		blower.myParticles3 = particles3;
		blower.myParticles3_2 = G("Particles3_2", null, false);
		blower.myParticles4 = G("Particles4", null, false);
		blower.myParticles6 = G("Particles6", null, false);
		blower.myParticles6_2 = G("Particles6_2", null, false);
		blower.myParticles6_3 = G("Particles6_3", null, false);
		blower.myParticles7 = G("Particles7", null, false);
		blower.myParticles8 = G("Particles8", null, false);
		blower.myParticles8_2 = G("Particles8_2", null, false);
		blower.lifter1 = lifter1;
		blower.lifter = G("lifter");
		blower.nextcanvs = G("NewCanvas");
		blower.oldcanvs = G("OldCanvas");
		blower.snowloader = G("SnowLoader");
		blower.cranecam = G("CraneCamera");

		truck_animation truck = bus.AddComponent<truck_animation>();
		truck.upanim = new AnimationClip();
		truck.downanim = new AnimationClip();
		truck.bus = bus;
		// The truck script gets the very lifter and Snow2 objects that levelBlower holds, not new
		// ones.
		truck.lifter = blower.lifter;
		truck.snow2 = blower.snow2;
		truck.snow28 = G("Snow28", null, false);
		truck.levelComplete = G("LevelComplete");
		truck.endcam = G("EndCamera");
		truck.snow_cube = G("SnowCube");
		truck.snow_cube2 = G("SnowCube2");

		lifter_code arm = G("LifterArm").AddComponent<lifter_code>();
		arm.bus = bus;
		// The arm shares the canvases and the crane camera with levelBlower.
		arm.oldcanvs = blower.oldcanvs;
		arm.newcanvs = blower.nextcanvs;
		arm.cranecame = blower.cranecam;
		arm.snow = G("LifterSnow");
		arm.groundsnow = G("GroundSnow");
		arm.myParticles3 = particles3;
		arm.bussnow = G("BusSnow", null, false);

		GameObject gate = G("Gate");
		gate.AddComponent<Animator>();
		T("GateZone").AddComponent<GateOpen>().gate = gate;
		T("GateExitZone").AddComponent<GateExit>();

		GameObject mainCamera = G("MainCamera");
		mainCamera.AddComponent<Level1>();
		mainCamera.AddComponent<CameraControl>();
		GameObject mapCamera = G("MapCamera");
		mapCamera.transform.localEulerAngles = new Vector3(30f, 0f, 5f);
		mapCamera.AddComponent<MapCamLook>();
		// DashCam starts inactive, so its script sleeps; Driver starts active.
		G("DashCam", null, false).AddComponent<DashCam>().Driver = G("Driver");

		GameObject canvasObject = G("Canvas");
		canvasObject.AddComponent<Animator>();
		CanvasAnimation canvas = canvasObject.AddComponent<CanvasAnimation>();
		canvas.comeOut = G("ComeOut");
		canvas.comeIn = G("ComeIn");
		Tutorial tutorial = T("TutorialZone").AddComponent<Tutorial>();
		tutorial.CamArrow = G("CamArrow");
		tutorial.DashArrow = G("DashArrow");
		tutorial.TutorialPanel = G("TutorialPanel");
		tutorial.bus = bus;
		tutorial.mainCamera = mainCamera;
		tutorial.buttonG = G("TutorialButton");
		tutorial.button = tutorial.buttonG.AddComponent<Animator>();
		tutorial.arrow = tutorial.DashArrow.AddComponent<Animator>();
		tutorial.board = G("Board").AddComponent<Animator>();
		tutorial.canvas = canvas;
		tutorial.arrows = new Button[] { G("LeftArrow").AddComponent<Button>(), G("RightArrow").AddComponent<Button>() };

		GameObject controlSwitch = G("ControlSwitch");
		ControlShiftScript shift = controlSwitch.AddComponent<ControlShiftScript>();
		shift.Buttons = buttons;
		shift.Steering = steering;
		// Two distinct Sprite instances, so a test can tell by reference which one the switch's
		// image shows.
		shift.sbuttons = new Sprite();
		shift.ssteering = new Sprite();
		shift.sbutton = controlSwitch.AddComponent<Button>();
		shift.sbutton.image = controlSwitch.AddComponent<Image>();
		HandBrakeControl handBrake = G("HandBrake").AddComponent<HandBrakeControl>();
		handBrake.HActive = G("HandBrakeOn");
		handBrake.HInactive = G("HandBrakeOff");

		elribex_level_time timer = G("LevelTimer").AddComponent<elribex_level_time>();
		// Index 0 stays empty so that levels[i] is Level i; only Level1 starts active.
		GameObject[] levels = new GameObject[11];
		for (int i = 1; i <= 10; i++)
			levels[i] = G("Level" + i, null, i == 1);
		timer.level1 = levels[1];
		timer.level2 = levels[2];
		timer.level3 = levels[3];
		timer.level4 = levels[4];
		timer.level5 = levels[5];
		timer.level6 = levels[6];
		timer.level7 = levels[7];
		timer.level8 = levels[8];
		timer.level9 = levels[9];
		timer.level10 = levels[10];
		timer.canvas = G("TimerCanvas");
		timer.score = Label("Score", "");
		timer.failed = G("Failed", null, false);
		timer.bus = bus;
		timer.crane = G("Crane");
		timer.triper = G("Truck");
		timer.go1 = G("TruckPart1");
		timer.go2 = G("TruckPart2");
		timer.go3 = G("TruckPart3");
		timer.go4 = G("TruckPart4");
		// Each truck part gets a MeshRenderer, whose enabled flag the tests read.
		foreach (GameObject part in new GameObject[] { timer.go1, timer.go2, timer.go3, timer.go4 })
			part.AddComponent<MeshRenderer>();
		timer.player = G("Player");

		Text caption = Label("Caption", "Drive to the stop");
		caption.gameObject.AddComponent<AudioSource>();
		caption.gameObject.AddComponent<TextAnimation>().MyText = caption;
		Image parking = G("Parking").AddComponent<Image>();
		parking.gameObject.AddComponent<ParkingFiller>().FillerImage = parking;

		// Each tag becomes an object named "Stop " plus the tag, with a collider, so a test
		// reaches a stop by that name.
		string[] stops = { "checkpoint", "checkpoint11", "checkpoint21", "checkpoint21new", "checkpoint22", "checkpoint31", "checkpoint61",
			"checkpoint62", "checkpoint63", "checkpoint71", "checkpoint81", "checkpoint82", "checkpoint2", "dropcube", "endcube3" };
		foreach (string stop in stops)
			T("Stop " + stop).tag = stop;
		PlayerLoop.Wake();
	}
}
