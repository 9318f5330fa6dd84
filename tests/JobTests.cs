/*
 * Plays the example's scenes through the Play helpers and checks the game's behaviour job by job.
 * Every test begins with Load, whose second argument picks the level where one is given. It then
 * drives the game by pressing buttons, moving sliders, setting input axes, beginning and ending
 * contacts and waiting. Afterwards it reads back objects, components, saved preferences, the score
 * and Time.timeScale. Time passes through the stub engine, whose Engine.Frame multiplies each
 * frame's length by Time.timeScale, so nothing timed moves while the game is paused. Engine keeps
 * its objects, coroutines and OpenedURL in static fields that outlive a single test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>
/// One test for each job of ../shared/JOBS.md, played through the example's scenes.
/// </summary>
public class JobTests
{
	[Fact]
	public void a_level_button_saves_the_level_and_opens_vehicle_selection ()
	{
		Load (0);
		Press ("Menu", "LevelClicked", "1");
		Assert.Equal (1, Pref ("LevelNo"));
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void the_stand_steps_spins_and_takes_a_landing_truck ()
	{
		// Entering the selection scene starts the stage's UpAnim at once.
		Load (1);
		Assert.Equal ("UpAnim", C<Animation> ("Stage").playing);
		// Each truck change is a press, then the stand's changeTruck, then the release; next from
		// truck 1 gives truck 2 and prev brings truck 1 back, each time leaving only the chosen
		// truck shown.
		Press ("TruckSelection", "nextClicked");
		Press ("Stand", "changeTruck");
		Press ("TruckSelection", "nextUnClicked");
		Assert.Equal (2, Pref ("Truck"));
		Assert.True (Active ("Truck2"));
		Assert.False (Active ("Truck1"));
		Press ("TruckSelection", "prevClicked");
		Press ("Stand", "changeTruck");
		Press ("TruckSelection", "prevUnClicked");
		Assert.Equal (1, Pref ("Truck"));
		Assert.True (Active ("Truck1"));

		// After a second both the stand and the shown truck have turned about the up axis; a
		// contact between truck and stand then makes the stand the truck's parent.
		Wait (1);
		Assert.NotEqual (0f, O ("Stand").transform.rotation.y);
		Assert.NotEqual (0f, O ("Truck1").transform.localRotation.y);
		Touch ("Truck1", "Stand");
		Assert.Same (O ("Stand").transform, O ("Truck1").transform.parent);
	}

	[Theory]
	[InlineData ("play", 2)]
	[InlineData ("Bike1Clicked", 2)]
	[InlineData ("Bike2Clicked", 2)]
	[InlineData ("BackbtnClicked", 0)]
	public void the_selection_buttons_open_their_scene (string button, int scene)
	{
		Load (1);
		Press ("TruckSelection", button);
		Assert.Equal (scene, Application.loadedLevel);
		if (button.StartsWith ("Bike")) {
			// The digit after "Bike" is the saved bike: "Bike2Clicked" [4] is '2', and '2' - '0'
			// gives 2.
			Assert.Equal (button [4] - '0', Pref ("bike"));
		}
	}

	/// <summary>
	/// Each row gives the level, its driven vehicle, its controls panel, its opening dialog and the
	/// vehicle left parked, null where none is checked; levels 6 to 10 repeat the vehicles of 1 to
	/// 5.
	/// </summary>
	[Theory]
	[InlineData (1, "DrillerExcavator", "DrillerControls", "DriveDrillerDialog", "CutterExcavator")]
	[InlineData (2, "ScoopExcavator", "ScoopControls", "DriveExcavatorDialog", "DrillerExcavator")]
	[InlineData (3, "ScoopExcavator", "ScoopControls", "DriveExcavatorDialog", null)]
	[InlineData (4, "DumperTruck", "DumperControls", "DriveDumperDialog", "ScoopExcavator")]
	[InlineData (5, "DumperTruck", "DumperControls", "DriveDumperDialog", null)]
	[InlineData (6, "DrillerExcavator", "DrillerControls", "DriveDrillerDialog", "CutterExcavator")]
	[InlineData (7, "ScoopExcavator", "ScoopControls", "DriveExcavatorDialog", "DrillerExcavator")]
	[InlineData (8, "ScoopExcavator", "ScoopControls", "DriveExcavatorDialog", null)]
	[InlineData (9, "DumperTruck", "DumperControls", "DriveDumperDialog", "ScoopExcavator")]
	[InlineData (10, "DumperTruck", "DumperControls", "DriveDumperDialog", null)]
	public void the_level_sets_up_its_vehicle_controls_camera_and_title (int level, string driven, string controls, string dialog, string parked)
	{
		Load (2, level);
		Assert.True (Active ("Level" + level));
		// level % 10 + 1 names the next level and wraps 10 to 1, so level 10 checks that Level1 is
		// hidden.
		Assert.False (Active ("Level" + (level % 10 + 1)));
		Assert.False (C<Rigidbody> (driven).isKinematic);
		if (driven != "DumperTruck") {
			Assert.Equal ("Maincar", O (driven).tag);
			Assert.True (C<CarMoving> (driven).enabled && C<ExcavatorRotation> (driven).enabled);
		}
		if (parked != null) {
			Assert.True (Active (parked) && C<Rigidbody> (parked).isKinematic && !C<CarMoving> (parked).enabled);
		}
		Assert.True (Active (controls));
		Assert.Equal ("", C<Animation> (dialog).playing);
		// The gear control is hidden on exactly the dumper levels 4, 5, 9 and 10.
		Assert.Equal (level == 4 || level == 5 || level > 8, !Active ("GearControl"));

		Wait (Frame);
		Transform point = O (driven).transform.GetChild (0);
		// The camera sits 7 units behind the vehicle's first child along that child's forward axis
		// and 1.7 above it: a child at the origin facing +z puts the camera at (0, 1.7, -7).
		Vector3 expected = point.position - point.rotation * Vector3.forward * 7 + Vector3.up * 1.7f;
		Near (0, (At ("MainCamera") - expected).magnitude, 0.01);

		// The title image shows sprite "l" + level, reaches a local x of about 7.06 after 2.3 s
		// and a world x of about 20.9 after 2.6 s more.
		Assert.Equal ("l" + level, C<Image> ("Names").sprite.name);
		Wait (2.3f);
		Near (7.06, O ("Names").transform.localPosition.x);
		Wait (2.6f);
		Near (20.9, At ("Names").x);
	}

	[Fact]
	public void the_excavator_drives_by_throttle_brake_and_gears ()
	{
		Load (2, 1);
		Press ("GameController", "AccelerationStart");
		Wait (1);
		// Throttle brings the driller near z = 4 within a second, give or take 0.5.
		Near (4, At ("DrillerExcavator").z, 0.5);
		Press ("GameController", "ApplyBreak");
		float z = At ("DrillerExcavator").z;
		Wait (1);
		// Assert.Equal checks that the braked vehicle has not moved at all over the second, not
		// merely slowed.
		Assert.Equal (z, At ("DrillerExcavator").z);
		Press ("GameController", "RemoveBreak");
		Press ("GameController", "ReverseStart");
		Wait (1);
		Assert.True (At ("DrillerExcavator").z < z - 3);
		Press ("GameController", "ReverseStop");

		// The gear buttons step the throttle 1, 2, 3; GearChange cycles back, neutral, forward.
		string[] buttons = { "GearBack", "GearNeutral", "GearForward" };
		for (int step = 1; step <= 3; step++) {
			Press ("GameController", buttons [step - 1]);
			z = At ("DrillerExcavator").z;
			Wait (1);
			// Gear step n moves 4·n units in the second, with a tolerance of 0.5·n: about 4, 8 and
			// 12 units for the three buttons.
			Near (4 * step, At ("DrillerExcavator").z - z, 0.5 * step);
		}
		Assert.True (Active ("GearDown") && !Active ("GearUp"));
		// Each GearChangevalue press then moves 12 units a second times the direction, that is
		// -12, 0 and +12, the pace of the third step; the tolerance 1.3 covers all three.
		float[] directions = { -1, 0, 1 };
		foreach (float direction in directions) {
			Press ("GearChanger", "GearChangevalue");
			z = At ("DrillerExcavator").z;
			Wait (1);
			Near (12 * direction, At ("DrillerExcavator").z - z, 1.3);
		}
		Assert.True (Active ("GearIconForward") && !Active ("GearIconDown"));
		// The down button shown after forward starts the cycle again.
		Press ("GameController", "GearBack");
		z = At ("DrillerExcavator").z;
		Wait (1);
		Near (4, At ("DrillerExcavator").z - z, 0.5);
		Assert.True (Active ("GearUp"));
	}

	[Fact]
	public void the_excavator_steers_only_while_steering_is_allowed ()
	{
		Load (2, 1);
		Engine.SetAxis ("Horizontal", 1);
		Wait (1);
		// Full steering input alone leaves the yaw at exactly 0 until ObjectiveDialogeOff allows
		// steering.
		Assert.Equal (0f, O ("DrillerExcavator").transform.rotation.y);
		Press ("GameController", "ObjectiveDialogeOff");
		Wait (1);
		// 0.26 is the quaternion y of a 30-degree turn about the up axis, sin(15°) ≈ 0.259, so one
		// second of full right input turns the driller about 30 degrees.
		Near (0.26, O ("DrillerExcavator").transform.rotation.y);
	}

	[Fact]
	public void headlights_toggle_and_the_horn_sounds ()
	{
		Load (2, 1);
		// Each Headlights press flips FrontLights, first on and then off.
		Press ("GameController", "Headlights");
		Assert.True (Active ("DrillerExcavator/FrontLights"));
		Press ("GameController", "Headlights");
		Assert.False (Active ("DrillerExcavator/FrontLights"));
		Press ("GameController", "hornclicked");
		SoundManager sound = C<SoundManager> ("Game play Sound");
		// The horn plays on the effects source, not on a source of its own.
		Assert.True (sound.effects.isPlaying && sound.effects.clip == sound.horn);
	}

	[Fact]
	public void the_dumper_truck_drives_reverses_holds_and_steers ()
	{
		Load (2, 5);
		Press ("DumperTruck", "AccelerationStart");
		Wait (1);
		// The dumper covers about 6 units forward in a second, and a second of reverse brings it
		// back near z = 0 before the brake holds it exactly.
		Near (6, At ("DumperTruck").z, 0.7);
		Press ("DumperTruck", "AccelerationStop");
		Press ("DumperTruck", "ApplyReverse");
		Wait (1);
		Near (0, At ("DumperTruck").z, 0.7);
		Press ("DumperTruck", "ApplyBreak");
		float z = At ("DumperTruck").z;
		Wait (1);
		Assert.Equal (z, At ("DumperTruck").z);

		Press ("GameController", "ObjectiveDialogeOff");
		Engine.SetAxis ("Horizontal", -1);
		Wait (1);
		// Full left input gives -0.26, the mirror of the driller's 30-degree right turn.
		Near (-0.26, O ("DumperTruck").transform.rotation.y);
	}

	[Fact]
	public void the_crane_sliders_turn_their_parts_while_pressed ()
	{
		Load (2, 2);
		SoundManager sound = C<SoundManager> ("Game play Sound");
		// Each crane part is driven by a press that selects it and a slider set to 0.9; after a
		// second the upper part has turned about y and the three bars have tipped about x.
		Press ("ExcavatorWorkControls", "RoateCrane");
		Slide ("RotateCrane", 0.9f);
		Press ("ExcavatorWorkControls", "RotateUp");
		Slide ("LiftUpCrane", 0.9f);
		Press ("ExcavatorWorkControls", "CraneExtend");
		Slide ("ExtendCraneBaar", 0.9f);
		Press ("ExcavatorWorkControls", "CraneTool");
		Slide ("CraneTool", 0.9f);
		Assert.True (sound.machine.isPlaying);
		Wait (1);
		Assert.True (O ("CraneUperPart").transform.localRotation.y > 0.05f);
		foreach (string part in new[] { "CraneUperBar", "CraneExtendedBar", "Bucket" }) {
			Assert.True (O (part).transform.localRotation.x < -0.05f, part);
		}

		// Releasing puts the CraneTool slider back to 0.5 and stops the machine sound; a slider
		// move after that no longer turns the bar, which Assert.Equal checks exactly.
		Press ("ExcavatorWorkControls", "ReleaseRotateButton");
		Assert.Equal (0.5f, C<Slider> ("CraneTool").value);
		Assert.False (sound.machine.isPlaying);
		Quaternion bar = O ("CraneUperBar").transform.localRotation;
		Slide ("LiftUpCrane", 0.1f);
		Wait (1);
		Assert.Equal (bar, O ("CraneUperBar").transform.localRotation);
	}

	[Fact]
	public void the_dumper_body_and_tailgate_tilt_within_limits ()
	{
		Load (2, 5);
		Press ("DumperWorkControls", "DumperBody");
		Press ("DumperWorkControls", "DumperBack");
		Slide ("LiftBackBody", 1);
		Slide ("LiftBackBar", 1);
		// With both sliders at 1 for 20 s, body and tailgate stop at local x about -0.4754 and
		// -0.6754; so long a wait checks a limit rather than a rate.
		Wait (20);
		Near (-0.4754, O ("DumperBackBody").transform.localRotation.x, 0.01);
		Near (-0.6754, O ("DumperBackBar").transform.localRotation.x, 0.01);
		Slide ("LiftBackBody", 0);
		Wait (1);
		Assert.True (O ("DumperBackBody").transform.localRotation.x > -0.45f);
		// After ReleaseButton the slider at 0 no longer lowers the body, checked exactly.
		Press ("DumperWorkControls", "ReleaseButton");
		Quaternion body = O ("DumperBackBody").transform.localRotation;
		Slide ("LiftBackBody", 0);
		Wait (1);
		Assert.Equal (body, O ("DumperBackBody").transform.localRotation);
	}

	[Theory]
	[InlineData (1)]
	[InlineData (6)]
	public void the_driller_hands_over_to_the_cutter_which_completes_the_level (int level)
	{
		Load (2, level);
		// Parking the driller hands the Maincar tag and physics to the cutter and makes the
		// driller kinematic; only the cutter's parking completes the level.
		Touch ("DrillerExcavator", "ParkZone" + level);
		Assert.Equal ("Maincar", O ("CutterExcavator").tag);
		Assert.Equal ("Untagged", O ("DrillerExcavator").tag);
		Assert.False (C<Rigidbody> ("CutterExcavator").isKinematic);
		Assert.True (C<Rigidbody> ("DrillerExcavator").isKinematic);
		Assert.False (Active ("LevelCompleteScreen"));
		Touch ("CutterExcavator", "ParkZone" + level);
		Assert.True (Active ("LevelCompleteScreen"));
	}

	[Theory]
	[InlineData (2)]
	[InlineData (7)]
	public void scoop_driller_and_cutter_free_and_cut_the_stone (int level)
	{
		string zone = "ParkZone" + level;
		Load (2, level);
		SoundManager sound = C<SoundManager> ("Game play Sound");
		// Parking the scoop hands control and the Maincar tag to the driller.
		Touch ("ScoopExcavator", zone);
		Assert.Equal ("Maincar", O ("DrillerExcavator").tag);
		Assert.True (Active ("DrillerControls") && !Active ("ScoopControls"));

		Touch ("DrillerExcavator", zone);
		Assert.True (Active ("DrillButton"));
		Press ("DrillerExcavator", "PlayAnimation");
		Touch ("DrillerExcavator", "BigStone");
		Assert.True (Active ("DrillParticles") && sound.drill.isPlaying);
		// Drilling finishes between 20.2 and 20.6 s after the drill met the stone, when
		// DrillScript.parkit turns true and the drill button goes.
		Wait (20.2f);
		Assert.False (DrillScript.parkit);
		Wait (0.4f);
		Assert.True (DrillScript.parkit);
		Assert.False (Active ("DrillButton"));
		Press ("DrillerExcavator", "StopAnimation");
		Leave ("DrillerExcavator", "BigStone");

		// Leaving and entering the zone again passes control to the cutter; 21 s later parkit is
		// false again and the drill sound has stopped.
		Leave ("DrillerExcavator", zone);
		Touch ("DrillerExcavator", zone);
		Assert.Equal ("Maincar", O ("CutterExcavator").tag);
		Wait (21);
		Assert.False (DrillScript.parkit);
		Assert.False (sound.drill.isPlaying);
		Assert.True (Active ("CutterControls"));
		Touch ("CutterExcavator", zone);
		Assert.True (Active ("CutterButton"));
		Assert.Equal ("", C<Animation> ("BigStone").playing);
		Press ("CutterExcavator", "PlayAnimation");
		Touch ("CutterExcavator", "BigStone");
		Assert.True (sound.cutter.isPlaying && Active ("CutterParticles"));
		// The first falling stone is released between 15.6 and 16.6 s after the cut began, by
		// which time the big stone's renderer is off and Triangle 3 holds a three-vertex mesh.
		Wait (15.6f);
		Assert.False (C<Rigidbody> ("FallingStone1").isKinematic);
		Wait (1);
		Assert.False (C<Renderer> ("BigStone").enabled);
		Assert.Equal (3, C<MeshFilter> ("Triangle 3").mesh.vertices.Length);
		Assert.False (Active ("LevelCompleteScreen"));
		// The cutter leaves the zone with its blade still on the stone; the particles stop 24 s
		// after the cut began, and parking again completes the level.
		Leave ("CutterExcavator", zone);
		// Counting from the blade's first touch of the stone, 15.6 + 1 + 8 = 24.6 s have passed
		// when the particles are checked.
		Touch ("CutterBlade", "BigStone");
		Wait (8);
		Assert.False (Active ("CutterParticles"));
		Touch ("CutterExcavator", zone);
		Assert.True (Active ("LevelCompleteScreen"));
	}

	[Theory]
	[InlineData (3)]
	[InlineData (8)]
	public void the_scoop_loads_the_cart_which_drives_to_the_stop (int level)
	{
		Load (2, level);
		Touch ("ScoopExcavator", "ParkZone" + level);
		// Parking the scoop hides its park zone.
		Assert.False (Active ("ParkZone" + level));
		Touch ("ScoopExcavator", "CartZone");
		// At the cart zone the first stone leaves its parent and gets a mass of 5.
		Assert.Null (O ("ScoopStone1").transform.parent);
		Assert.Equal (5f, C<Rigidbody> ("ScoopStone1").mass);
		// The stone landing in the wagon switches to the cart controls and hides the scoop, and
		// the cart's engine runs without gravity.
		Touch ("ScoopStone1", "CartWagon");
		Assert.True (Active ("CartControls"));
		Assert.False (Active ("ScoopExcavator"));
		Assert.False (C<Rigidbody> ("CartEngine").useGravity);

		Slide ("CartSpeed", 1);
		Wait (1);
		// Full cart speed covers about 21 units in a second; StopCart returns the slider to 0.5
		// within 3 s, and the cart then stands exactly still.
		Near (21, At ("MineCart").z, 1.5);
		Press ("MineCart", "StopCart");
		Wait (3);
		Assert.Equal (0.5f, C<Slider> ("CartSpeed").value);
		float z = At ("MineCart").z;
		Wait (1);
		Assert.Equal (z, At ("MineCart").z);
		Touch ("CartEngine", "StopPoint");
		Assert.True (Active ("LevelCompleteScreen"));
	}

	[Theory]
	[InlineData (4)]
	[InlineData (9)]
	public void the_scoop_fills_the_dumper_which_completes_the_level (int level)
	{
		Load (2, level);
		// The dumper is still accelerating when it parks, yet afterwards it stands exactly still
		// and the scoop becomes drivable.
		Press ("DumperTruck", "AccelerationStart");
		Touch ("DumperTruck", "ParkZone" + level);
		Assert.True (Active ("ScoopControls") && !Active ("DumperControls"));
		float z = At ("DumperTruck").z;
		Wait (1);
		Assert.Equal (z, At ("DumperTruck").z);
		Assert.False (C<Rigidbody> ("ScoopExcavator").isKinematic);
		Assert.Equal ("", C<Animation> ("ScoopToDumperDialog").playing);
		// Each load is a scoop touch and leave of the dumper bed followed by stone i landing in
		// the truck; only after the fourth does the complete screen show.
		for (int i = 1; i <= 4; i++) {
			Assert.False (Active ("LevelCompleteScreen"));
			Touch ("ScoopExcavator", "DumperBed");
			Leave ("ScoopExcavator", "DumperBed");
			Touch ("ScoopStone" + i, "DumperTruck");
		}
		Assert.True (Active ("LevelCompleteScreen"));
		Wait (1);
		// A second later one level is unlocked and the saved level is the next one, 10 after level
		// 9.
		Assert.Equal (1, Pref ("UnLockedLevels"));
		Assert.Equal (level + 1, Pref ("LevelNo"));
	}

	[Theory]
	[InlineData (5)]
	[InlineData (10)]
	public void the_dumper_parks_and_completes_the_level (int level)
	{
		Load (2, level);
		Touch ("DumperTruck", "ParkZone" + level);
		Assert.True (Active ("LevelCompleteScreen"));
	}

	[Theory]
	[InlineData (2, "ScoopExcavator")]
	[InlineData (1, "DrillerExcavator")]
	[InlineData (1, "CutterExcavator")]
	[InlineData (5, "DumperTruck")]
	public void water_fails_the_level_one_second_later (int level, string vehicle)
	{
		Load (2, level);
		Touch (vehicle, "Water");
		// The two waits place the fail screen between 0.8 and 1.0 s after the vehicle touches the
		// water.
		Wait (0.8f);
		Assert.False (Active ("LevelFailScreen"));
		Wait (0.2f);
		Assert.True (Active ("LevelFailScreen"));
		Assert.Equal ("0", Score ());
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void a_completed_level_scores_the_time_left_and_unlocks_the_next ()
	{
		Load (2, 1);
		Wait (29.5f);
		// The limit lies between 179.8 and 180.1 s, as the countdown test shows, so 29.5 s in
		// leaves about 150.5 s, shown as 2:30.
		Assert.Equal ("2:30", C<Text> ("TimerText").text);
		Touch ("DrillerExcavator", "ParkZone1");
		Touch ("CutterExcavator", "ParkZone1");
		Assert.Equal ("480", Score ());
		Assert.Equal (1, Pref ("UnLockedLevels"));
		Assert.Equal (2, Pref ("LevelNo"));
		Assert.True (Active ("NextButton"));
		Assert.Equal (0f, Time.timeScale);
		SoundManager sound = C<SoundManager> ("Game play Sound");
		Assert.True (sound.effects.clip == sound.gameComp && !sound.music.isPlaying);
		// Completion sets timeScale to 0 and Engine.Frame multiplies each frame's length by it, so
		// five more seconds leave the timer at 2:30.
		Wait (5);
		Assert.Equal ("2:30", C<Text> ("TimerText").text);
	}

	[Fact]
	public void the_countdown_runs_out_into_time_up_once ()
	{
		Load (2, 1);
		// The time-up screen appears between 179.8 and 180.1 s, with score 0, time stopped and the
		// timer at 0:00.
		Wait (179.8f);
		Assert.False (Active ("TimeUpScreen"));
		Wait (0.3f);
		Assert.True (Active ("TimeUpScreen"));
		Assert.Equal ("0", Score ());
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal ("0:00", C<Text> ("TimerText").text);

		// The warning dialog resumes time; the timer does not call time-up again.
		Press ("GameComplete", "warningdialoge");
		Assert.False (Active ("WarningDialog"));
		Assert.Equal (1f, Time.timeScale);
		// Hiding the screen by hand and playing on for a second checks that it is not shown again.
		O ("TimeUpScreen").SetActive (false);
		Wait (1);
		Assert.False (Active ("TimeUpScreen"));
	}

	[Fact]
	public void pause_resume_and_restart_from_pause ()
	{
		Load (2, 3);
		Press ("GameController", "pausebtnClicked");
		Assert.True (Active ("PauseDialog"));
		Assert.Equal (0f, Time.timeScale);
		Press ("GameController", "ResumebtnClicked");
		Assert.False (Active ("PauseDialog"));
		Assert.Equal (1f, Time.timeScale);
		// Resuming also leaves ExcavatorRotation.stopsteer set.
		Assert.True (ExcavatorRotation.stopsteer);

		Press ("GameController", "pausebtnClicked");
		GameObject old = O ("GameController");
		Press ("GameController", "PauseRestartbtnClicked");
		// Object's bool conversion is false once destroyed, so the old controller must be gone
		// after the restart, with Level3 shown and time running.
		Assert.False (old);
		Assert.True (Active ("Level3"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Theory]
	[InlineData ("ObjectiveDialogeOff", "ObjectiveDialog")]
	[InlineData ("StopTrainDialoge", "StopDialog")]
	[InlineData ("LiftFromTrain", "LiftFromTrainDialog")]
	[InlineData ("LiftFromStation", "LiftFromStationDialog")]
	public void a_dialog_close_button_hides_it_and_resumes (string button, string dialog)
	{
		Load (2, 1);
		// The dialog is shown and the game paused first, so each close button must both hide it
		// and bring timeScale back to 1 with both steering flags set.
		O (dialog).SetActive (true);
		Press ("GameController", "pausebtnClicked");
		Press ("GameController", button);
		Assert.False (Active (dialog));
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Rotation.stopsteer && ExcavatorRotation.stopsteer);
	}

	[Fact]
	public void next_level_and_time_scale_reset ()
	{
		Load (2, 5);
		Touch ("DumperTruck", "ParkZone5");
		// Completing level 5 stops time; TimeScaleResetvalue restores it, and Next then opens
		// scene 2 with Level6.
		Press ("TimeScaleReset", "TimeScaleResetvalue");
		Assert.Equal (1f, Time.timeScale);
		Press ("GameController", "NextLevelBtnClicked");
		Assert.Equal (2, Application.loadedLevel);
		Assert.True (Active ("Level6"));
	}

	[Theory]
	[InlineData ("ILikeIt", "com.example.excavator")]
	[InlineData ("Dismise", null)]
	public void rate_us_opens_the_store_or_dismisses_to_the_menu (string button, string store)
	{
		Load (2, 1);
		// Engine.OpenedURL is static and keeps its value across tests, so it is cleared first; a
		// null after Dismise then shows no address was opened.
		Engine.OpenedURL = null;
		O ("RateUsDialog").SetActive (true);
		Press ("RateUs", button);
		// Both buttons end in the menu scene 0; only ILikeIt opens the store address carrying the
		// id.
		Assert.Equal (0, Application.loadedLevel);
		if (store == null) {
			Assert.Null (Engine.OpenedURL);
		} else {
			Assert.Contains ("id=" + store, Engine.OpenedURL);
		}
	}

	[Fact]
	public void the_camera_button_cycles_the_four_views ()
	{
		Load (2, 1);
		SmoothFollow follow = C<SmoothFollow> ("MainCamera");
		// Four presses go: rear camera on; rear camera off with the SideView target;
		// DriverPosition at distance 2; back to the vehicle's first child at distance 5, with
		// camNum at 1.
		Press ("MainCamera", "IntercamEn");
		Assert.True (C<Camera> ("DrillerExcavator/RearCamera").enabled);
		Press ("MainCamera", "IntercamEn");
		Assert.False (C<Camera> ("DrillerExcavator/RearCamera").enabled);
		Assert.Equal ("SideView", follow.target.name);
		Press ("MainCamera", "IntercamEn");
		Assert.Equal ("DriverPosition", follow.target.name);
		Assert.Equal (2f, follow.distance);
		Press ("MainCamera", "IntercamEn");
		Assert.Same (O ("DrillerExcavator").transform.GetChild (0), follow.target);
		Assert.Equal (5f, follow.distance);
		Assert.Equal (1, InternalCamScript.camNum);

		// Level 5 drives the dumper, and nothing is tagged Maincar.
		Load (2, 5);
		Press ("MainCamera", "IntercamEn");
		Assert.True (C<Camera> ("DumperTruck/RearCamera").enabled);
		Press ("MainCamera", "IntercamEn");
		Assert.False (C<Camera> ("DumperTruck/RearCamera").enabled);
		Press ("MainCamera", "IntercamEn");
		Press ("MainCamera", "IntercamEn");
		// On level 5 the same four presses also bring camNum back to 1.
		Assert.Equal (1, InternalCamScript.camNum);
	}

	[Fact]
	public void the_tunnel_zones_swap_the_follow_modes_which_follow_their_target ()
	{
		Load (2, 2);
		SmoothFollow follow = C<SmoothFollow> ("MainCamera");
		SmoothFollowOld followOld = C<SmoothFollowOld> ("MainCamera");
		Touch ("ScoopExcavator", "TunnelBefore");
		Touch ("ScoopExcavator", "TunnelEnter");
		Assert.True (follow.enabled && !followOld.enabled);
		// With the scoop moved to (10, 0, 10), the camera settles 7 units back along z and 3.7 up,
		// at (10, 3.7, 3).
		O ("ScoopExcavator").transform.position = new Vector3 (10, 0, 10);
		Wait (Frame);
		Near (0, (At ("MainCamera") - new Vector3 (10, 3.7f, 3)).magnitude, 0.01);

		// Backing out of the approach zone before the far side returns to the old view.
		Leave ("ScoopExcavator", "TunnelBefore");
		Assert.True (followOld.enabled && !follow.enabled);
		// Entering again through TunnelBefore and TunnelEnter restores the new view.
		Touch ("ScoopExcavator", "TunnelBefore");
		Leave ("ScoopExcavator", "TunnelEnter");
		Touch ("ScoopExcavator", "TunnelEnter");
		Assert.True (follow.enabled && !followOld.enabled);

		// Once TunnelAfter has been touched, entering TunnelEnter again swaps back to the old
		// view.
		Touch ("ScoopExcavator", "TunnelAfter");
		Leave ("ScoopExcavator", "TunnelEnter");
		Touch ("ScoopExcavator", "TunnelEnter");
		Assert.True (followOld.enabled && !follow.enabled);
	}

	[Fact]
	public void badges_and_tap_image_pulse_arrow_points_helpers_and_wheels_spin ()
	{
		Load (2, 3);
		Wait (1);
		// Both images are near alpha 0.5 after 1 s, with tolerance 0.11; Neg10 is opaque at 2.3 s,
		// and it and TapHere fall below 0.6 by 4 s.
		Near (0.5, C<Image> ("Plus30").color.a, 0.11);
		Near (0.5, C<Image> ("TapHere").color.a, 0.11);
		Wait (1.3f);
		Assert.Equal (1f, C<Image> ("Neg10").color.a);
		Wait (1.7f);
		Assert.True (C<Image> ("Neg10").color.a < 0.6f && C<Image> ("TapHere").color.a < 0.6f);

		O ("BigStone").transform.position = new Vector3 (3, 4, 5);
		Wait (Frame);
		Vector3 toStone = At ("BigStone") - At ("ExcavatorArrow");
		Vector3 pointing = O ("ExcavatorArrow").transform.rotation * Vector3.forward;
		// The arrow's forward vector is compared with toStone divided by its length: a stone 5
		// units from the arrow along z gives the unit vector (0, 0, 1).
		Near (0, (pointing - toStone * (1 / toStone.magnitude)).magnitude, 0.01);
		Assert.True (O ("Helper").transform.localRotation.x > 0.2f);

		// Four stones landing in the cart start the wagon wheels.
		for (int i = 1; i <= 4; i++) {
			Touch ("ScoopStone" + i, "MineCart");
		}
		Assert.True (C<wheelRotation> ("WagonWheels").enabled);
		// TimeScaleResetvalue sets timeScale to 1, as the next-level test checks, and Engine.Frame
		// scales each frame's length by it, so the following second turns the wheels.
		Press ("TimeScaleReset", "TimeScaleResetvalue");
		Wait (1);
		Near (0.77, O ("WagonWheels").transform.localRotation.z);
	}
}
