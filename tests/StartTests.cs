using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void Job01_LauncherSplashLoadsEveryStageAndReachesTheMainMenu() => Fresh.Run(() =>
	{
		Play.Boot();
		Assert.True(cCore.mHasLoadedAppResources);
		Assert.True(cCore.isInMainMenu());
		Assert.Equal(cWindow_MainMenu_GameSaveSlots.STATE_PRESSSTART, cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mCurrentState);
		Assert.True(DBItem.mTotal > 1000);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void Job02_NewGameFromAnEmptySlotEntersMap1WithTheTypedName() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame("Tester");
		Assert.True(cCore.isInGame());
		Assert.Equal("Tester", hero.mPlayerData.mPlayerName);
		Assert.Equal(1, hero.mMapPosition.mMapIndex);
		Assert.True(File.Exists(Path.Combine(Play.DataDir, "SaveData", "gameBin5_0.txt")));
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
