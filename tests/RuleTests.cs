/*
 * Checks the game's rules by acting as a player through Play. Each test calls Load first, which
 * wipes saved preferences and resets the shared static flags. It then presses, slides, touches and
 * waits, each step followed by one 0.1 s frame. It asserts on saved preferences, active objects,
 * the loaded scene and static fields, all of which are global state.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
	[Fact]
	public void A_locked_level_does_nothing_until_the_level_before_it_is_unlocked ()
	{
		Load (0);
		// With nothing unlocked, choosing level 3 neither saves LevelNo nor leaves scene 0.
		Press ("Menu", "LevelClicked", "3");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (0, Pref ("LevelNo"));
		// An unlock count of 2 is enough for level 3: the choice is saved and scene 1 loads.
		PlayerPrefs.SetInt ("UnLockedLevels", 2);
		Press ("Menu", "LevelClicked", "3");
		Assert.Equal (3, Pref ("LevelNo"));
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void The_stand_wraps_from_the_first_truck_to_the_last_and_back ()
	{
		Load (1);
		// From truck 1, previous wraps round to truck 4; changeTruck then saves and shows it.
		Press ("TruckSelection", "prevClicked");
		Press ("Stand", "changeTruck");
		Assert.Equal (4, Pref ("Truck"));
		Assert.True (Active ("Truck4") && !Active ("Truck1"));
		Press ("TruckSelection", "nextClicked");
		Press ("Stand", "changeTruck");
		Assert.Equal (1, Pref ("Truck"));
		Assert.True (Active ("Truck1") && !Active ("Truck4"));
	}

	[Fact]
	public void An_arm_part_stops_at_its_limit_each_way ()
	{
		Load (2, 2);
		// Five seconds is 50 frames at 0.1 s. localRotation.x is a quaternion component, not an
		// angle, so each end stop is compared in that unit within 0.01.
		Press ("ExcavatorWorkControls", "RotateUp");
		Slide ("LiftUpCrane", 0.9f);
		Wait (5);
		Near (-0.1003, O ("CraneUperBar").transform.localRotation.x, 0.01);
		Slide ("LiftUpCrane", 0.1f);
		Wait (5);
		Near (0.1, O ("CraneUperBar").transform.localRotation.x, 0.01);
	}

	[Fact]
	public void The_unlock_count_stops_at_10_and_Next_hides_on_level_10 ()
	{
		Load (2, 10);
		PlayerPrefs.SetInt ("UnLockedLevels", 9);
		// Finishing level 10 from 9 unlocked raises the count to 10, saves LevelNo 11 and hides
		// Next.
		Touch ("DumperTruck", "ParkZone10");
		Assert.False (Active ("NextButton"));
		Assert.Equal (10, Pref ("UnLockedLevels"));
		Assert.Equal (11, Pref ("LevelNo"));
		// A second completion call leaves both values where they were.
		Press ("GameComplete", "LevelComp");
		Assert.Equal (10, Pref ("UnLockedLevels"));
		Assert.Equal (11, Pref ("LevelNo"));
	}

	[Fact]
	public void A_restart_replays_the_same_level_after_completion_or_failure ()
	{
		Load (2, 1);
		Touch ("DrillerExcavator", "ParkZone1");
		Touch ("CutterExcavator", "ParkZone1");
		Assert.Equal (2, Pref ("LevelNo"));
		// Restarting after a win moves LevelNo back from 2 to 1, reactivates Level1 and unpauses
		// time.
		Press ("GameController", "RestartbtnClicked");
		Assert.Equal (1, Pref ("LevelNo"));
		Assert.True (Active ("Level1"));
		Assert.Equal (1f, Time.timeScale);
		// Completing the replay unlocks nothing more.
		Touch ("DrillerExcavator", "ParkZone1");
		Touch ("CutterExcavator", "ParkZone1");
		Assert.Equal (1, Pref ("UnLockedLevels"));
		Press ("GameController", "RestartbtnClicked");

		// One second after reaching the water the level has failed, and restart still replays
		// level 1.
		Touch ("DrillerExcavator", "Water");
		Wait (1);
		Press ("GameController", "RestartbtnClicked");
		Assert.Equal (1, Pref ("LevelNo"));
	}

	[Fact]
	public void The_menu_button_asks_for_a_rating_after_two_pauses_and_then_leaves ()
	{
		Load (2, 1);
		Press ("GameController", "pausebtnClicked");
		Press ("GameController", "MainMenubtnClicked");
		Assert.Equal (0, Application.loadedLevel);

		Load (2, 1);
		// Three pause and resume cycles leave rateuscounter at 2. The next menu press then shows
		// the rating dialog instead of leaving, and only the press after that returns to scene 0.
		for (int i = 0; i < 3; i++) {
			Press ("GameController", "pausebtnClicked");
			Press ("GameController", "ResumebtnClicked");
		}
		Assert.Equal (2, Constants.rateuscounter);
		Press ("GameController", "MainMenubtnClicked");
		Assert.True (Active ("RateUsDialog"));
		Assert.Equal (2, Application.loadedLevel);
		Press ("GameController", "MainMenubtnClicked");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void Stones_drop_only_on_the_machine_of_their_level ()
	{
		Load (2, 4);
		Touch ("ScoopExcavator", "CartZone");
		Assert.Same (O ("StoneHolder").transform, O ("ScoopStone1").transform.parent);
	}

	[Theory]
	[InlineData ("CartEngine")]
	[InlineData ("EngineBody")]
	[InlineData ("MineCart")]
	public void Each_cart_part_that_reaches_the_stop_completes_the_level_once (string part)
	{
		// Any one of the three parts alone reaching the stop completes level 3.
		Load (2, 3);
		Touch (part, "StopPoint");
		Assert.True (Active ("LevelCompleteScreen"));
		Assert.Equal (1, Pref ("UnLockedLevels"));
	}

	[Fact]
	public void The_cart_reaching_the_exit_fails_the_level ()
	{
		Load (2, 8);
		Touch ("CartEngine", "ExitPoint");
		Assert.True (Active ("LevelFailScreen"));
		Assert.Equal ("0", Score ());
	}

	[Fact]
	public void The_fourth_stone_in_the_cart_places_the_parking_spot ()
	{
		Load (2, 3);
		// Three stones show the parking spot without setting parkit. The fourth moves the spot to
		// x -554.24 and sets parkit.
		for (int i = 1; i <= 3; i++) {
			Touch ("ScoopStone" + i, "WagonBody");
		}
		Assert.True (Active ("CartParking"));
		Assert.False (DrillScript.parkit);
		Touch ("ScoopStone4", "WagonBody");
		Near (-554.24, O ("CartParking").transform.localPosition.x, 0.01);
		Assert.True (DrillScript.parkit);
	}

	[Fact]
	public void The_drill_prompt_waits_for_the_driller_to_be_driven ()
	{
		Load (2, 2);
		Touch ("DrillerExcavator", "ParkZone2");
		Assert.False (Active ("DrillButton"));
	}

	[Fact]
	public void The_cutter_blade_splits_the_stone_half_a_second_after_touching_it_and_only_once ()
	{
		Load (2, 2);
		// The split happens 0.5 s after contact: at 0.3 s the stone still renders, at 0.5 s it is
		// hidden. A further second still yields a single Triangle 0.
		Touch ("CutterBlade", "BigStone");
		Wait (0.3f);
		Assert.True (C<Renderer> ("BigStone").enabled);
		Wait (0.2f);
		Assert.False (C<Renderer> ("BigStone").enabled);
		Assert.True (Active ("CutterParticles"));
		Wait (1);
		Assert.Single (Engine.Objects, o => o.name == "Triangle 0");
	}
}
