/*
 * Plays the driving level built by Scenes.Level; the physics' reports are PlayerLoop.Trigger calls
 * between the bus and a named object. The constructor clears PlayerPrefs, builds the scene and
 * runs 0.1 s, which is six frames, so every awake script has had Start before a test begins.
 * Frozen reads the bus's Rigidbody.isKinematic. Timed results are checked on both sides of the
 * expected moment, as at 2.9 s and 3.1 s.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// A driving level as example/ loads it; the physics' reports are triggers between the bus and the scene.
public class LevelTests
{
	public LevelTests()
	{
		PlayerPrefs.DeleteAll();
		Scenes.Level();
		Program.Run(0.1f);
	}

	static GameObject O(string name)
	{
		return Scenes.Objects[name];
	}

	static GameObject Bus { get { return O("Bus"); } }
	static bool Frozen { get { return Bus.rigidbody.isKinematic; } }

	/// <summary>
	/// count/60 seconds, which Program.Run rounds back to exactly count frames.
	/// </summary>
	static void Frames(int count)
	{
		Program.Run(count / 60f);
	}

	static void Enter(string name, bool enter = true)
	{
		PlayerLoop.Trigger(Bus, O(name), enter);
	}

	static void Enter(Transform target)
	{
		PlayerLoop.Trigger(Bus, target.gameObject, true);
	}

	[Fact]
	public void TheLastStandTargetPutsTheBusOverTheStand()
	{
		Transform stand = O("Stand").transform;
		Bus.transform.position = new Vector3(1f, 2f, 3f);
		Enter("Road");
		// A first entry of child 0 leaves the bus and camera as they were. The second, a frame
		// later, turns on AnimatedCamera and puts the bus at the Stand's x and z, 40 and 60, while
		// keeping its height of 2.
		Enter(stand.GetChild(0));
		Frames(1);
		Assert.False(O("AnimatedCamera").activeSelf);
		Assert.Equal(new Vector3(1f, 2f, 3f), Bus.transform.position);
		Enter(stand.GetChild(0));
		Frames(1);
		Assert.True(O("AnimatedCamera").activeSelf);
		Assert.Equal(new Vector3(40f, 2f, 60f), Bus.transform.position);
	}

	[Fact]
	public void AfterAGameOverTheBusRespawnsAtTheLastCheckpoint()
	{
		ReSpawn respawn = O("ReSpawn").GetComponent<ReSpawn>();
		Bus.transform.position = new Vector3(5f, 0f, 9f);
		// The bus leaves the road before reaching any checkpoint. After the game-over delay, Alive
		// puts it back at the origin.
		Enter("Road", false);
		Program.Run(3f);
		respawn.Alive();
		Assert.Equal(new Vector3(0f, 0f, 0f), Bus.transform.position);

		Transform checkPoint = O("CheckPoint2").transform;
		// CheckPoint2, at (20, 1, 50) and turned 180 degrees, hides itself on entry and becomes
		// the place and heading the bus respawns with.
		Enter("CheckPoint2");
		Assert.False(checkPoint.gameObject.activeSelf);
		Enter("Road", false);
		Program.Run(3f);
		Assert.True(O("GameOverDialog").activeSelf);
		respawn.Alive();
		Assert.Equal(checkPoint.position, Bus.transform.position);
		Assert.Equal(checkPoint.localEulerAngles, Bus.transform.localEulerAngles);
		Assert.False(Frozen);
		Assert.False(O("GameOverDialog").activeSelf);
	}

	[Fact]
	public void LeavingTheRoadEndsTheGameUnlessTheBusComesBack()
	{
		// The bus leaves, comes back within 2 s and leaves again. The dialog is still hidden 2.55
		// s after the second leaving and shown by 2.65 s, so coming back cancelled the first
		// countdown.
		Enter("Road", false);
		Program.Run(2f);
		Enter("Road");
		Enter("Road", false);
		Program.Run(2.55f);
		Assert.False(O("GameOverDialog").activeSelf);
		Program.Run(0.1f);
		Assert.True(O("GameOverDialog").activeSelf);
		Assert.False(O("Buttons").activeSelf);
		Assert.False(O("Steering").activeSelf);
		Assert.True(Frozen);
	}

	[Fact]
	public void SwitchesSwapControlsHandBrakeIconsAndTheDriver()
	{
		ControlShiftScript controls = O("ControlSwitch").GetComponent<ControlShiftScript>();
		controls.shift();
		Assert.True(O("Buttons").activeSelf);
		Assert.False(O("Steering").activeSelf);
		// Assert.Same compares references, which the two distinct Sprites of Scenes.Level make
		// meaningful.
		Assert.Same(controls.sbuttons, controls.sbutton.image.overrideSprite);
		controls.shift();
		Assert.False(O("Buttons").activeSelf);
		Assert.True(O("Steering").activeSelf);
		Assert.Same(controls.ssteering, controls.sbutton.image.overrideSprite);

		O("HandBrake").GetComponent<HandBrakeControl>().shift();
		Assert.True(O("HandBrakeOn").activeSelf);
		Assert.False(O("HandBrakeOff").activeSelf);
		O("HandBrake").GetComponent<HandBrakeControl>().shift();
		Assert.False(O("HandBrakeOn").activeSelf);
		Assert.True(O("HandBrakeOff").activeSelf);

		// Activating DashCam gives its script Awake and OnEnable, and Driver hides; deactivating
		// it shows Driver again.
		O("DashCam").SetActive(true);
		Assert.False(O("Driver").activeSelf);
		O("DashCam").SetActive(false);
		Assert.True(O("Driver").activeSelf);
	}

	[Fact]
	public void TheGateOpensAndClosesUntilTheExitIsReached()
	{
		Animator gate = O("Gate").GetComponent<Animator>();
		Enter("GateZone");
		Assert.True(gate.enabled && gate.GetBool("Enter"));
		Enter("GateZone", false);
		// The gate stays open 1.9 s after the bus leaves the zone and is closed by 2.1 s.
		Program.Run(1.9f);
		Assert.True(gate.GetBool("Enter"));
		Program.Run(0.2f);
		Assert.False(gate.GetBool("Enter"));

		// Once the exit zone is reached, entering the gate zone no longer opens the gate.
		Enter("GateExitZone");
		Enter("GateZone");
		Assert.False(gate.GetBool("Enter"));
	}

	[Fact]
	public void TheTutorialFreezesTheBusUntilItsTwoArrowsArePressed()
	{
		Tutorial tutorial = O("TutorialZone").GetComponent<Tutorial>();
		CameraControl cameraControl = O("MainCamera").GetComponent<CameraControl>();
		Animator canvas = O("Canvas").GetComponent<Animator>();
		Assert.True(canvas.GetBool("out") && !canvas.GetBool("in") && O("ComeIn").activeSelf && !O("ComeOut").activeSelf);
		// Camrrow before the bus enters the zone leaves camera control on.
		tutorial.Camrrow();
		Assert.True(cameraControl.enabled);

		Enter("TutorialZone");
		Assert.True(Frozen && O("TutorialPanel").activeSelf && O("CamArrow").activeSelf);
		tutorial.Camrrow();
		Assert.False(cameraControl.enabled);
		Assert.True(O("DashArrow").activeSelf && !O("CamArrow").activeSelf);
		// Debug.Log keeps every line in PlayerLoop.Log, so this shows that no SendMessage call
		// went without a receiver.
		Assert.DoesNotContain(PlayerLoop.Log, line => line.Contains("has no receiver"));
		tutorial.Dashrrow();
		Assert.False(Frozen || O("TutorialPanel").activeSelf || O("DashArrow").activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("Tutorial"));
		Enter("TutorialZone");
		Assert.False(Frozen || O("TutorialPanel").activeSelf);

		tutorial.canvas.playAnimationIn();
		Assert.True(canvas.GetBool("in") && !canvas.GetBool("out") && O("ComeOut").activeSelf && !O("ComeIn").activeSelf);
		// A deactivate and reactivate cycle, with its OnDisable and OnEnable, keeps the in state.
		O("Canvas").SetActive(false);
		O("Canvas").SetActive(true);
		Assert.True(canvas.GetBool("in"));
		tutorial.canvas.playAnimationOut();
		Assert.True(canvas.GetBool("out") && !canvas.GetBool("in") && O("ComeIn").activeSelf && !O("ComeOut").activeSelf);
	}

	[Fact]
	public void MapCameraParkingFillAndCaption()
	{
		// Rebuilt so the checks see the state right after Awake and OnEnable, before any frame,
		// and so the bus heading is set before the map camera's first frame.
		Scenes.Level();
		Bus.transform.localEulerAngles = new Vector3(5f, 120f, 7f);
		Assert.Equal(0f, O("Parking").GetComponent<Image>().fillAmount);
		Text caption = O("Caption").GetComponent<Text>();
		Frames(1);
		// The map camera takes the bus's y angle, 120, and keeps its own x of 30 and z of 5.
		Assert.Equal(new Vector3(30f, 120f, 5f), O("MapCamera").transform.localEulerAngles);
		// The caption shows its first letter on frame 1 and its second on frame 6, and all 17
		// characters within 2 s more.
		Assert.Equal("D", caption.text);
		Frames(4);
		Assert.Equal("D", caption.text);
		Frames(1);
		Assert.Equal("Dr", caption.text);
		Program.Run(2f);
		Assert.Equal("Drive to the stop", caption.text);
	}

	[Fact]
	public void TheActiveLevelsSetTheTimerTheCraneAndTheTruck()
	{
		O("Level5").SetActive(true);
		Frames(1);
		// Level5 sets the timer to 75 s. Failed appears, with the bus frozen, between 74 s and
		// 74.6 s after that first frame.
		Assert.Equal("0 : 75", O("Score").GetComponent<Text>().text);
		Program.Run(74f);
		Assert.False(O("Failed").activeSelf);
		Program.Run(0.6f);
		Assert.True(O("Failed").activeSelf && Frozen);

		O("Level5").SetActive(false);
		// Level6 and Level7 each bring in the crane and hide the truck, its parts and the player;
		// turning the level off restores them.
		foreach (string level in new[] { "Level6", "Level7" }) {
			O(level).SetActive(true);
			Frames(1);
			Assert.True(O("Crane").activeSelf);
			Assert.False(O("Truck").activeSelf || O("TruckPart2").GetComponent<MeshRenderer>().enabled || O("Player").activeSelf);
			O(level).SetActive(false);
			Frames(1);
			Assert.True(O("Truck").activeSelf && O("TruckPart4").GetComponent<MeshRenderer>().enabled && O("Player").activeSelf);
			Assert.False(O("Crane").activeSelf);
		}
		Assert.True(O("TimerCanvas").activeSelf);
		O("Level1").SetActive(false);
		Frames(1);
		Assert.False(O("TimerCanvas").activeSelf);
	}

	[Fact]
	public void AStopFreezesTheBusForThreeSeconds()
	{
		levelBlower blower = Bus.GetComponent<levelBlower>();
		blower.animplay();
		// Before any stop, animplay plays idol on both the bus and lifter1; after a stop it plays
		// checkanm.
		Assert.True(Bus.GetComponent<Animation>().IsPlaying("idol") && O("lifter1").GetComponent<Animation>().IsPlaying("idol"));
		Enter("Road");
		Assert.False(Frozen || O("StopCamera").activeSelf);

		Enter("Stop checkpoint");
		Assert.True(Frozen && O("StopCamera").activeSelf && O("CheckpointEffect").activeSelf);
		Program.Run(2.9f);
		// GameObject.Find skips inactive objects, so null means that within 2.9 s the stop was
		// removed from the scene or turned off.
		Assert.Null(GameObject.Find("Stop checkpoint"));
		Assert.True(Frozen && !O("Snow").activeSelf);
		Program.Run(0.2f);
		Assert.False(Frozen || O("StopCamera").activeSelf);
		Assert.True(O("Snow").activeSelf);
		blower.animplay();
		Assert.True(Bus.GetComponent<Animation>().IsPlaying("checkanm") && O("lifter1").GetComponent<Animation>().IsPlaying("checkanm"));

		Enter("Stop checkpoint82");
		Program.Run(3.1f);
		Assert.True(O("Snow2").activeSelf);
	}

	[Fact]
	public void TheLifterArmLocksAtEitherEndAndStopsWhenLetGo()
	{
		lifter_code arm = O("LifterArm").GetComponent<lifter_code>();
		Transform lifter = arm.transform;
		arm.up();
		// Ten frames of up and then ten of up-left leave the arm at 294 degrees.
		Frames(10);
		arm.upleft();
		Frames(10);
		Assert.Equal(294f, lifter.localEulerAngles.x);

		Scenes.Level();
		Frames(1);
		arm = O("LifterArm").GetComponent<lifter_code>();
		lifter = arm.transform;
		Bus.rigidbody.isKinematic = true;
		arm.up();
		// With the bus frozen, the arm is at 354 degrees after 70 frames of up, with no snow. On
		// the 71st frame, at 355, the lifter snow shows, the ground snow hides, the new canvas
		// shows and the bus is freed.
		Frames(70);
		Assert.Equal(354f, lifter.localEulerAngles.x);
		Assert.False(O("LifterSnow").activeSelf);
		Frames(1);
		Assert.Equal(355f, lifter.localEulerAngles.x);
		Assert.True(O("LifterSnow").activeSelf && !O("GroundSnow").activeSelf && O("NewCanvas").activeSelf && !Frozen);

		Scenes.Level();
		Frames(1);
		arm = O("LifterArm").GetComponent<lifter_code>();
		// This stop freezes the bus, switches to the crane camera and hides the old canvas; 24
		// frames of down reach 260 degrees and undo all three.
		Enter("Stop checkpoint21new");
		Assert.True(Frozen && O("CraneCamera").activeSelf && !O("OldCanvas").activeSelf);
		arm.down();
		Frames(24);
		Assert.Equal(260f, arm.transform.localEulerAngles.x);
		Assert.True(O("Particles3").activeSelf && O("OldCanvas").activeSelf && !Frozen);
		Assert.False(O("CraneCamera").activeSelf || O("NewCanvas").activeSelf || O("BusSnow").activeSelf);
		Program.Run(2.1f);
		Assert.True(O("BusSnow").activeSelf);
	}

	[Fact]
	public void TheTruckDropsShowTheEndCameraAndCompleteTheLevel()
	{
		// The checkpoint2 stop freezes the bus and plays Take 001 with the end camera on.
		// LevelComplete shows between 3.9 s and 4.1 s, and the bus is freed.
		Enter("Stop checkpoint2");
		Assert.True(O("EndCamera").activeSelf && Bus.GetComponent<Animation>().IsPlaying("Take 001") && Frozen && O("Snow2").activeSelf);
		Program.Run(3.9f);
		Assert.False(O("LevelComplete").activeSelf);
		Program.Run(0.2f);
		Assert.True(O("LevelComplete").activeSelf && O("EndCamera").activeSelf && !Frozen);

		Scenes.Level();
		Frames(1);
		// The dropcube stop keeps the end camera for under 4.1 s without completing the level;
		// endcube3 then completes it at once.
		Enter("Stop dropcube");
		Assert.True(O("EndCamera").activeSelf && Frozen);
		Program.Run(4.1f);
		Assert.False(O("EndCamera").activeSelf || O("LevelComplete").activeSelf || Frozen);
		Enter("Stop endcube3");
		Assert.True(O("LevelComplete").activeSelf);
	}
}
