using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, as its engine scripts do: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game the way host/ does (GameHost: the same scene builders and frame loop) and drives it
/// with the host's input script, as a player would.
/// </summary>
public static class Play
{
	public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "game_tests_" + Environment.ProcessId);

	/// <summary>Starts the program from its launcher and runs it to the main menu, with no saves on disk.</summary>
	public static void Boot()
	{
		if (Directory.Exists(DataDir)) { Directory.Delete(DataDir, true); }
		GameHost.Start(DataDir);
		Do("wait 300");
	}

	/// <summary>From the main menu: a new game in the first slot, named by typing, entered on map 1.</summary>
	public static cEntity NewGame(string name = "Hero")
	{
		Boot();
		Do("press Return", "click 190 360", "wait 30", "click 640 560", "type " + name, "press Return", "click 1090 80", "wait 300");
		return Hero;
	}

	public static cEntity Hero => cGameSaveManager.playerEntity_Get(0, false);

	/// <summary>Runs lines of the host's input script (README, "Start").</summary>
	public static void Do(params string[] lines)
	{
		Assert.True(GameHost.RunScript(lines));
	}

	/// <summary>A left click on the button's own spot, as the player sees it.</summary>
	public static void Click(cGUIButton b) => Do("click " + (int)b.getScreenCentre().x + " " + (int)b.getScreenCentre().y, "wait 5");

	/// <summary>Runs frames until the condition holds; false if it never did within maxFrames.</summary>
	public static bool Until(Func<bool> condition, int maxFrames = 600)
	{
		for (int i = 0; i < maxFrames; i++)
		{
			if (condition()) { return true; }
			GameHost.Run(1);
		}
		return condition();
	}
}
