// The host's part of the scenes: no scene files exist, so each builder makes the objects the scripts
// expect and wires their fields, as a scene would.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The build order: 0 MenuScene, 1-30 Level1-Level30, 31 LevelsScene.
	/// </summary>
	public static void Register ()
	{
		Engine.Register ("MenuScene", () => { });
		for (int n = 1; n <= 30; n++)
			Engine.Register ("Level" + n, Level);
		Engine.Register ("LevelsScene", Levels);
	}

	static GameObject Make (string name, bool active = true, float z = 0)
	{
		var g = new GameObject (name);
		g.SetActive (active);
		g.transform.position = new Vector3 (0, 0, z);
		return g;
	}

	// Sets each named field of the script to an object of its own, named as the field is.
	static void Wire (object script, bool active, string fields)
	{
		foreach (var field in fields.Split (' '))
			script.GetType ().GetField (field).SetValue (script, Make (field, active));
	}

	static void Levels ()
	{
		var canvas = Make ("LevelsCanvas");
		foreach (var child in new [] { "SubLevels1", "SubLevels2", "SubLevels3", "Levels", "loading" })
			Make (child, child != "loading").transform.parent = canvas.transform;
		var menu = canvas.AddComponent<LevelsScript> ();
		// levels[N-1] covers LevelN.
		menu.levels = Enumerable.Range (1, 30).Select (n => Make ("Lock" + n)).ToArray ();
		Wire (menu, true, "st maincam raceenv BgGoals MainMenu MainMenuCanvas bgLevels Uiroot");
		Wire (menu, false, "AddPanel nd rd LevelsMode sbublevel1st sbublevel2 sbublevel3 sbublevel4");
		menu.levelssMode = menu.LevelsMode;
	}

	static GameObject Collider (string name, string tag, float z)
	{
		var g = Make (name, true, z);
		g.tag = tag;
		g.AddComponent<BoxCollider> ();
		return g;
	}

	static void Level ()
	{
		var horse = Make ("Horse");
		horse.AddComponent<Rigidbody> ();
		horse.AddComponent<BoxCollider> ();
		var jumps = horse.AddComponent<JumpPointTrigger> ();
		jumps.anim = horse.AddComponent<Animation> ();
		for (int n = 1; n <= 11; n++)
			typeof (JumpPointTrigger).GetField ("jumpdistance" + n).SetValue (jumps, Make ("Jump" + n, true, 20 * n - 10).transform);
		jumps.CompletePoint = Collider ("Finish", "Complete", 230).transform;
		Collider ("Obstacle", "destroy", 60);
		Collider ("Hurdle", "Hardel", 100);
		horse.AddComponent<HorseHrdelTrigger> ().pipes = Enumerable.Range (1, 3).Select (n => {
			var pipe = Make ("Pipe" + n, true, 100 + n);
			pipe.AddComponent<Rigidbody> ().isKinematic = true;
			pipe.AddComponent<BoxCollider> ().isTrigger = true;
			return pipe;
		}).ToArray ();

		var canvas = Make ("GameCanvas");
		var states = canvas.AddComponent<GAMEStates> ();
		canvas.AddComponent<GamePlayButtons> ();
		Wire (states, true, "Canvasbtn butttons SmoythCam");
		Wire (states, false, "failed frntCam pause complete loading");
		horse.AddComponent<CompletePoint> ().states = states;
		horse.AddComponent<dESTRIOY> ().states = states;
		horse.AddComponent<Arcade> ().enabled = false;
		horse.AddComponent<NewBehaviourScript1> ();
		horse.AddComponent<eee> ();

		states.SmoythCam.transform.position = new Vector3 (0, 3, -8);
		states.SmoythCam.AddComponent<Camera> ();
		states.SmoythCam.AddComponent<cammove> ().target = horse.transform;
		states.frntCam.transform.position = new Vector3 (0, 2, 6);
		states.frntCam.transform.rotation = Quaternion.Euler (new Vector3 (0, 180, 0));
		var touch = states.frntCam.AddComponent<TouchPhase2> ();
		touch.myCam = states.frntCam.AddComponent<Camera> ();
		// A prefab: copied by Instantiate, never in the frame loop itself.
		touch.projectile = Make ("Projectile");
		Engine.scene.Remove (touch.projectile);
	}
}
