// The start's scene builders: every object, name, tag, field and prefab that the scripts look up.
using System;
using UnityEngine;

/// <summary>
/// Builds the objects of a scene from its index: Build picks a builder, and the helpers below make
/// each object with its components and set the fields that the scripts read.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Indexes 0, 8 and 9 have their own builders. Every other index goes to BuildLevel, including
	/// ones above 9 or below 0, so such an index still gets a full level.
	/// </summary>
	public static void Build (int level)
	{
		Console.WriteLine ("scene " + level);
		if (level == 0)
			Make ("Welcome").AddComponent<Welcome> ();
		else if (level == 8)
			BuildMenu ();
		else if (level == 9)
			Make ("Settings").AddComponent<Settings> ();
		else
			BuildLevel (level);
	}

	/// <summary>
	/// The parent is set before the position, so x, y and z become offsets from the parent. For
	/// example, the laser gun, made at x -2.5 under a ship at the origin, sits at x -2.5 in the
	/// world. The bool test skips a parent that is null or destroyed, which leaves the point in
	/// world space.
	/// </summary>
	static GameObject Make (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		var made = new GameObject (name);
		if (parent)
			made.transform.parent = parent.transform;
		made.transform.localPosition = new Vector3 (x, y, z);
		return made;
	}

	static void BuildMenu ()
	{
		Make ("Level").AddComponent<Level> ();
		GameObject planet = Make ("Menu");
		planet.AddComponent<Menu> ();
		planet.AddComponent<Renderer> ();
		Make ("Atmosphere", 0, 0, 0, planet).AddComponent<Atmosphere> ();
		// The camera starts 70 units behind the planet on z.
		GameObject camera = Make ("Camera", 0, 0, -70);
		camera.AddComponent<Camera> ();
		camera.AddComponent<CameraOrbit> ().target = planet.transform;
	}

	/// Scenes 1 to 7: the ship at the origin facing +z, the enemies in a column straight ahead.
	static void BuildLevel (int n)
	{
		// There are two explosion prefabs. The ship's blast has radius 1, damage 1000 and power 1.
		// The turrets' blast has radius 2, damage 0.25 and power 0. The player's laser and rocket
		// share the first, and turret shots use the second.
		GameObject shipBlast = Blast ("blast", 1, 1000, 1);
		GameObject turretBlast = Blast ("turret blast", 2, 0.25f, 0);
		GameObject laserShot = Shot ("laser shot");
		// explosion points at the prefab itself, which lies outside the shot's hierarchy, so
		// Instantiate leaves the field pointing at the prefab rather than at a copy.
		laserShot.AddComponent<LaserPlayer> ().explosion = shipBlast;
		GameObject rocket = Shot ("rocket");
		rocket.AddComponent<RocketPlayer> ().explosion = shipBlast;
		GameObject turretShot = Shot ("turret shot");
		turretShot.AddComponent<LaserPlayer> ().explosion = turretBlast;
		turretShot.AddComponent<DestroyOffscreen> ();

		// SaveLevel gets the scene index n. Six objects are made through Enemy below: three
		// drones, then Drone, Chaser and Cruiser.
		var save = Make ("SaveAndLoad").AddComponent<SaveAndLoad> ();
		save.SaveLevel = n;
		save.Enemy = 6;
		GameObject completed = Make ("Completed", 0, 10, 40);
		completed.AddComponent<Completed> ().Enemy = 4;
		completed.AddComponent<Renderer> ();

		GameObject human = Make ("Human");
		// No other object built here gets the Player tag, so lookups by that tag reach the ship.
		human.tag = "Player";
		var player = human.AddComponent<Fpsplayer> ();
		// Row 0 puts the ship's bar at y 10. The six enemy bars take rows 1 to 6, at y 25 to 100.
		player.healthGUI = Bar (human, 0);
		player.explosion = turretBlast.transform;
		human.AddComponent<Rigidbody> ();
		// With a radius-1 collider and a rigidbody, the ship is a body that the physics step moves
		// and tests for collisions.
		human.AddComponent<Collider> ().radius = 1;
		// The guns stand apart, so that their shots never meet.
		GameObject laserGun = Make ("laser gun", -2.5f, 0, 0, human);
		// projectile holds the prefab's Rigidbody. Instantiating a component returns the matching
		// component of the copy.
		laserGun.AddComponent<WeaponsLaser> ().projectile = laserShot.GetComponent<Rigidbody> ();
		laserGun.AddComponent<AudioSource> ();
		GameObject rocketGun = Make ("rocket gun", 2.5f, 0, 0, human);
		rocketGun.AddComponent<WeaponsRocket> ().projectile = rocket.GetComponent<Rigidbody> ();
		rocketGun.AddComponent<AudioSource> ();
		GameObject machineGun = Make ("machine gun", 0, 0, 0, human);
		machineGun.AddComponent<WeaponsFire> ();
		machineGun.AddComponent<ParticleEmitter> ();
		var crosshair = Make ("Crosshair", 0, 0, 0, human).AddComponent<Crosshair> ();
		// normal and cursor share one texture object, and cursorRed is a second one. A label drawn
		// with one of them shows its name as text.
		crosshair.normal = crosshair.cursor = new Texture2D (20, 20) { name = "crosshair" };
		crosshair.cursorRed = new Texture2D (20, 20) { name = "crosshair red" };

		// The camera stands 2 units behind the ship on z and follows it through PlayerCamera's
		// target.
		GameObject camera = Make ("Camera", 0, 0, -2);
		camera.AddComponent<Camera> ();
		camera.AddComponent<PlayerCamera> ().target = human.transform;
		Make ("Radiation").tag = "Radiation";
		// Target stands 50 up and 150 ahead. The drones, Drone and Chaser get its transform as
		// target2; the Cruiser does not.
		GameObject target = Make ("Target", 0, 50, 150);
		target.AddComponent<Target> ().target = human.transform;

		// Nearest first; the drones lead, since the third kill brings all three back.
		for (int i = 0; i < 3; i++) {
			// Place i puts drone i at z 70 + 10 * i, so at 70, 80 and 90. Drone, Chaser and
			// Cruiser follow at 100, 110 and 120. Neighbours are 10 apart, and the largest pair of
			// radii, 2.5 + 4 = 6.5, is less than that, so no two enemies start overlapping.
			GameObject drone = Enemy ("drone" + (i + 1), i, 2.5f);
			var damage = drone.AddComponent<DamageDrone> ();
			damage.healthGUI = drone.GetComponent<GUITexture> ();
			damage.explosion = turretBlast.transform;
			damage.target2 = target.transform;
			// Each drone turret gets the turret-shot prefab and speed 20 but no target here; only
			// the Cruiser's battle turret is given the ship.
			var turret = Make ("SentryGunDrone", 0, 4, 0, drone).AddComponent<SentryGunDrone> ();
			turret.projectile = turretShot.GetComponent<Rigidbody> ();
			turret.initialSpeed = 20;
		}
		GameObject drone2 = Enemy ("Drone", 3, 2.5f);
		var damage2 = drone2.AddComponent<Damage2Drone> ();
		damage2.healthGUI = drone2.GetComponent<GUITexture> ();
		damage2.explosion = turretBlast.transform;
		damage2.target2 = target.transform;
		GameObject chaser = Enemy ("Chaser", 4, 2.5f);
		var chase = chaser.AddComponent<DamageChaser> ();
		chase.healthGUI = chaser.GetComponent<GUITexture> ();
		chase.explosion = turretBlast.transform;
		chase.target2 = target.transform;
		// The CruiserBattle tag replaces the Enemy tag that Enemy set, so lookups by the Enemy tag
		// do not find the Cruiser.
		GameObject cruiser = Enemy ("Cruiser", 5, 4);
		cruiser.tag = "CruiserBattle";
		var hull = cruiser.AddComponent<DamageCruiser> ();
		hull.healthGUI = cruiser.GetComponent<GUITexture> ();
		hull.explosion = turretBlast.transform;
		cruiser.AddComponent<Renderer> ();
		cruiser.AddComponent<ShieldCruiser> ();
		var battle = Make ("SentryGunBattle", 0, 6, 0, cruiser).AddComponent<SentryGunBattle> ();
		// battle is the one turret handed the ship's transform.
		battle.target = human.transform;
		battle.projectile = turretShot.GetComponent<Rigidbody> ();
		battle.initialSpeed = 20;

		// Base stands 60 up and 60 ahead. Its laser hangs 5 below it, at world y 55, and its
		// sentry sits at its centre.
		GameObject station = Make ("Base", 0, 60, 60);
		station.AddComponent<Base> ();
		station.AddComponent<Renderer> ();
		Make ("BaseLaser", 0, -5, 0, station).AddComponent<BaseLaser> ();
		var sentry = Make ("SentryGun", 0, 0, 0, station).AddComponent<SentryGun> ();
		sentry.projectile = turretShot.GetComponent<Rigidbody> ();
		sentry.initialSpeed = 20;
		// The four relocators sit 100 to either side on x and behind the ship on z, at -60 or
		// -100.
		Make ("UpperLeftRelocator", -100, 7, -60).AddComponent<UpperLeftRelocator> ();
		Make ("UpperRightRelocator", 100, 4, -100).AddComponent<UpperRightRelocator> ();
		Make ("LowerLeftRelocator", -100, -3, -100).AddComponent<LowerLeftRelocator> ();
		Make ("LowerRightRelocator", 100, -3, -100).AddComponent<LowerRightRelocator> ();

		GameObject cosmos = Make ("Cosmos");
		cosmos.AddComponent<ParticleEmitter> ();
		cosmos.AddComponent<Cosmos> ();
		GameObject light = Make ("Light", 0, 100, 0);
		light.AddComponent<Light> ();
		light.AddComponent<StarLightToggle> ();
		Make ("Lightning").AddComponent<StarLightningToggle> ();
		Make ("Cosmos1").AddComponent<CosmosDestroy1> ();
		Make ("Cosmos2").AddComponent<CosmosDestroy2> ();
		Make ("Cosmos3").AddComponent<CosmosDestroy3> ();
		Make ("Cosmos4").AddComponent<CosmosDestroy4> ();
		Make ("Cosmos5").AddComponent<CosmosDestroy5> ();
		Make ("Cosmos6").AddComponent<CosmosDestroy6> ();
		Make ("Cosmos7").AddComponent<CosmosDestroy7> ();
		GameObject pause = Make ("Pause");
		pause.AddComponent<Renderer> ();
		pause.AddComponent<Pause> ();
		GameObject playerAbsent = Make ("PlayerAbsentRenderer");
		playerAbsent.AddComponent<Renderer> ();
		playerAbsent.AddComponent<PlayerAbsentRenderer> ();
		GameObject joystick = Make ("JoystickOFF");
		// The joystick image covers 100 by 100 pixels from (20, 480), reaching y 580 on the
		// 600-pixel-high screen.
		joystick.AddComponent<GUITexture> ().pixelInset = new Rect (20, 480, 100, 100);
		joystick.AddComponent<JoystickOFF> ();
		GameObject fps = Make ("FPS");
		fps.AddComponent<GUIText> ();
		fps.AddComponent<FPS> ();
		// The meteor and its glow share x -150 and z 200, with the glow 20 higher.
		Make ("Meteor", -150, 0, 200).tag = "Meteor";
		GameObject glow = Make ("MeteorGlow", -150, 20, 200);
		glow.AddComponent<Renderer> ();
		glow.AddComponent<MeteorProximityVisibility> ();
		// The planet's centre is 500 units from the ship (300 across and 400 ahead). Its radius of
		// 100 leaves the ship's collider well clear of it at the start.
		GameObject planet = Make ("Planet", 300, 0, 400);
		planet.tag = "Planet";
		planet.AddComponent<Collider> ().radius = 100;
		planet.AddComponent<Renderer> ();
		planet.AddComponent<Rotate> ();
		Make ("Ring", 0, 0, 0, planet).AddComponent<RotateZ> ();
		Make ("Atmosphere", 0, 0, 0, planet).AddComponent<Atmosphere> ();
		Make ("Galaxy").AddComponent<RotateGalaxy> ();
	}

	/// An enemy facing the ship, with its own health bar; the turrets sit clear of its collider.
	static GameObject Enemy (string name, int place, float radius)
	{
		// z is 70 + 10 * place. Euler (0, 180, 0) turns the forward axis from +z to -z, toward the
		// ship at the origin.
		GameObject enemy = Make (name, 0, 0, 70 + 10 * place);
		enemy.transform.rotation = Quaternion.Euler (0, 180, 0);
		enemy.tag = "Enemy";
		// Layer 15 is bit 1 << 15, which is 32768, in a Raycast layer mask.
		enemy.layer = 15;
		enemy.AddComponent<Rigidbody> ();
		enemy.AddComponent<Collider> ().radius = radius;
		Bar (enemy, place + 1);
		return enemy;
	}

	static GUITexture Bar (GameObject owner, int row)
	{
		var bar = owner.AddComponent<GUITexture> ();
		// Each row is 15 pixels below the last and 10 high, which leaves 5 pixels between bars.
		// For example, row 2 gives y 40.
		bar.pixelInset = new Rect (10, 10 + 15 * row, 100, 10);
		return bar;
	}

	static GameObject Blast (string name, float radius, float damage, float power)
	{
		// This uses new GameObject rather than Make, so the prefab keeps the default position and
		// has no parent.
		var blast = new GameObject (name);
		var explosion = blast.AddComponent<DamagePlayer> ();
		explosion.explosionRadius = radius;
		explosion.explosionDamage = damage;
		explosion.explosionPower = power;
		blast.AddComponent<ParticleEmitter> ();
		Engine.MakePrefab (blast);
		return blast;
	}

	static GameObject Shot (string name)
	{
		var shot = new GameObject (name);
		shot.AddComponent<Rigidbody> ();
		// The shot's collider keeps the default radius of 0.5.
		shot.AddComponent<Collider> ();
		shot.AddComponent<Renderer> ();
		Engine.MakePrefab (shot);
		return shot;
	}
}
