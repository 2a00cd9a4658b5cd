using UnityEngine;
using Xunit;

public class LevelTests
{
	static LevelTests ()
	{
		Scenes.Register ();
	}

	// Opens a scene as a fresh game would: nothing saved, not paused.
	internal static void Open (string scene, int opl = 0)
	{
		PlayerPrefs.SetInt ("opl", opl);
		PlayerPrefs.SetInt ("locii", 0);
		GAMEStates.ispauseActive = false;
		Engine.Load (scene);
		Engine.Frame ();
	}

	internal static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame ();
	}

	static GameObject Find (string name)
	{
		return Engine.Find (name);
	}

	[Fact]
	public void SetspeedStartsAndStopsArcade ()
	{
		Open ("Level1");
		var horse = Find ("Horse");
		horse.SendMessage ("setspeed");
		Frames (60);
		Assert.Equal (1, horse.transform.position.z, 3);
		horse.SendMessage ("setspeed");
		Frames (60);
		Assert.Equal (1, horse.transform.position.z, 3);
	}
}
