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

	/// <summary>To a map point as the game's teleports go (travel setup), once the fade is over.</summary>
	public static void TravelTo(float x, float y, int map)
	{
		cGameChanger.teleport_SendAllPlayerEntitiesTo(x, y, map, null);
		Do("wait 10");
		Assert.True(Until(() => cMapManager.mCurrentMapIndex == map && cFadeManager.mState == cFadeManager.STATE_CLEAR));
	}

	/// <summary>Holds the walking keys (W A S D) toward a map point, ten frames at a time, until the hero is there.</summary>
	public static void WalkTo(float x, float y)
	{
		for (int i = 0; i < 500; i++)
		{
			float dx = x - Hero.mMapPosition.mX, dy = y - Hero.mMapPosition.mY;
			string keys = (dx > 0.15f ? "+D" : dx < -0.15f ? "+A" : "") + (dy > 0.15f ? "+S" : dy < -0.15f ? "+W" : "");
			if (keys.Length == 0) { return; }
			Do("hold " + keys.Substring(1) + " 10");
		}
	}

	/// <summary>Walks up to the character from the south, Q until he is the offered interaction, then E opens his dialogue.</summary>
	public static void TalkTo(cCharacterData c)
	{
		cEntityPlaceholder p = c.mLinkedPlaceholder;
		Assert.True(Until(() =>
		{
			cEntity e = Hero.mPlayerData.mInteractionManager.mCurrentEntry?.mEntity;
			if (e != null && e == p.mLinkedEntity) { return true; }
			WalkTo(p.mMapPosition.mX, p.mMapPosition.mY + 0.9f);
			Do("press Q");
			return false;
		}, 60));
		Do("press E");
		Assert.True(Until(() => cDialogueManager.isActive()));
	}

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
