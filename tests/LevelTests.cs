/*
 * Drives whole levels and scene changes through typed commands: pausing, the win and loss timers
 * that load the next or the same scene, saved progress, and the scenery, effects and markers that
 * run on game time. Each frame is 0.02 s, so frame counts convert directly to seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// The box shows six enemies left and 0 once all die. After the last kill, 290 frames (5.8 s)
	/// load nothing and 310 (6.2 s) save Level=1 and load scene 2; escape there goes to scene 0.
	/// </summary>
	[Fact]
	public void LevelFlowPausesCountsAndMovesOn ()
	{
		InLevel.Open (1);
		Assert.Contains ("Box \"6\"", Play.Type ("show"));
		Play.Type ("click PAUSE");
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("CONTINUE", Play.Type ("frames 1", "show"));
		Play.Type ("click CONTINUE");
		Assert.Equal (1, Time.timeScale);
		Assert.DoesNotContain ("CONTINUE", Play.Type ("frames 1", "show"));
		foreach (string enemy in InLevel.Enemies)
			InLevel.Hit (enemy, 1000);
		Assert.Contains ("Box \"0\"", Play.Type ("frames 1", "show"));
		Assert.DoesNotContain ("scene", Play.Type ("frames 290"));
		string next = Play.Type ("frames 20");
		Assert.Contains ("saved Level=1", next);
		Assert.Contains ("scene 2", next);
		Assert.Contains ("scene 0", Play.Type ("key escape"));
	}

	/// <summary>
	/// Winning level n loads scene n + 1 within 320 frames, and the saved Level is never lowered: 5
	/// stays 5 after level 1, 1 becomes 2 after level 2, and 6 stays 6 after level 7.
	/// </summary>
	[Theory]
	[InlineData (1, "Level=5", 2, 5)]
	[InlineData (2, "Level=1", 3, 2)]
	[InlineData (7, "Level=6", 8, 6)]
	public void WinLoadsNextSceneAndNeverLowersLevel (int level, string saved, int next, int kept)
	{
		InLevel.Open (level, saved);
		foreach (string enemy in InLevel.Enemies)
			InLevel.Hit (enemy, 1000);
		Assert.Contains ("scene " + next, Play.Type ("frames 320"));
		Assert.Equal (kept, Play.Saved ("Level"));
	}

	/// <summary>
	/// Once the ship is destroyed the absent marker shows instead of Completed, and scene 3 reloads
	/// between 280 and 300 frames (5.6–6 s).
	/// </summary>
	[Fact]
	public void ShipGoneReloadsSameScene ()
	{
		InLevel.Open (3, "Level=2");
		Assert.Equal ("hidden", InLevel.Shown ("PlayerAbsentRenderer"));
		InLevel.Hit ("Human", 100);
		Play.Type ("frames 2");
		Assert.Null (Play.Find ("Human"));
		Assert.Equal ("shown", InLevel.Shown ("PlayerAbsentRenderer"));
		Assert.Equal ("hidden", InLevel.Shown ("Completed"));
		Assert.DoesNotContain ("scene", Play.Type ("frames 280"));
		Assert.Contains ("scene 3", Play.Type ("frames 20"));
	}

	/// <summary>
	/// Four of six kills and 25 frames show Completed; the FPS text reads 1 / 0.02 = 50.00. Pausing
	/// shows the Pause renderer and disables JoystickOFF.
	/// </summary>
	[Fact]
	public void MarkersFollowCountPauseAndFrameRate ()
	{
		InLevel.Open (1);
		Assert.Equal ("hidden", InLevel.Shown ("Completed"));
		foreach (string enemy in InLevel.Enemies.Take (4))
			InLevel.Hit (enemy, 1000);
		Play.Type ("frames 25");
		Assert.Equal ("shown", InLevel.Shown ("Completed"));
		Assert.Equal ("50.00", Play.Find ("FPS").GetComponent<GUIText> ().text);
		Assert.Equal ("hidden", InLevel.Shown ("Pause"));
		Assert.True (Play.Find ("JoystickOFF").GetComponent<GUITexture> ().enabled);
		Play.Type ("click PAUSE", "frames 1");
		Assert.Equal ("shown", InLevel.Shown ("Pause"));
		Assert.False (Play.Find ("JoystickOFF").GetComponent<GUITexture> ().enabled);
	}

	/// <summary>
	/// Stars=1 gives level 2 a thousand live star particles with varied red and green of at least
	/// 0.1, lightning, a light that pausing turns off, and only the second Cosmos variant. Level 1
	/// with Stars=0 has no particles, no lightning and the light off.
	/// </summary>
	[Fact]
	public void EffectsFollowTheTitleChoice ()
	{
		InLevel.Open (2, "Level=1", "Stars=1");
		Particle[] stars = Play.Find ("Cosmos").GetComponent<ParticleEmitter> ().particles;
		Assert.Equal (1000, stars.Count (p => p.energy > 0));
		Assert.All (stars, p => Assert.InRange (p.color.g, 0.1f, 1));
		Assert.True (stars.Select (p => p.color.r).Distinct ().Count () > 1);
		Assert.NotNull (Play.Find ("Lightning"));
		Assert.True (Play.Find ("Light").GetComponent<Light> ().enabled);
		Assert.NotNull (Play.Find ("Cosmos2"));
		Assert.Null (Play.Find ("Cosmos1"));
		Assert.Null (Play.Find ("Cosmos3"));
		Play.Type ("click PAUSE", "frames 1");
		Assert.False (Play.Find ("Light").GetComponent<Light> ().enabled);
		InLevel.Open (1, "Stars=0");
		Assert.Contains ("particles 0", Play.Type ("show"));
		Assert.Null (Play.Find ("Lightning"));
		Assert.False (Play.Find ("Light").GetComponent<Light> ().enabled);
	}

	/// <summary>
	/// 100 frames are 2 s: the camera keeps 70 from the planet and turns 10 degrees, the planet 280
	/// and the atmosphere 2000, compared modulo 360.
	/// </summary>
	[Fact]
	public void MenuCameraCirclesTheTurningPlanet ()
	{
		Play.Start ();
		Play.Type ("click PLAY");
		Transform camera = Play.Find ("Camera").transform, planet = Play.Find ("Menu").transform;
		float yaw = camera.eulerAngles.y, turn = planet.eulerAngles.y, air = Play.Find ("Atmosphere").transform.localRotation.eulerAngles.y;
		Play.Type ("frames 100");
		Assert.Equal (70, Vector3.Distance (camera.position, planet.position), 2);
		Assert.Equal (yaw + 10, camera.eulerAngles.y, 1);
		Assert.Equal ((turn + 280) % 360, planet.eulerAngles.y, 1);
		Assert.Equal ((air + 2000) % 360, Play.Find ("Atmosphere").transform.localRotation.eulerAngles.y, 1);
	}

	/// <summary>
	/// 150 frames are 3 s, so the planet turns 12 degrees and the ring 6. Moving the meteor to z
	/// 1000 hides its glow. After 551 frames (11.02 s) the base's aa is still 0, after 1071 (21.42
	/// s) it is 10. A turret shot moved 10 behind the camera is gone one frame later.
	/// </summary>
	[Fact]
	public void LevelSceneryMovesOnItsTimers ()
	{
		InLevel.Open (1);
		Transform ship = Play.Find ("Human").transform, camera = Play.Find ("Camera").transform;
		Vector3 target = Play.Find ("Target").transform.position;
		float planet = Play.Find ("Planet").transform.eulerAngles.y, ring = Play.Find ("Ring").transform.localRotation.eulerAngles.z;
		Play.Type ("frames 150");
		Assert.InRange (ship.position.z - camera.position.z, 2, 4);
		Assert.Equal (planet + 3 * 4, Play.Find ("Planet").transform.eulerAngles.y, 1);
		Assert.Equal (ring + 3 * 2, Play.Find ("Ring").transform.localRotation.eulerAngles.z, 1);
		Vector3 moved = Play.Find ("Target").transform.position;
		Assert.NotEqual (target, moved);
		Assert.All (new[] { moved.x, moved.y, moved.z }, v => Assert.InRange (v, -200, 199));
		Vector3 upperLeft = Play.Find ("UpperLeftRelocator").transform.position, lowerRight = Play.Find ("LowerRightRelocator").transform.position;
		Assert.Equal ((-100, 7), (upperLeft.x, upperLeft.y));
		Assert.InRange (upperLeft.z, -69, -50);
		Assert.Equal (100, lowerRight.x);
		Assert.InRange (lowerRight.y, -5, -1);
		Assert.InRange (lowerRight.z, -120, -71);
		Assert.Equal ("shown", InLevel.Shown ("MeteorGlow"));
		Play.Find ("Meteor").transform.position = new Vector3 (0, 0, 1000);
		Play.Type ("frames 1");
		Assert.Equal ("hidden", InLevel.Shown ("MeteorGlow"));
		var station = Play.Find ("Base").GetComponent<Base> ();
		Play.Type ("frames 400");
		Assert.Equal (0, station.aa);
		Assert.Equal (0, Play.Find ("BaseLaser").GetComponent<BaseLaser> ().aa);
		Play.Type ("frames 520");
		Assert.Equal (10, station.aa);
		var shot = (Rigidbody)Object.Instantiate (Play.Find ("SentryGun").GetComponent<SentryGun> ().projectile, camera.position + new Vector3 (0, -20, 50), Quaternion.identity);
		Play.Type ("frames 1");
		shot.transform.position = camera.position - new Vector3 (0, 0, 10);
		Play.Type ("frames 1");
		Assert.True (shot == null);
	}
}
