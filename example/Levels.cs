// The game's levels and prefabs, built in code as the engine would load its scenes; art is left blank.
using System;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// Chooses the builder for a level index; any index outside 0 to 4 adds nothing and leaves the
	/// scene empty. Engine.Load runs this with loading set, during which Wake does nothing, and
	/// wakes the objects only after it returns, so every field set below after Add is in place
	/// before a script's Awake runs.
	/// </summary>
	public static void Build(int level)
	{
		switch (level)
		{
		case 0: Intro(); break;
		case 1: Menu(); break;
		case 2: Round(); break;
		case 3: HighScores(); break;
		case 4: Options(); break;
		}
	}

	// An object of the level, or of a prefab when its parent is one.
	private static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		// Set after parenting, so x, y and z are offsets from the parent; without a parent they
		// are world coordinates.
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	private static T Add<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	/// <summary>
	/// A GUIText object at the origin holding the given text; Program.Print lists each enabled one
	/// by its object's name.
	/// </summary>
	private static GameObject Text(string name, string text, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = Make(name, parent, 0, 0, 0, tag);
		Add<GUIText>(go).text = text;
		return go;
	}

	/// <summary>
	/// A Renderer is what Camera.Visibility checks against the main camera when it sends
	/// OnBecameVisible and OnBecameInvisible.
	/// </summary>
	private static GameObject Seen(GameObject go)
	{
		Add<Renderer>(go);
		return go;
	}

	/// <summary>
	/// Sets how long one play lasts, 0 meaning without end, but does not start it; callers that
	/// want sound at once call Play on the result.
	/// </summary>
	private static AudioSource Sound(GameObject go, float length)
	{
		AudioSource source = Add<AudioSource>(go);
		source.length = length;
		return source;
	}

	/// <summary>
	/// An emitter plus a renderer; Program.Print skips the object while its emitter's emit is
	/// false.
	/// </summary>
	private static GameObject Particles(GameObject go)
	{
		Add<ParticleEmitter>(go);
		return Seen(go);
	}

	/// <summary>
	/// The box is centred on the object; a trigger box gets OnTriggerEnter and OnTriggerExit
	/// instead of collision messages.
	/// </summary>
	private static Collider Box(GameObject go, float x, float y, float z, bool trigger = false)
	{
		Collider box = Add<Collider>(go);
		box.size = new Vector3(x, y, z);
		box.isTrigger = trigger;
		return box;
	}

	// The camera sits under the rig that CameraShake moves.
	private static GameObject MainCamera(float x, float y, float z, float pitch)
	{
		// The rig, not the camera, is returned, so a caller can put CameraShake on it while x, y,
		// z and pitch stay the camera's own offset and tilt.
		GameObject rig = Make("Camera Rig");
		// The MainCamera tag is how Camera.main finds this camera.
		GameObject camera = Make("Main Camera", rig, x, y, z, "MainCamera");
		camera.transform.localRotation = Quaternion.Euler(pitch, 0, 0);
		Add<Camera>(camera);
		return rig;
	}

	private static void Cursor()
	{
		GameObject cursor = Make("Cursor");
		Add<GUITexture>(cursor);
		Add<MouseCursor>(cursor);
	}

	private static void Intro()
	{
		GameObject controller = Make("LevelController", null, 0, 0, 0, "LevelController");
		Sound(controller, 0);
		Add<LevelController>(controller);
		Add<SetDefaults>(controller);
		Add<Quit>(controller);
		Add<Score>(Text("Score", "0", null, "Score"));
		GameObject intro = Make("Intro");
		// The intro sound is 5 seconds long and starts now; at 0.02 s a frame its AudioSource
		// stops itself after about 250 frames.
		Sound(intro, 5).Play();
		Add<AutoLoadAfterIntro>(intro);
		MainCamera(0, 0, 0, 0);
		// At z 50, straight ahead of the untilted camera at the origin, the logo projects to the
		// screen centre, 512 384 on the 1024 by 768 screen.
		GameObject logo = Seen(Make("Logo", null, 0, 0, 50));
		Animation star = Add<Animation>(logo);
		star.clip = "Star";
		// "Star" counts as playing for its first 3 seconds, which is 150 frames of 0.02 s.
		star.length = 3;
		AnimationIsDone done = Add<AnimationIsDone>(logo);
		done.logo = logo;
		// The explosion is a prefab, so Wake skips it; its position is set on the prefab itself.
		done.explosion = Particles(GameObject.CreatePrefab("Logo Explosion"));
		done.explosion.transform.position = new Vector3(0, 0, 50);
	}

	private static void Menu()
	{
		Cursor();
		Add<SeedRand>(Make("Menu"));
		Add<GuiRatioFixer>(Make("Background"));
		Add<UpdateScreenTitle>(Text("Title", "Main Menu")).titleColor = Color.white;
		Add<NewGameMenuMouse>(Text("New Game", "New Game")).originalColor = Color.white;
		// Each of the two words' behaviours gets the other word's GUIText and both words' original
		// colour, white.
		GameObject high = Text("High", "High"), scores = Text("Scores", "Scores");
		HighMenuMouse highMouse = Add<HighMenuMouse>(high);
		highMouse.scores = scores.GetComponent(typeof(GUIText)) as GUIText;
		highMouse.highOriginalColor = highMouse.scoreOriginalColor = Color.white;
		ScoreMenuMouse scoreMouse = Add<ScoreMenuMouse>(scores);
		scoreMouse.high = high.GetComponent(typeof(GUIText)) as GUIText;
		scoreMouse.highOriginalColor = scoreMouse.scoreOriginalColor = Color.white;
		Add<OptionsMenuMouse>(Text("Options", "Options")).originalColor = Color.white;
		Add<QuitMenuMouse>(Text("Quit", "Quit")).originalColor = Color.white;
		GameObject updates = Make("UpdateController");
		// The update window is a prefab; its OK and Cancel texts are made under it, so they belong
		// to the prefab, and both point back at the UpdateController object.
		GameObject window = GameObject.CreatePrefab("Update Window");
		Add<GUIText>(window).text = "A new version is available. Download it now?";
		Add<okUpdateWindow>(Text("Update OK", "OK", window)).UpdateCont = updates;
		Add<cancelUpdateWindow>(Text("Update Cancel", "Cancel", window)).UpdateCont = updates;
		UpdateController controller = Add<UpdateController>(updates);
		controller.version = 1;
		controller.window = window;
	}

	private static void Round()
	{
		Cursor();
		// The camera sits at -60, 200, -60 under a rig at the origin, tilted 34 degrees about x,
		// and the shake goes on the rig.
		GameObject rig = MainCamera(-60, 200, -60, 34);
		CameraShake shake = Add<CameraShake>(rig);
		// The ground box is centred at y -46 and is 100 high, so its top is at y 4; each vehicle's
		// wheels get it as their level.
		Collider ground = Box(Make("Ground", null, -60, -46, 190, "Level"), 1000, 100, 1000);
		GameObject dial = Make("Combo Dial");
		Add<GUITexture>(dial);
		GameObject holyCrap = Particles(Make("Holy Crap", null, -60, 0, 190));
		((ParticleEmitter)holyCrap.GetComponent(typeof(ParticleEmitter))).emit = false;
		DamageController damage = Add<DamageController>(Make("Combo"));
		damage.comboDial = dial.transform;
		damage.cameras = shake;
		damage.holyCrapParticles = Add<HolyCrapParticles>(holyCrap);
		damage.holyCrapParticles.time = 1;
		Add<GameTime>(Text("Timer", "120"));
		GameObject openFire = GameObject.CreatePrefab("Fire Text");
		Add<GUIText>(openFire).text = "Fire!";
		Add<FireText>(openFire);
		GameObject ready = Text("Ready", "Ready");
		Add<ready>(ready).openFireText = openFire;
		// The intro animations leave both texts at full size.
		ready.transform.localScale = openFire.transform.localScale = new Vector3(30, 30, 30);
		Add<Weather>(Particles(Make("Weather", null, -60, 0, 190)));

		// Only the truck's wreck is given this explosion prefab, through ExplodeHumvee.
		GameObject boxExplosion = Particles(GameObject.CreatePrefab("Truck Explosion"));
		Add<StopParticleEmit>(boxExplosion);
		Add<DestroyIfLowQuality>(boxExplosion);
		GameObject explosion = Particles(GameObject.CreatePrefab("Explosion"));
		Explosion blast = Add<Explosion>(explosion);
		blast.damageController = damage;
		blast.time = 2;
		Add<DestroyIfLowQuality>(explosion);
		GameObject decal = Seen(GameObject.CreatePrefab("Decal"));
		Add<FadeDecal>(decal);
		Add<DestroyDecalifLowQuality>(decal);
		// The rocket prefab has a body and a 2 by 2 by 2 box, so its copies move in Physics.Step
		// and their collision messages reach ProjectileHit.
		GameObject rocket = Seen(GameObject.CreatePrefab("Rocket"));
		rocket.tag = "Rocket";
		Add<Rigidbody>(rocket);
		Box(rocket, 2, 2, 2);
		ProjectileHit projectile = Add<ProjectileHit>(rocket);
		projectile.explosion = explosion;
		projectile.decal = decal;
		// The smoke is a child of the rocket prefab, so it is copied along with every rocket.
		Add<Detach>(Particles(Make("Rocket Smoke", rocket)));

		GameObject turret = Make("Turret", null, 14.76722f, 63.71811f, 8.910931f);
		Sound(turret, 0.5f);
		Add<RotateGuy>(turret);
		FireRayCast fire = Add<FireRayCast>(turret);
		fire.projectile = rocket;
		// Rockets spawn 5 units along the turret's local z.
		fire.rocketSpawn = Make("Rocket Spawn", turret, 0, 0, 5);

		// Each wreck is built first because the live vehicle's EnemyHit keeps it in deadTank and
		// deadTruck.
		GameObject tank = Vehicle("Tank", true, Wreck("Dead Tank", true, boxExplosion), damage, ground);
		GameObject truck = Vehicle("Truck", false, Wreck("Dead Truck", false, boxExplosion), damage, ground);
		EnemyAI ai = Add<EnemyAI>(Make("EnemyAI"));
		ai.tank = tank;
		ai.truck = truck;
		// Both spawn points get both vehicle prefabs, and their tags name them SpawnTop and
		// SpawnBottom.
		foreach (GameObject spot in new[] { Make("SpawnTop", null, -300, 30, 300, "SpawnTop"), Make("SpawnBottom", null, 180, 30, 100, "SpawnBottom") })
		{
			SpawnPoint spawn = Add<SpawnPoint>(spot);
			spawn.tankObject = tank;
			spawn.truckObject = truck;
		}
	}

	// A live tank or truck: its body, the model that sees the camera, and the drive over its wheels.
	private static GameObject Vehicle(string name, bool isTank, GameObject wreck, DamageController damage, Collider ground)
	{
		// The root is tagged by its own name, "Tank" or "Truck".
		GameObject root = GameObject.CreatePrefab(name);
		root.tag = name;
		Add<Rigidbody>(root);
		Box(root, 12, 10, 12);
		EnemyHit hit = Add<EnemyHit>(root);
		hit.isTank = isTank;
		// Both fields hold the one wreck; isTank tells the two vehicles apart.
		hit.deadTank = hit.deadTruck = wreck;
		hit.damageController = damage;
		// The renderer and IsVisible sit on a grandchild, under Model and named like the vehicle,
		// so visibility follows that object's position.
		Add<IsVisible>(Seen(Make(name, Make("Model", root))));
		// The truck's model faces another way, so its drive is turned to match.
		GameObject drive = Make("Drive", root);
		drive.transform.localRotation = Quaternion.Euler(0, isTank ? 0 : 270, 0);
		MoveEnemy move = Add<MoveEnemy>(drive);
		move.isTank = isTank;
		// The wheels' trigger box is 25 high and centred 14 below the drive, so it spans from 26.5
		// to 1.5 under it; because it shares the root's body, it never reports touching the root's
		// own box.
		GameObject wheels = Make("Wheels", drive, 0, -14, 0);
		move.myWheelsTouch = Add<WheelsTouch>(wheels);
		move.myWheelsTouch.theLevel = ground;
		// The front and back rollers are the same trigger box.
		move.myWheelsTouch.frontRoller = move.myWheelsTouch.backRoller = Box(wheels, 10, 25, 10, true);
		return root;
	}

	private static GameObject Wreck(string name, bool isTank, GameObject boxExplosion)
	{
		// Each wreck is a prefab with a body and a sound of length 0 that is played at once and so
		// never stops by itself.
		GameObject wreck = Seen(GameObject.CreatePrefab(name));
		Add<Rigidbody>(wreck);
		Sound(wreck, 0).Play();
		Add<DestroyDeadEnemy>(wreck);
		if (isTank)
		{
			Add<ExplodeTank>(wreck);
		}
		else
		{
			Add<ExplodeHumvee>(wreck).boxExplosion = boxExplosion;
		}
		// The smoke child's StopEmitting is handed the wreck it belongs to.
		Add<StopEmitting>(Particles(Make("Smoke", wreck))).mainDeadEnemy = wreck;
		return wreck;
	}

	private static void HighScores()
	{
		Cursor();
		GameObject controller = Make("HSController");
		// The names and scores tables start empty and are handed to HSController below.
		GameObject names = Text("Names", ""), scores = Text("Scores", "");
		Add<HSOKButton>(Text("OK", "OK", null, "MainOKButton")).HSCont = controller;
		// The name window is a prefab holding the place text, the name box, the editable name and
		// its tagged OK and Cancel texts.
		GameObject window = GameObject.CreatePrefab("Name Window");
		GameObject place = Text("Place", "", window);
		GameObject box = Make("Name Box", window);
		Add<GUITexture>(box);
		GameObject enterName = Text("Name", "", window, "EnterName");
		Add<EditName>(enterName);
		Add<HSEnterNameOK>(Text("Name OK", "OK", window, "OkButton")).HSCont = controller;
		Add<HSEnterNameCancel>(Text("Name Cancel", "Cancel", window, "CancelButton")).HSCont = controller;
		GetPlace getPlace = Add<GetPlace>(place);
		getPlace.enterName = enterName;
		getPlace.nameThingy = box;
		getPlace.HSCont = controller;
		HSController hs = Add<HSController>(controller);
		hs.nameTable = names.GetComponent(typeof(GUIText)) as GUIText;
		hs.scoresTable = scores.GetComponent(typeof(GUIText)) as GUIText;
		hs.window = window;
	}

	private static void Options()
	{
		Cursor();
		GameObject controller = Make("OptionsController");
		OptionsController options = Add<OptionsController>(controller);
		// Both checkbox texts are built enabled and handed to OptionsController.
		options.connectToInternetChecked = Text("Checked", "[x]");
		options.connectToInternetUnchecked = Text("Unchecked", "[ ]");
		Add<autoInternetCheckbox>(Text("Internet", "Connect to the internet")).OptionsCont = controller;
		Add<OKButtonController>(Text("OK", "OK")).OptionsCont = controller;
		Add<cancelButtonController>(Text("Cancel", "Cancel")).OptionsCont = controller;
	}
}
