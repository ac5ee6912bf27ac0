/*
 * Plays level 1 through the Play and InLevel helpers and checks combat: ship damage, kills and
 * respawns, gun timing, shot lifetimes, turret aim and the warning overlays. Each test reopens the
 * level through Play.Start, which rewrites the saved settings and restarts the engine. Objects are
 * moved with Place or damaged with InLevel.Hit, and time advances only through typed frames of
 * 0.02 s scaled time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests
{
	static Fpsplayer Ship => Play.Find ("Human").GetComponent<Fpsplayer> ();

	static T Part<T> (string name) => Play.Find (name).GetComponent<T> ();

	static Vector3 At (string name) => Play.Find (name).transform.position;

	static void Place (string name, float x, float y, float z) => Play.Find (name).transform.position = new Vector3 (x, y, z);

	/// <summary>
	/// Counts turret shots within 1.5 units of a point, to tell whether one particular turret has
	/// fired.
	/// </summary>
	static int ShotsNear (Vector3 point) => Engine.Objects.Count (o => o.name == "turret shot(Clone)" && Vector3.Distance (o.transform.position, point) < 1.5f);

	/// <summary>
	/// Deactivates the ship's three guns so they cannot kill or move enemies while a test watches
	/// the enemies' own behaviour.
	/// </summary>
	static void Disarm ()
	{
		foreach (string gun in new[] { "laser gun", "rocket gun", "machine gun" })
			Play.Find (gun).SetActive (false);
	}

	/// <summary>
	/// 1000 frames are 20 s; the guns alone should complete the level with the ship alive, and 800
	/// more frames (16 s) reach the save of Level=1 and the load of scene 2.
	/// </summary>
	[Fact]
	public void LevelOneIsWonByTheGunsAlone ()
	{
		InLevel.Open (1);
		Play.Type ("frames 1000");
		Assert.Equal ("shown", InLevel.Shown ("Completed"));
		Assert.True (Ship.hitPoints > 0);
		string won = Play.Type ("frames 800");
		Assert.Contains ("saved Level=1", won);
		Assert.Contains ("scene 2", won);
	}

	/// <summary>
	/// A null difficulty returns to the level menu without picking one, so 7 is the loss the test
	/// expects with no saved choice. Two points of damage cost 2 × loss: 82 for 9, 90 for 5 and 86
	/// for 7, and the health bar width must match.
	/// </summary>
	[Theory]
	[InlineData ("CARDBOARD", "HARD", 9)]
	[InlineData ("JOYSTICK", "HARD", 5)]
	[InlineData ("JOYSTICK", null, 7)]
	public void ShipLossFollowsDifficultyAndControl (string control, string difficulty, float loss)
	{
		Play.Start ();
		Play.Type ("click " + control, "click PLAY", "click SETTINGS", "click " + (difficulty ?? "MENU"));
		Play.Type (difficulty == null ? "click 1 Lv" : "click 1 LEVEL");
		float z = At ("Human").z;
		InLevel.Hit ("Human", 2);
		Play.Type ("frames 10");
		Assert.Equal (100 - 2 * loss, Ship.hitPoints, 3);
		Assert.Equal (100 - 2 * loss, Ship.healthGUI.pixelInset.width, 3);
		// Ten frames are 0.2 s, in which the ship should have moved 0.4 forward in z.
		Assert.Equal (z + 0.4f, At ("Human").z, 3);
	}

	/// <summary>
	/// Each obstacle is put half a unit above and ahead of the ship; two frames later the ship is
	/// gone and a turret blast clone is shown.
	/// </summary>
	[Theory]
	[InlineData ("drone1")]
	[InlineData ("Cruiser")]
	[InlineData ("Planet")]
	public void RunningIntoEnemiesOrPlanetsDestroysTheShip (string obstacle)
	{
		InLevel.Open (1);
		Vector3 ship = At ("Human");
		Place (obstacle, ship.x, ship.y + 0.5f, ship.z + 0.5f);
		Play.Type ("frames 2");
		Assert.Null (Play.Find ("Human"));
		Assert.Contains ("turret blast(Clone)", Play.Type ("show"));
	}

	/// <summary>
	/// Radiation at z -320 only shows the warning; at -360 ten frames (0.2 s) take one hit point.
	/// </summary>
	[Fact]
	public void RadiationWarnsThenDrains ()
	{
		InLevel.Open (1);
		Place ("Radiation", 0, 0, -320);
		Assert.Contains ("GO BACK - THE METEOR RADIATION", Play.Type ("frames 1", "show"));
		Assert.Equal (100, Ship.hitPoints);
		Place ("Radiation", 0, 0, -360);
		Play.Type ("frames 10");
		Assert.Equal (99, Ship.hitPoints, 3);
	}

	/// <summary>
	/// The ship is first hit for 1 so the heal can be seen. After three kills the counters read 3
	/// and drone1 is parked at z 10000; 20 frames later the count is 0, the ship is at 100 and the
	/// first three drones are back within 175 of the origin with 105 hit points.
	/// </summary>
	[Fact]
	public void ThirdKillHealsAndBringsDronesBackStronger ()
	{
		InLevel.Open (1);
		InLevel.Hit ("Human", 1);
		foreach (string drone in InLevel.Enemies.Take (3))
			InLevel.Hit (drone, 1000);
		Play.Type ("frames 1");
		Assert.Equal (3, Ship.Enemy);
		Assert.Equal (3, Part<SaveAndLoad> ("SaveAndLoad").Enemy);
		Assert.Equal (10000, At ("drone1").z, 1);
		Play.Type ("frames 20");
		Assert.Equal (0, Ship.Enemy);
		Assert.Equal (100, Ship.hitPoints);
		foreach (string drone in InLevel.Enemies.Take (3)) {
			Assert.Equal (105, Part<DamageDrone> (drone).hitPoints);
			Assert.InRange (At (drone).magnitude, 0, 175);
		}
	}

	/// <summary>
	/// 52 frames are 1.04 s, enough for four laser plays and two rocket plays. PAUSE sets timeScale
	/// to 0, so Time.time stops and no timed shot fires; the drone should lose only 0.03 while
	/// paused, then 0.3 more over 10 running frames.
	/// </summary>
	[Fact]
	public void GunsFireOnTheirTimersButNotWhilePaused ()
	{
		InLevel.Open (1);
		var laser = Part<AudioSource> ("laser gun");
		var rocket = Part<AudioSource> ("rocket gun");
		int lasers = laser.plays, rockets = rocket.plays;
		Play.Type ("frames 52");
		Assert.Equal (lasers + 4, laser.plays);
		Assert.Equal (rockets + 2, rocket.plays);
		float drone = Part<DamageDrone> ("drone1").hitPoints;
		Play.Type ("click PAUSE", "frames 100");
		Assert.Equal (lasers + 4, laser.plays);
		Assert.Equal (drone - 0.03f, Part<DamageDrone> ("drone1").hitPoints, 4);
		Play.Type ("click CONTINUE", "frames 10");
		Assert.Equal (drone - 0.33f, Part<DamageDrone> ("drone1").hitPoints, 4);
	}

	/// <summary>
	/// A laser shot 4 units in front of drone1 kills it within 4 frames; the drone is parked near z
	/// 10000 moving forward and drone2 is untouched. The two later shots start 30 units off the
	/// axis facing away, so they hit nothing and only time out: the rocket between 64 and 66
	/// frames, leaving a blast at y -30, the laser between 128 and 130.
	/// </summary>
	[Fact]
	public void ShotsExplodeOnHitOrTimeout ()
	{
		InLevel.Open (1);
		Vector3 drone = At ("drone1");
		Object.Instantiate (Part<WeaponsLaser> ("laser gun").projectile, drone + new Vector3 (0, 0, -4), Quaternion.identity);
		Play.Type ("frames 4");
		Assert.Equal (0, Part<DamageDrone> ("drone1").hitPoints);
		Assert.Equal (5, Part<SaveAndLoad> ("SaveAndLoad").Enemy);
		Assert.Equal (1, Ship.Enemy);
		Assert.InRange (At ("drone1").z, 9990, 10000);
		Assert.True (Part<Rigidbody> ("drone1").velocity.z > 0);
		Assert.Equal (100, Part<DamageDrone> ("drone2").hitPoints, 1);
		var away = Quaternion.Euler (0, 180, 0);
		var laser = (Rigidbody)Object.Instantiate (Part<WeaponsLaser> ("laser gun").projectile, new Vector3 (0, 30, 0), away);
		var rocket = (Rigidbody)Object.Instantiate (Part<WeaponsRocket> ("rocket gun").projectile, new Vector3 (0, -30, 0), away);
		Play.Type ("frames 64");
		Assert.True (laser && rocket);
		Play.Type ("frames 2");
		Assert.False (rocket);
		Assert.Contains (Engine.Objects, o => o.name == "blast(Clone)" && o.transform.position.y == -30);
		Play.Type ("frames 62");
		Assert.True (laser);
		Play.Type ("frames 2");
		Assert.False (laser);
	}


	/// <summary>
	/// The blast is the sentry shot's explosion, made 1.5 above the ship; the expected loss is 0.25
	/// × (1 − 0.5/2) × 7 = 1.3125, leaving 98.6875.
	/// </summary>
	[Fact]
	public void BlastDamageFallsWithDistanceFromTheBody ()
	{
		InLevel.Open (1);
		GameObject blast = Part<SentryGun> ("SentryGun").projectile.GetComponent<LaserPlayer> ().explosion;
		Object.Instantiate (blast, At ("Human") + new Vector3 (0, 1.5f, 0), Quaternion.identity);
		Play.Type ("frames 1");
		Assert.Equal (100 - 0.25f * (1 - 0.5f / 2) * 7, Ship.hitPoints, 3);
	}

	/// <summary>
	/// With the guns off, 100 frames turn both sentry guns to within 3 degrees of the ship. The
	/// drone turret must not see the ship while the drones sit ahead, but once drone2 moves aside
	/// it fires and faces the ship. With the ship at z -200 the sentry stops turning, and a shot
	/// made 4 ahead flying back still hurts the ship.
	/// </summary>
	[Fact]
	public void TurretsAimAndFireAtTheShip ()
	{
		InLevel.Open (1);
		Disarm ();
		Transform ship = Play.Find ("Human").transform, sentry = Play.Find ("SentryGun").transform;
		Transform battle = Play.Find ("SentryGunBattle").transform, drone = Play.Find ("SentryGunDrone").transform;
		Play.Type ("frames 100");
		Assert.InRange (Vector3.Angle (sentry.forward, ship.position - sentry.position), 0, 3);
		Assert.InRange (Vector3.Angle (battle.forward, ship.position - battle.position), 0, 3);
		Assert.False (drone.GetComponent<SentryGunDrone> ().CanSeeTarget ());
		Place ("drone1", 0, 0, ship.position.z + 45);
		Place ("drone2", 0, 2, ship.position.z + 22);
		Assert.False (drone.GetComponent<SentryGunDrone> ().CanSeeTarget ());
		Place ("drone2", 30, 0, 0);
		int fired = 0;
		// Stops at the first frame that shows a shot near the drone turret, so exactly one is
		// counted.
		for (int frame = 0; frame < 150 && fired == 0; frame++) {
			Play.Type ("frames 1");
			fired = ShotsNear (drone.position);
		}
		Assert.Equal (1, fired);
		Assert.InRange (Vector3.Angle (drone.forward, ship.position - drone.position), 0, 3);
		Place ("Human", 0, 0, -200);
		Quaternion turned = sentry.localRotation;
		Play.Type ("frames 20");
		Assert.Equal (turned, sentry.localRotation);
		Object.Instantiate (Part<SentryGun> ("SentryGun").projectile, ship.position + new Vector3 (0, 0, 4), Quaternion.LookRotation (-Vector3.forward));
		Play.Type ("frames 8");
		Assert.True (Ship.hitPoints < 100);
	}

	/// <summary>
	/// With drone1 at z 60 and the Cruiser at 85 the crosshair turns red and the shield warning
	/// appears; the warning is not drawn while paused, and with every enemy at z 200 the label is
	/// plain again.
	/// </summary>
	[Fact]
	public void CrosshairAndShieldWarningFollowTheEnemies ()
	{
		InLevel.Open (1);
		Assert.Equal ("crosshair", GUI.drawn.Single (d => d.kind == "Label").text);
		Assert.DoesNotContain ("WARNING! ENERGY SHIELD", Play.Type ("show"));
		Place ("drone1", 0, 0, 60);
		Place ("Cruiser", 0, 0, 85);
		string near = Play.Type ("frames 1", "show");
		Assert.Contains ("Label \"crosshair red\"", near);
		Assert.Contains ("WARNING! ENERGY SHIELD", near);
		Play.Type ("click PAUSE");
		Assert.DoesNotContain ("WARNING! ENERGY SHIELD", Play.Type ("frames 1", "show"));
		Play.Type ("click CONTINUE");
		foreach (string enemy in InLevel.Enemies)
			Place (enemy, 0, 0, 200);
		Assert.Contains ("Label \"crosshair\"", Play.Type ("frames 1", "show"));
	}

	/// <summary>
	/// With the Target high on y and the ship out on x, drone2 after 95 damage turns upward while
	/// the others turn toward +x; with the ship just behind Drone all turn upward. The last three
	/// kills end differently: Drone parked near z 5000, Chaser removed with a blast at its spot,
	/// Cruiser hidden and gone after its one-second delay (50 frames).
	/// </summary>
	[Fact]
	public void EnemiesSteerByRangeAndDieTheirOwnWay ()
	{
		InLevel.Open (1);
		Disarm ();
		Place ("Target", 0, 300, 0);
		Place ("Human", 100, 0, 0);
		InLevel.Hit ("drone2", 95);
		InLevel.Hit ("Drone", 50);
		Play.Type ("frames 30");
		foreach (string enemy in new[] { "drone1", "Drone", "Chaser" })
			Assert.True (Play.Find (enemy).transform.forward.x > 0.1f);
		Assert.True (Play.Find ("drone2").transform.forward.y > 0.1f);
		Assert.Equal (50, Part<GUITexture> ("Drone").pixelInset.width, 3);
		Place ("Human", 10, 0, At ("Drone").z - 10);
		Play.Type ("frames 30");
		foreach (string enemy in new[] { "drone1", "Drone", "Chaser" })
			Assert.True (Play.Find (enemy).transform.forward.y > 0.1f);
		Part<DamageCruiser> ("Cruiser").detonationDelay = 1;
		Vector3 chaser = At ("Chaser");
		foreach (string enemy in InLevel.Enemies.Skip (3))
			InLevel.Hit (enemy, 1000);
		// The kills are counted before any frame runs; the ship's own count is expected to be one
		// lower than the other two.
		Assert.Equal ((3, 3, 2), (Part<SaveAndLoad> ("SaveAndLoad").Enemy, Part<Completed> ("Completed").Enemy, Ship.Enemy));
		Play.Type ("frames 1");
		Assert.InRange (At ("Drone").z, 4990, 5000);
		Assert.Null (Play.Find ("Chaser"));
		Assert.Equal ("hidden", InLevel.Shown ("Cruiser"));
		Assert.Contains (Engine.Objects, o => o.name == "turret blast(Clone)" && Vector3.Distance (o.transform.position, chaser) < 1);
		Play.Type ("frames 50");
		Assert.Null (Play.Find ("Cruiser"));
	}
}
