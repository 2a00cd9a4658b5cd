// The start: opens LevelsScene and turns typed commands into frames, keys, touches, button clicks and
// the collisions that physics would report.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		// Invariant culture makes float.Parse read touch coordinates with a dot as the decimal
		// mark, and makes Show print vectors the same way on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// This must come first, because Load looks the scene up among the builders that Register
		// adds.
		Scenes.Register ();
		Engine.Load ("LevelsScene");
		string line;
		// The loop ends at end of input or on a line that trims to quit; empty entries are
		// dropped, so doubled spaces between words do no harm.
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit")
			if (!Command (line.Split (' ', StringSplitOptions.RemoveEmptyEntries)))
				Console.WriteLine ("can't do: " + line);
	}

	/// <summary>
	/// Returns false when the words fit none of the forms below. keydown, keyup, touch, click,
	/// trigger and collide each run one frame after their input; frames N runs N frames.
	/// </summary>
	static bool Command (string[] words)
	{
		int count;
		float coordinate;
		KeyCode key;
		var name = words.Length > 0 ? words [0] : "";
		// Objects are looked up only for three-word commands, and other only once target is found,
		// so a non-null other also proves target is set.
		var target = words.Length == 3 ? Engine.Find (words [1]) : null;
		var other = target == null ? null : Engine.Find (words [2])?.GetComponent<Collider> ();
		if (name == "frames" && words.Length == 2 && int.TryParse (words [1], out count)) {
			for (int i = 0; i < count; i++)
				Engine.Frame ();
		} else if (name == "keydown" && words.Length == 2 && Enum.TryParse (words [1], out key)) {
			Engine.Frame (down: key);
		} else if (name == "keyup" && words.Length == 2 && Enum.TryParse (words [1], out key)) {
			Engine.Frame (up: key);
		} else if (name == "touch" && words.Length % 2 == 1 && words.Skip (1).All (w => float.TryParse (w, out coordinate))) {
			Engine.Frame (null, null, Enumerable.Range (0, words.Length / 2).Select (i => new Touch {
				phase = TouchPhase.Began,
				position = new Vector3 (float.Parse (words [2 * i + 1]), float.Parse (words [2 * i + 2]), 0)
			}).ToArray ());
		} else if (name == "click" && target != null) {
			// The third word is the method to call, as in click GameCanvas Pause.
			target.SendMessage (words [2]);
			Engine.Frame ();
		} else if (name == "trigger" && other != null) {
			target.SendMessage ("OnTriggerEnter", other);
			Engine.Frame ();
		} else if (name == "collide" && other != null) {
			target.SendMessage ("OnCollisionEnter", new Collision { collider = other });
			Engine.Frame ();
		} else if (name == "show" && words.Length == 1) {
			Show ();
		} else {
			return false;
		}
		return true;
	}

	static void Show ()
	{
		Console.WriteLine ("{0} (build index {1}), timeScale {2}, volume {3}, opl {4}, locii {5}", Application.loadedLevelName, Application.loadedLevel,
			Time.timeScale, AudioListener.volume, PlayerPrefs.GetInt ("opl"), PlayerPrefs.GetInt ("locii"));
		foreach (var g in Engine.scene) {
			var line = "  " + g.name + (g.activeSelf ? " active" : " hidden") + " at " + g.transform.position + " turned " + g.transform.eulerAngles;
			foreach (var script in g.GetComponents<MonoBehaviour> ().Where (b => !b.enabled))
				line += ", " + script.GetType ().Name + " disabled";
			var body = g.GetComponent<Rigidbody> ();
			if (body != null)
				line += ", isKinematic " + body.isKinematic;
			var collider = g.GetComponent<Collider> ();
			if (collider != null)
				line += ", isTrigger " + collider.isTrigger;
			var anim = g.GetComponent<Animation> ();
			if (anim != null)
				line += ", playing " + (anim.IsPlaying ("horseJump") ? "horseJump" : anim.IsPlaying ("horseRun") ? "horseRun" : "nothing");
			Console.WriteLine (line);
		}
	}
}
