/*
 * Boots the game to the main menu and starts a new game from the first slot, checking that
 * start-up loads every stage and item binding and that a new game enters map 1 under the typed
 * name. Each test ends by requiring an empty engine error log.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void LauncherSplashLoadsEveryStageAndReachesTheMainMenu() => Fresh.Run(() =>
	{
		Play.Boot();
		Assert.True(cCore.mHasLoadedAppResources);
		Assert.True(cCore.isInMainMenu());
		Assert.Equal(cWindow_MainMenu_GameSaveSlots.STATE_PRESSSTART, cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mCurrentState);
		Assert.True(DBItem.mTotal > 1000);
		// Every item the code binds by key is defined once the item data has loaded.
		foreach (System.Reflection.FieldInfo f in typeof(DBItemTQ).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
		{
			// Fields of other types are skipped, and the field's name is the failure message, so a
			// null binding names its key.
			if (f.FieldType == typeof(cItemData)) { Assert.True(f.GetValue(null) != null, f.Name); }
		}
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void NewGameFromAnEmptySlotEntersMap1WithTheTypedName() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame("Tester");
		Assert.True(cCore.isInGame());
		Assert.Equal("Tester", hero.mPlayerData.mPlayerName);
		Assert.Equal(1, hero.mMapPosition.mMapIndex);
		// Entering the game has already written slot 0's save file.
		Assert.True(File.Exists(Path.Combine(Play.DataDir, "SaveData", "gameBin5_0.txt")));
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
