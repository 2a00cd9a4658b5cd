/*
 * Drives built levels through Engine frame by frame and checks the scripts from outside: active
 * flags, positions, rotations, saved PlayerPrefs values and printed ad lines. Collisions, triggers
 * and button presses are sent with SendMessage, as physics and the UI would send them. Engine,
 * PlayerPrefs, Time and GAMEStates hold static state across tests, and Open resets only opl, locii
 * and the pause flag. MenuTests also uses the internal helpers through using static.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// This runs once, before any member is first used, including by MenuTests' calls. A second
	/// Register would append the 32 scene names to the build order again.
	/// </summary>
	static LevelTests ()
	{
		Scenes.Register ();
	}

	// Opens a scene as a fresh game would: nothing saved but opl, not paused; then its first frame.
	internal static void Open (string scene, int opl = 0)
	{
		PlayerPrefs.SetInt ("opl", opl);
		PlayerPrefs.SetInt ("locii", 0);
		GAMEStates.ispauseActive = false;
		Engine.Load (scene);
		// This frame runs Start on every enabled script of an active object, so each test acts on
		// a started scene.
		Engine.Frame ();
	}

	internal static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame ();
	}

	// What the scripts and the ad stand-ins print while act runs.
	internal static string Output (Action act)
	{
		var writer = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (writer);
		act ();
		Console.SetOut (console);
		return writer.ToString ();
	}

	internal static int Count (string text, string part)
	{
		// Splitting gives one more piece than there are matches: a text that holds part twice
		// splits into 3 pieces, so the count is 2.
		return text.Split (part).Length - 1;
	}

	internal static GameObject Find (string name)
	{
		return Engine.Find (name);
	}

	internal static bool Active (string name)
	{
		return Find (name).activeSelf;
	}

	static GameObject Canvas { get { return Find ("GameCanvas"); } }
	static Transform Horse { get { return Find ("Horse").transform; } }

	[Fact]
	public void PauseStopsTheGameUntilResumeEscapeOrContinue ()
	{
		Open ("Level1");
		Find ("Horse").SendMessage ("setspeed");
		var shown = Output (() => Canvas.SendMessage ("Pause"));
		Assert.Equal (1, Count (shown, "interstitial shown"));
		Assert.True (Active ("pause"));
		Assert.False (Active ("Canvasbtn") || Active ("butttons"));
		Engine.Frame ();
		var z = Horse.position.z;
		Frames (30);
		// With timeScale 0, each frame's deltaTime is 0 / 60 = 0, so the position can be compared
		// exactly.
		Assert.Equal (z, Horse.position.z);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);

		Assert.Contains ("display ad loaded", Output (() => Canvas.SendMessage ("Resume")));
		Frames (30);
		Assert.True (Horse.position.z > z);
		Assert.True (Active ("Canvasbtn") && Active ("butttons") && !Active ("pause"));
		Assert.Equal (1, AudioListener.volume);

		Engine.Frame (KeyCode.Escape);
		Assert.True (Active ("pause") && GAMEStates.ispauseActive);
		Engine.Frame (KeyCode.Escape);
		Assert.False (Active ("pause") || GAMEStates.ispauseActive);

		Canvas.SendMessage ("Pause");
		Canvas.SendMessage ("Continue");
		Engine.Frame ();
		Assert.True (Active ("butttons") && !Active ("pause"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void FailShowsAfterFiftyFramesAndPausesOnce ()
	{
		Open ("Level1");
		var obstacle = new Collision { collider = Find ("Obstacle").GetComponent<Collider> () };
		// The first hit hides the buttons at once. The second hit, 45 frames later, does not
		// restart the count: at 48 frames the failed panel is still hidden, and at 50 it shows.
		Find ("Horse").SendMessage ("OnCollisionEnter", obstacle);
		Assert.False (Active ("Canvasbtn") || Active ("butttons"));
		Frames (45);
		Find ("Horse").SendMessage ("OnCollisionEnter", obstacle);
		Frames (3);
		Assert.False (Active ("failed"));
		Frames (2);
		Assert.True (Active ("failed"));
		Assert.Equal (0, Time.timeScale);
		Engine.Frame (KeyCode.Escape);
		Assert.False (Active ("pause") || Active ("butttons"));
		// Finishing after a fail saves nothing and shows no complete panel.
		Find ("Horse").SendMessage ("OnTriggerEnter", Find ("Finish").GetComponent<Collider> ());
		Frames (50);
		Assert.Equal (0, PlayerPrefs.GetInt ("opl"));
		Assert.False (Active ("complete"));
	}

	[Fact]
	public void FinishSavesProgressFreezesTheHorseAndShowsComplete ()
	{
		Open ("Level4", 2);
		Find ("Horse").SendMessage ("OnTriggerEnter", Find ("Finish").GetComponent<Collider> ());
		Assert.Null (Find ("Finish"));
		Assert.Equal (4, PlayerPrefs.GetInt ("opl"));
		Assert.Equal (1, PlayerPrefs.GetInt ("locii"));
		Assert.False (Active ("Canvasbtn") || Active ("butttons"));
		Find ("Horse").SendMessage ("OnCollisionEnter", new Collision { collider = Find ("Obstacle").GetComponent<Collider> () });
		Frames (25);
		Assert.False (Find ("Horse").GetComponent<Rigidbody> ().isKinematic);
		Frames (10);
		// The horse turns kinematic after the 25th frame and by the 35th after the finish, and
		// complete shows by the 55th.
		Assert.True (Find ("Horse").GetComponent<Rigidbody> ().isKinematic);
		Frames (20);
		Assert.True (Active ("complete"));
		Assert.False (Active ("failed"));
		Assert.Equal (0, Time.timeScale);
		Engine.Frame (KeyCode.Escape);
		Assert.False (Active ("pause") || Active ("butttons"));
	}

	[Theory]
	[InlineData ("Level8", 2, 8, 2)]
	[InlineData ("Level5", 10, 10, 3)]
	[InlineData ("Level30", 5, 5, 0)]
	public void ProgressIsNeverLoweredNorRaisedByLevel30 (string level, int opl, int saved, int locii)
	{
		// In these rows, Level8 raises a saved 2 to 8, Level5 leaves a saved 10, and Level30
		// leaves 5 rather than saving 30.
		Open (level, opl);
		Find ("Horse").SendMessage ("OnTriggerEnter", Find ("Finish").GetComponent<Collider> ());
		Assert.Equal (saved, PlayerPrefs.GetInt ("opl"));
		Assert.Equal (locii, PlayerPrefs.GetInt ("locii"));
	}

	[Theory]
	[InlineData ("Restart", "Level7")]
	[InlineData ("Menu", "LevelsScene")]
	[InlineData ("Upgrade", "LevelsScene")]
	[InlineData ("Next", "Level8")]
	public void AfterALevelButtonsClearThePauseAndLoad (string button, string scene)
	{
		Open ("Level7");
		// This is set beforehand so that each button is seen to clear it.
		GAMEStates.ispauseActive = true;
		var shown = Output (() => Canvas.SendMessage (button));
		Assert.Contains ("interstitial shown", shown);
		Assert.True (Active ("loading"));
		Assert.False (GAMEStates.ispauseActive);
		// The click only queues the load, which takes place at the end of the first frame. The new
		// scene builds its own loading object, hidden.
		var requested = Output (() => Frames (2));
		Assert.Equal (scene, Application.loadedLevelName);
		Assert.False (Active ("loading"));
		Assert.Contains ("interstitial requested", requested);
	}

	[Fact]
	public void CamSwitchAlternatesTheCameras ()
	{
		Open ("Level1");
		Canvas.SendMessage ("camSwitch");
		Assert.True (Active ("frntCam") && !Active ("SmoythCam"));
		Canvas.SendMessage ("camSwitch");
		Assert.True (Active ("SmoythCam") && !Active ("frntCam"));
		Canvas.SendMessage ("camSwitch");
		Assert.True (Active ("frntCam"));
	}

	[Fact]
	public void HorseJumpsWithinEightUnitsOfAJumpPoint ()
	{
		Open ("Level1");
		var anim = Find ("Horse").GetComponent<Animation> ();
		Assert.True (anim.IsPlaying ("horseRun"));
		Horse.position = new Vector3 (0, 0, 2);
		Engine.Frame ();
		// Jump1 sits at z 20 * 1 - 10 = 10. From z 2 the distance is exactly 8 and the horse
		// jumps; from z 1.9 it is 8.1 and the horse runs.
		Assert.True (anim.IsPlaying ("horseJump"));
		Horse.position = new Vector3 (0, 0, 1.9f);
		Engine.Frame ();
		Assert.True (anim.IsPlaying ("horseRun"));
	}

	[Fact]
	public void HardelTriggerLetsThePipesFall ()
	{
		Open ("Level1");
		var pipes = Enumerable.Range (1, 3).Select (n => Find ("Pipe" + n)).ToArray ();
		Find ("Horse").SendMessage ("OnTriggerEnter", Find ("Obstacle").GetComponent<Collider> ());
		Assert.True (pipes [0].GetComponent<Rigidbody> ().isKinematic);
		Find ("Horse").SendMessage ("OnTriggerEnter", Find ("Hurdle").GetComponent<Collider> ());
		Assert.All (pipes, p => Assert.False (p.GetComponent<Rigidbody> ().isKinematic || p.GetComponent<BoxCollider> ().isTrigger));
	}

	[Fact]
	public void SetspeedStartsAndStopsArcade ()
	{
		Open ("Level1");
		Find ("Horse").SendMessage ("setspeed");
		// At timeScale 1, deltaTime is 1/60, so 60 frames make one second and one unit. The second
		// setspeed stops the horse and the third starts it again.
		Frames (60);
		Assert.Equal (1, Horse.position.z, 3);
		Find ("Horse").SendMessage ("setspeed");
		Frames (60);
		Assert.Equal (1, Horse.position.z, 3);
		Find ("Horse").SendMessage ("setspeed");
		Frames (60);
		Assert.Equal (2, Horse.position.z, 3);
	}

	[Fact]
	public void FollowCameraClosesOnTheHorseAndStandsWhilePaused ()
	{
		Open ("Level1");
		var cam = Find ("SmoythCam").transform;
		// The camera starts at (0, 3, -8) and the horse at the origin, about 8.54 apart.
		var distance = Vector3.Distance (cam.position, Horse.position);
		Frames (30);
		Assert.True (Vector3.Distance (cam.position, Horse.position) < distance);
		Canvas.SendMessage ("Pause");
		Engine.Frame ();
		var stand = cam.position;
		Frames (30);
		Assert.Equal (stand, cam.position);
	}

	[Fact]
	public void EachBeganTouchPutsAProjectileInFrontOfTheCamera ()
	{
		Open ("Level1");
		// frntCam is built hidden and the frame loop skips scripts of hidden objects, so
		// TouchPhase2 runs only after the switch.
		Canvas.SendMessage ("camSwitch");
		Func<float, float, TouchPhase, Touch> touch = (x, y, phase) => new Touch { position = new Vector3 (x, y, 0), phase = phase };
		Func<GameObject[]> projectiles = () => Engine.scene.Where (g => g.name == "Projectile(Clone)").ToArray ();
		Engine.Frame (null, null, touch (400, 300, TouchPhase.Began));
		// The middle of the 800 x 600 screen maps onto the camera's axis. The camera at (0, 2, 6)
		// faces -z after its 180 degree turn, so (0, 2, 2) lies 4 units in front of it.
		Assert.Equal (0, Vector3.Distance (new Vector3 (0, 2, 2), Assert.Single (projectiles ()).transform.position), 3);
		Engine.Frame (null, null, touch (100, 100, TouchPhase.Began), touch (700, 500, TouchPhase.Began));
		Assert.Equal (3, projectiles ().Length);
		Engine.Frame (null, null, touch (400, 300, TouchPhase.Moved));
		Assert.Equal (3, projectiles ().Length);
	}

	[Fact]
	public void RightArrowReleaseTiltsTowardThirtyDegreesKeepingHeading ()
	{
		Open ("Level1");
		Horse.rotation = Quaternion.Euler (new Vector3 (0, 90, 0));
		Engine.Frame (null, KeyCode.RightArrow);
		// One frame turns only part of the way toward 30 degrees, so z falls between 5 and 10
		// while the heading stays at 90.
		Assert.Equal (90, Horse.eulerAngles.y, 1);
		Assert.InRange (Horse.eulerAngles.z, 5, 10);
	}
}
