/*
 * Register gives Engine one builder per scene index, and each builder creates that scene's objects
 * through small helper methods and then assigns the public fields of the game's scripts so they
 * reference one another. Gameplay builds the shared pieces first (sound, level manager, camera,
 * screens and control panels) and then the machines and their work scripts, because later
 * assignments read fields set earlier, such as scoopWork's camera points and complete. Find lets
 * the console commands reach any built object by name or path.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of loading a scene: builds in code the objects that the game's scripts look up
/// or are handed, with the components and field wiring that the Unity scenes hold.
/// Scene 0 is the menu, 1 the vehicle selection and 2 the gameplay.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		// These indices are the ones Engine.LoadScene and Application.LoadLevel take;
		// MainMenuScript's LevelClicked loads 1, so the menu leads to vehicle selection.
		Engine.RegisterScene (0, Menu);
		Engine.RegisterScene (1, VehicleSelection);
		Engine.RegisterScene (2, Gameplay);
	}

	/// <summary>
	/// The first object of that name, active or not; "A/B" is the child B of A.
	/// </summary>
	public static GameObject Find (string path)
	{
		string[] names = path.Split ('/');
		// Only the first segment is searched across all objects, in Engine.Objects order, so with
		// a duplicate name the earlier object wins; RearCamera exists under each of the four
		// machines, and DrillerExcavator/RearCamera picks a single one.
		GameObject found = Engine.Objects.FirstOrDefault (o => o.name == names [0]);
		// Each later segment goes one child deeper; when a step is missing, found becomes null and
		// the loop stops, so GearControl/GearUp reaches the button and GearControl/Nope returns
		// null.
		for (int i = 1; found && i < names.Length; i++) {
			Transform child = found.transform.FindChild (names [i]);
			found = child ? child.gameObject : null;
		}
		return found;
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject o = new GameObject (name);
		o.tag = tag;
		if (parent) {
			o.transform.parent = parent.transform;
		}
		// Activation is set last, after parenting; an active child under an inactive parent, like
		// NextButton under LevelCompleteScreen, stays inactive in the hierarchy until the parent
		// is shown.
		o.SetActive (active);
		return o;
	}

	static T Add<T> (string name, GameObject parent = null, bool active = true) where T : Component
	{
		// Returns the component, not the object; callers take .gameObject when they need the
		// object.
		return Make (name, parent, active).AddComponent<T> ();
	}

	static GameObject Zone (string name, string tag, GameObject parent = null, bool trigger = true)
	{
		GameObject o = Make (name, parent, true, tag);
		// Trigger is the default; Water, StopPoint and ExitPoint pass false and get a solid
		// collider.
		o.AddComponent<Collider> ().isTrigger = trigger;
		return o;
	}

	static GameObject Dialog (string name)
	{
		// Dialogs start active, with an Animation whose playing field records the last clip asked
		// for.
		return Add<Animation> (name).gameObject;
	}

	static Slider MakeSlider (string name, GameObject panel)
	{
		Slider s = Add<Slider> (name, panel);
		// Every slider starts at 0.5, before any listener is attached.
		s.value = 0.5f;
		return s;
	}

	static SoundManager Sound ()
	{
		// Vehicle selection and gameplay each build their own "Game play Sound", with five sources
		// on one object; the four clips carry only names, and SoundManager.Start plays the music
		// source.
		SoundManager sound = Add<SoundManager> ("Game play Sound");
		GameObject o = sound.gameObject;
		sound.music = o.AddComponent<AudioSource> ();
		sound.effects = o.AddComponent<AudioSource> ();
		sound.machine = o.AddComponent<AudioSource> ();
		sound.drill = o.AddComponent<AudioSource> ();
		sound.cutter = o.AddComponent<AudioSource> ();
		sound.click = new AudioClip { name = "click" };
		sound.horn = new AudioClip { name = "horn" };
		sound.gameComp = new AudioClip { name = "game complete" };
		sound.gameOver = new AudioClip { name = "game over" };
		return sound;
	}

	// A machine with camera point (child 0), rear camera, side view, driver seat and front lights.
	static GameObject Vehicle (string name, string tag = "Untagged")
	{
		// Machines start inactive and kinematic; CarMain returns early while the Rigidbody is
		// kinematic, so the dumper does not move until that flag is cleared.
		GameObject v = Make (name, null, false, tag);
		v.AddComponent<Rigidbody> ().isKinematic = true;
		v.AddComponent<Collider> ();
		// Made first so it becomes child 0; the GetChild(0) lookups in Gameplay rely on this
		// order, and a child added before it would shift the index.
		Make (name + "CameraPoint", v).transform.localPosition = new Vector3 (0, 2, 0);
		Add<Camera> ("RearCamera", v).enabled = false;
		Make ("SideView", v).transform.localPosition = new Vector3 (3, 1, 0);
		Make ("DriverPosition", v).transform.localPosition = new Vector3 (0, 2, 1);
		Make ("FrontLights", v, false);
		return v;
	}

	static GameObject Excavator (string name)
	{
		GameObject v = Vehicle (name);
		// Both start disabled, so an excavator neither drives nor steers until they are enabled.
		v.AddComponent<CarMoving> ().enabled = false;
		v.AddComponent<ExcavatorRotation> ().enabled = false;
		return v;
	}

	static void Menu ()
	{
		// With empty PlayerPrefs UnLockedLevels reads 0, so LevelClicked accepts level 1 alone.
		Add<MainMenuScript> ("Menu");
	}

	static void VehicleSelection ()
	{
		Sound ();
		TruckSelection selection = Add<TruckSelection> ("TruckSelection");
		selection.stage = Dialog ("Stage");
		TruckSelectionFreeRotation stand = Add<TruckSelectionFreeRotation> ("Stand");
		stand.gameObject.AddComponent<Collider> ();
		GameObject[] trucks = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Only Truck1 starts active (i == 0); all four carry the Trucks tag and a
			// Truckrotation.
			trucks [i] = Make ("Truck" + (i + 1), null, i == 0, "Trucks");
			trucks [i].AddComponent<Truckrotation> ();
		}
		// The stand and the vehicle manager hold references to the same four objects.
		stand.truck1 = trucks [0];
		stand.truck2 = trucks [1];
		stand.truck3 = trucks [2];
		stand.truck4 = trucks [3];
		vehicleManager manager = Add<vehicleManager> ("VehicleManager");
		manager.truck1 = trucks [0];
		manager.truck2 = trucks [1];
		manager.truck3 = trucks [2];
		manager.truck4 = trucks [3];
		// This SmoothFollow has no target, so its LateUpdate returns at once until a target is
		// set.
		manager.Target = Add<SmoothFollow> ("MainCamera");
	}

	static void Gameplay ()
	{
		SoundManager sound = Sound ();
		LevelManager levels = Add<LevelManager> ("LevelManager");
		// Eleven slots so that park[n] is level n's zone, and park[0] stays null. Each zone sits
		// under an inactive LevelN child of LevelManager, so it is inactive in the hierarchy until
		// that level object is activated.
		GameObject[] park = new GameObject[11];
		for (int n = 1; n <= 10; n++) {
			park [n] = Zone ("ParkZone" + n, "park", Make ("Level" + n, levels.gameObject, false));
		}

		// The main camera with both follow modes; SmoothFollowOld is on at the start.
		GameObject cam = Make ("MainCamera");
		SmoothFollow follow = cam.AddComponent<SmoothFollow> ();
		// SmoothFollow is disabled and SmoothFollowOld left enabled on the same camera;
		// InternalCamScript receives the disabled one.
		follow.enabled = false;
		SmoothFollowOld followOld = cam.AddComponent<SmoothFollowOld> ();
		cam.AddComponent<InternalCamScript> ().smoothFollowScript = follow;

		// Screens, dialogs and panels.
		GameCompleteScript complete = Add<GameCompleteScript> ("GameComplete");
		complete.levelcomp = Make ("LevelCompleteScreen", null, false);
		complete.NextBtn = Make ("NextButton", complete.levelcomp);
		complete.levelfail = Make ("LevelFailScreen", null, false);
		complete.timeup = Make ("TimeUpScreen", null, false);
		complete.warning = Make ("WarningDialog");
		// Built directly rather than with Make, with a RectTransform and a Text, active and
		// untagged.
		complete.timer = new GameObject ("TimerText", typeof(RectTransform), typeof(Text));
		complete.score = Add<Text> ("ScoreText", null, false).gameObject;
		complete.sound1 = sound;
		Timer timer = Add<Timer> ("TimerEmptyObject");
		// Timer writes timertext.text on every frame until time runs out, so both fields must be
		// set before the first frame; at 0:00 it calls complete.TimeUp once.
		timer.timertext = complete.timer.GetComponent<Text> ();
		timer.gamecond = complete;

		GameController game = Add<GameController> ("GameController");
		game.sound1 = sound;
		// Only ObjectiveDialog and the horn button start active; the pause, rate-us, stop and lift
		// dialogs begin hidden.
		game.pausedialog = Make ("PauseDialog", null, false);
		game.rateusdialoge = Make ("RateUsDialog", null, false);
		game.ObjectiveDialoge = Make ("ObjectiveDialog");
		game.stopdialoge = Make ("StopDialog", null, false);
		game.liftFromtrain = Make ("LiftFromTrainDialog", null, false);
		game.liftFromStation = Make ("LiftFromStationDialog", null, false);
		game.horn = Make ("HornButton");
		Add<RateUsScript> ("RateUs").rateusdialoge = game.rateusdialoge;
		Add<TimeScaleReset> ("TimeScaleReset");

		// The whole gear panel starts hidden; within it GearDown and the forward icon are active,
		// in line with CarMoving's Gearvalue starting at 4, forward.
		GameObject gearControl = Make ("GearControl", null, false);
		game.geardown = Make ("GearDown", gearControl);
		game.gearup = Make ("GearUp", gearControl, false);
		game.gearNeutral = Make ("GearNeutral", gearControl, false);
		GearChange gears = Add<GearChange> ("GearChanger", gearControl);
		gears.geardown = Make ("GearIconDown", gearControl, false);
		gears.gearneutral = Make ("GearIconNeutral", gearControl, false);
		gears.gearforward = Make ("GearIconForward", gearControl);

		// Each machine's control panel starts hidden, and the drill and cutter buttons are hidden
		// again inside theirs.
		GameObject scoopControls = Make ("ScoopControls", null, false);
		GameObject drillerControls = Make ("DrillerControls", null, false);
		GameObject cutterControls = Make ("CutterControls", null, false);
		GameObject dumperControls = Make ("DumperControls", null, false);
		GameObject cartControls = Make ("CartControls", null, false);
		GameObject drillBtn = Make ("DrillButton", drillerControls, false);
		GameObject cutterBtn = Make ("CutterButton", cutterControls, false);
		GameObject race = Make ("RaceButton"), reverse = Make ("ReverseButton"), brake = Make ("BrakeButton");
		GameObject camButton = Make ("CameraButton"), headlight = Make ("HeadlightButton");
		GameObject driveDriller = Dialog ("DriveDrillerDialog"), driveCutter = Dialog ("DriveCutterDialog");
		GameObject driveScoop = Dialog ("DriveExcavatorDialog"), driveDumper = Dialog ("DriveDumperDialog");
		GameObject drillDialog = Dialog ("DrillDialog"), scoopToDumper = Dialog ("ScoopToDumperDialog");
		GameObject driveCart = Dialog ("DriveCartDialog");

		// The zones and stones that the levels' handovers touch.
		Zone ("Water", "water", null, false);
		Zone ("TunnelBefore", "beforeenter");
		Zone ("TunnelEnter", "enter");
		Zone ("TunnelAfter", "afterenter");
		GameObject bigStone = Zone ("BigStone", "stone");
		bigStone.AddComponent<Animation> ();
		bigStone.AddComponent<MeshRenderer> ();
		// Four vertices and twelve indices make four triangles, so SplitMesh creates four pieces,
		// Triangle 0 to Triangle 3, one per frame, each removed after lifeTime (3 s). The
		// MeshRenderer is needed because SplitMesh disables GetComponent<Renderer>(), which a
		// MeshRenderer answers.
		bigStone.AddComponent<MeshFilter> ().mesh = new Mesh {
			vertices = new[] { new Vector3 (0, 0, 0), new Vector3 (1, 0, 0), new Vector3 (0, 1, 0), new Vector3 (0, 0, 1) },
			triangles = new[] { 0, 2, 1, 0, 1, 3, 0, 3, 2, 1, 2, 3 }
		};
		// One stoneDestructor serves DrillScript, cutterWorking and StoneDestroy; the first run of
		// SplitMesh splits the stone, and later runs do nothing.
		stoneDestructor destruct = bigStone.AddComponent<stoneDestructor> ();
		GameObject smallStone = Zone ("SmallStone", "stone");
		GameObject fallingStones = Make ("FallingStones");
		for (int i = 1; i <= 4; i++) {
			// The four falling stones are kinematic and tagged smallStone, like the ScoopStones in
			// the bucket.
			Make ("FallingStone" + i, fallingStones, true, "smallStone").AddComponent<Rigidbody> ().isKinematic = true;
		}
		GameObject stonePointer = Make ("StonePointer"), excavatePointer = Make ("ExcavatePointer");
		GameObject drillParticles = Make ("DrillParticles", null, false), cutterParticles = Make ("CutterParticles", null, false);

		// The four machines.
		GameObject scoop = Excavator ("ScoopExcavator");
		GameObject driller = Excavator ("DrillerExcavator");
		GameObject cutter = Excavator ("CutterExcavator");
		GameObject dumper = Vehicle ("DumperTruck", "Trucks");
		dumper.AddComponent<CarMain> ();
		dumper.AddComponent<Rotation> ();
		// Rotation steers only while its static stopsteer is true, and that flag starts false;
		// ExcavatorRotation keeps a separate flag, so setting one leaves the other unchanged.
		dumper.AddComponent<TruckInput> ();
		dumper.AddComponent<boxDropOnDumper> ().gamecond = complete;
		// A trigger child tagged dumper, made after Vehicle's children so the camera point stays
		// child 0.
		Zone ("DumperBed", "dumper", dumper);
		// The arm is a chain in which each object is the child of the one before: upper part, bar,
		// extended bar, bucket, scoop, stone holder; craneworking gets the first four.
		GameObject upperPart = Make ("CraneUperPart", scoop);
		GameObject upperBar = Make ("CraneUperBar", upperPart);
		GameObject extendedBar = Make ("CraneExtendedBar", upperBar);
		GameObject bucket = Make ("Bucket", extendedBar);
		GameObject scoopPart = Make ("Scoop", bucket);
		GameObject holder = Make ("StoneHolder", scoopPart);
		for (int i = 1; i <= 4; i++) {
			Make ("ScoopStone" + i, holder, true, "smallStone");
		}
		GameObject drill = Add<Animator> ("Drill", driller).gameObject;
		// The drill's Animator starts disabled; the cutter blade's stays enabled.
		drill.GetComponent<Animator> ().enabled = false;
		GameObject blade = Add<Animator> ("CutterBlade", cutter).gameObject;

		// The crane work panel starts hidden, with craneworking and four sliders at 0.5.
		GameObject excavatorWork = Make ("ExcavatorWorkControls", null, false);
		craneworking crane = excavatorWork.AddComponent<craneworking> ();
		crane.CraneUperPart = upperPart;
		crane.CraneUperBar = upperBar;
		crane.craneextendedbaar = extendedBar;
		crane.craneTool = bucket;
		foreach (string slider in new[] { "RotateCrane", "LiftUpCrane", "ExtendCraneBaar", "CraneTool" }) {
			MakeSlider (slider, excavatorWork);
		}
		GameObject dumperWork = Make ("DumperWorkControls", null, false);
		DumperTruckWorking body = dumperWork.AddComponent<DumperTruckWorking> ();
		// The back body and bar are children of the dumper, not of the panel that holds their
		// script.
		body.DumperBackBody = Make ("DumperBackBody", dumper);
		body.DumperBackBar = Make ("DumperBackBar", dumper);
		MakeSlider ("LiftBackBody", dumperWork);
		MakeSlider ("LiftBackBar", dumperWork);

		SccopExWorking scoopWork = scoop.AddComponent<SccopExWorking> ();
		scoopWork.smooth = follow;
		scoopWork.smooth1 = followOld;
		scoopWork.CutterExcavate = cutter;
		scoopWork.DrillerExcavate = driller;
		scoopWork.ScoopExcavate = scoop;
		scoopWork.CutterExcavateCameraPos = cutter.transform.GetChild (0).gameObject;
		scoopWork.DrillerExcavateCameraPos = driller.transform.GetChild (0).gameObject;
		scoopWork.ScoopExcavateCameraPos = scoop.transform.GetChild (0).gameObject;
		scoopWork.DrillerControllers = drillerControls;
		scoopWork.CutterControllers = cutterControls;
		scoopWork.ScoopControllers = scoopControls;
		scoopWork.scoop = scoopPart;
		scoopWork.cartController = cartControls;
		scoopWork.race = race;
		scoopWork.reverse = reverse;
		scoopWork.breakapply = brake;
		scoopWork.gamecond = complete;
		scoopWork.drillerdrive = driveDriller;
		scoopWork.drivecart = driveCart;
		scoopWork.gearcontrol = gearControl;
		changeCameraPosition tunnel = scoop.AddComponent<changeCameraPosition> ();
		tunnel.smoothFollowScript = follow;
		tunnel.smoothFollowOldScript1 = followOld;
		tunnel.MainCam = cam;

		excavatorWorking drillerWork = driller.AddComponent<excavatorWorking> ();
		drillerWork.smooth = follow;
		drillerWork.smooth1 = followOld;
		drillerWork.CutterExcavate = cutter;
		drillerWork.DrillerExcavate = driller;
		drillerWork.ScoopExcavate = scoop;
		// Copied from scoopWork, so these lines must run after its camera points are set; each is
		// the machine's child 0.
		drillerWork.CutterExcavateCameraPos = scoopWork.CutterExcavateCameraPos;
		drillerWork.DrillerExcavateCameraPos = scoopWork.DrillerExcavateCameraPos;
		drillerWork.ScoopExcavateCameraPos = scoopWork.ScoopExcavateCameraPos;
		drillerWork.ScoopControllers = scoopControls;
		drillerWork.DrillerControllers = drillerControls;
		drillerWork.CutterControllers = cutterControls;
		drillerWork.drillBtn = drillBtn;
		drillerWork.driller = drill;
		drillerWork.gamecond = complete;
		drillerWork.drilldialog = drillDialog;
		drillerWork.drivecutterdialog = driveCutter;
		DrillScript drilling = driller.AddComponent<DrillScript> ();
		drilling.particles = drillParticles;
		drilling.destruct = destruct;
		drilling.driller = drill;
		// park[2] and park[7] are the zones under Level2 and Level7.
		drilling.parkingpoint = park [2];
		drilling.parkingpoint7 = park [7];
		drilling.drillBtn = drillBtn;
		drilling.sound = sound;

		cutterWorking cutting = cutter.AddComponent<cutterWorking> ();
		cutting.gameend = complete;
		cutting.particles = cutterParticles;
		cutting.destruct = destruct;
		cutting.cutter = blade;
		cutting.cutterBtn = cutterBtn;
		// The cutter gets the same two parking zones and the same stoneDestructor as the drill.
		cutting.parkingpoint = park [2];
		cutting.parkingpoint7 = park [7];
		cutting.stones = fallingStones;
		cutting.cutstone = bigStone;
		cutting.sound = sound;
		StoneDestroy split = blade.AddComponent<StoneDestroy> ();
		split.particles = cutterParticles;
		split.destruct = destruct;
		split.driller = blade;

		DumperTruckWork dumperWorkScript = dumper.AddComponent<DumperTruckWork> ();
		dumperWorkScript.smooth = follow;
		dumperWorkScript.smooth1 = followOld;
		dumperWorkScript.ScoopExcavate = scoop;
		dumperWorkScript.ScoopExcavateCameraPos = scoopWork.ScoopExcavateCameraPos;
		dumperWorkScript.ScoopControllers = scoopControls;
		// The dumper script receives the scoop's drive and crane work panels as well as both of
		// its own.
		dumperWorkScript.ScoopControllerswork = excavatorWork;
		dumperWorkScript.DumperTruckController = dumperControls;
		dumperWorkScript.DumperTruckControllerwork = dumperWork;
		dumperWorkScript.gamecond = complete;
		dumperWorkScript.scooptodumperdialog = scoopToDumper;
		dumperWorkScript.excavtepointer = excavatePointer;
		dumperWorkScript.stonepointer = stonePointer;
		dumperWorkScript.gearcontrol = gearControl;

		// The mine cart of levels 3 and 8: each car has its wheels as child 1.
		GameObject cart = Make ("MineCart");
		cart.AddComponent<hoMove> ();
		TrainSpeedController speed = cart.AddComponent<TrainSpeedController> ();
		GameObject engine = Make ("CartEngine", cart);
		engine.AddComponent<CartStop> ().gamecond = complete;
		// EngineBody is made first so that EngineWheels becomes the engine's child 1; WagonBody
		// and WagonWheels follow the same order under the wagon, and a child inserted earlier
		// would shift the wheels.
		Add<ControlCart> ("EngineBody", engine).gamecond = complete;
		Add<wheelRotation> ("EngineWheels", engine).enabled = false;
		GameObject cartCam = Make ("CartCameraPoint", engine);
		GameObject wagon = Make ("CartWagon", cart);
		// One hidden CartParking object is shared by checkStones, MineCartDetectStone and
		// StoneFallGameOver.
		GameObject parking = Make ("CartParking", null, false);
		Add<checkStones> ("WagonBody", wagon).parking = parking;
		Add<wheelRotation> ("WagonWheels", wagon).enabled = false;
		Zone ("CartZone", "cart", wagon);
		Zone ("StopPoint", "stop", null, false);
		Zone ("ExitPoint", "exit", null, false);
		speed.slider = MakeSlider ("CartSpeed", cartControls);
		// The lambda ignores the new value v and calls MineCartStart; it is added after MakeSlider
		// set 0.5, so that initial value never reaches it.
		speed.slider.onValueChanged.AddListener (v => speed.MineCartStart ());
		// Set here rather than with the rest of scoopWork because the cart engine does not exist
		// before this point.
		scoopWork.cartengine = engine;

		MineCartDetectStone detect = cart.AddComponent<MineCartDetectStone> ();
		StoneFallGameOver landing = wagon.AddComponent<StoneFallGameOver> ();
		// Chained assignments give detect and landing the same objects; only landing receives the
		// cart camera, camera button, drive dialog, front cart and gear control.
		detect.gamecond = landing.gamecond = complete;
		detect.parking = landing.parking = parking;
		detect.smooth = landing.smooth = follow;
		detect.mainCart = landing.mainCart = cart;
		detect.cartcontroller = landing.cartcontroller = cartControls;
		detect.scoopexcavator = landing.scoopexcavator = scoop;
		detect.scoopcontroller = landing.scoopcontroller = scoopControls;
		detect.scoopworkingcontroll = landing.scoopworkingcontroll = excavatorWork;
		detect.headlight = landing.headlight = headlight;
		landing.cartcampos = cartCam;
		landing.cambtn = camButton;
		landing.cartDrivedialog = driveCart;
		landing.frontcart = engine;
		landing.gearcontrol = gearControl;

		// The level's set-up, and the effects.
		levels.ScoopExacavtor = scoop;
		levels.DrillerExcavator = driller;
		levels.CutterExcavator = cutter;
		levels.DumperTruck = dumper;
		levels.ScoopControllers = scoopControls;
		levels.DrillerControllers = drillerControls;
		levels.CutterControllers = cutterControls;
		levels.DumperControllers = dumperControls;
		levels.bigstone = bigStone;
		levels.smallstone = smallStone;
		levels.smoothFollowScript = follow;
		levels.smoothFollowOldScript1 = followOld;
		levels.ObjectiveDialoge = game.ObjectiveDialoge;
		levels.names = Add<Image> ("Names").gameObject;
		levels.plan = Make ("Plan");
		levels.excavatorWorkControllers = excavatorWork;
		levels.DumperWorkControllers = dumperWork;
		levels.driveDrillerDialog = driveDriller;
		levels.driveCutterdialog = driveCutter;
		levels.driveExacavtordialog = driveScoop;
		levels.drivedumperDialog = driveDumper;
		levels.gearControl = gearControl;
		ArrowScript arrow = Add<ArrowScript> ("ExcavatorArrow");
		// The arrow aims at the big stone; its object is handed to LevelManager below.
		arrow.target = bigStone;
		levels.excavtorarrow = arrow.gameObject;

		AddBonusScore bonus = Add<AddBonusScore> ("BonusBadges");
		// Six badge images, a plus and a minus each for 10, 20 and 30, all active under
		// BonusBadges.
		bonus.plus10 = Add<Image> ("Plus10", bonus.gameObject);
		bonus.neg10 = Add<Image> ("Neg10", bonus.gameObject);
		bonus.plus20 = Add<Image> ("Plus20", bonus.gameObject);
		bonus.neg20 = Add<Image> ("Neg20", bonus.gameObject);
		bonus.plus30 = Add<Image> ("Plus30", bonus.gameObject);
		bonus.neg30 = Add<Image> ("Neg30", bonus.gameObject);
		ImageFadeInOut tap = Add<ImageFadeInOut> ("TapHere");
		tap.taphere = tap.gameObject.AddComponent<Image> ();
		Add<RotationHelper> ("Helper");
	}
}
