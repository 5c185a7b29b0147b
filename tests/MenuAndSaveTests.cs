using System.IO;
using UnityEngine;
using Xunit;

public class MenuAndSaveTests
{
	// Screen points of the buttons as host/Scenes.cs lays them out (1280x720): message box OK, main-menu slot 0, its
	// delete button and Back, and the options window's buttons.
	const string OK = "click 490 210", SLOT0 = "click 190 360", DELETE = "click 790 80", BACK = "click 190 80";
	const string O_SAVE = "click 340 610", O_COMMAND = "click 340 530", O_EXIT = "click 340 290", O_CLOSE = "click 340 110";
	const string O_SHAKE = "click 940 610", O_VIBRATION = "click 940 530", O_AIM = "click 940 450", O_GUISCALE = "click 940 210", O_KEYS = "click 940 370";

	static string SaveFile => Path.Combine(Play.DataDir, "SaveData", "gameBin5_0.txt");

	// The hero's x as the save file holds it (the header: version and play data, then the main player up to his map position).
	static float SavedX()
	{
		using (var r = new BinaryReader(File.Open(SaveFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
		{
			r.ReadBytes(4 * 6 + 1 + 4 + 4 * 2 + 4 + 1);
			r.ReadInt32(); r.ReadString(); r.ReadBytes(4 * 6);
			return r.ReadSingle();
		}
	}

	// Restarts the program on the same data folder (saves and config kept) and runs it to the main menu.
	static void Restart()
	{
		GameHost.Start(Play.DataDir);
		Play.Do("wait 300");
	}

	[Fact]
	public void ModeButtonsInPlayerCreationReachTheGameSettings() => Fresh.Run(() =>
	{
		Play.Boot();
		Play.Do("press Return", SLOT0, "wait 30", "click 190 560", OK, "click 190 480", OK, "click 190 400", OK, "click 190 320", OK,
			"click 640 560", "type Modes", "press Return", "click 1090 80", "wait 300");
		Assert.True(cCore.isInGame());
		Assert.True(cGameSettings.MODE_HARDMODE);
		Assert.True(cGameSettings.MODE_PERMADEATH);
		Assert.True(cGameSettings.MODE_ROGUELIKE);
		Assert.False(cGameSettings.MODE_SPEEDRUN); // rogue-like turned speed run off
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void ASavedGameLoadsFromItsSlotAndADeletedOneIsGone() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame("Loader");
		cItemData apple = DBItem.getFromName("Apple");
		hero.mInventory.addItem(apple, 5);
		long apples = hero.mInventory.getQuantity(apple);
		Play.Do("hold D 90", "press F5", "wait 30");
		float x = hero.mMapPosition.mX;
		Assert.True(x > 367f);

		Restart();
		Play.Do("press Return", SLOT0, "wait 10", SLOT0, "wait 300");
		Assert.True(cCore.isInGame());
		Assert.Equal("Loader", Play.Hero.mPlayerData.mPlayerName);
		Assert.Equal(x, Play.Hero.mMapPosition.mX, 3);
		Assert.Equal(apples, Play.Hero.mInventory.getQuantity(apple));

		Restart();
		Play.Do("press Return", SLOT0, "wait 10", DELETE, "wait 5", OK, "wait 10");
		Assert.False(File.Exists(SaveFile));
		Assert.Single(Directory.GetFiles(Path.Combine(Play.DataDir, "SaveData_Deleted"), "gameBin5_0_DEL_*"));
		Assert.False(cGameSaveManager.mGameSaveData[0].isValid());

		// Back returns to "press start", and stays there.
		Play.Do(BACK, "wait 5");
		Assert.Equal(cWindow_MainMenu_GameSaveSlots.STATE_PRESSSTART, cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mCurrentState);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void OptionsSaveQuickSaveAndAutosaveWriteTheHerosPlace() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		Play.Do("hold D 60", "press F5", "wait 10");
		Assert.Equal(hero.mMapPosition.mX, SavedX(), 3);

		Play.Do("hold D 60", "press Escape", "wait 5", O_SAVE, "wait 10");
		Assert.False(cWindow_Options.mSpecificClassInstance.mIsActive);
		Assert.Equal(hero.mMapPosition.mX, SavedX(), 3);

		// A teleport saves first, where the hero stood.
		float before = hero.mMapPosition.mX;
		cGameChanger.teleport_SendAllPlayerEntitiesTo(before + 3f, hero.mMapPosition.mY, 1, null);
		Play.Do("wait 120");
		Assert.Equal(before, SavedX(), 3);
		Assert.Equal(before + 3f, hero.mMapPosition.mX, 1);

		float was = SavedX();
		Play.Do("hold D 60");
		cGameSaveManager.autoSave_ResetCount();
		Play.Do("wait " + (int)(cGameSettings.AUTOSAVE_DELAY_SECONDS * 60 - 60));
		Assert.Equal(was, SavedX(), 3);
		Play.Do("wait 120");
		Assert.Equal(hero.mMapPosition.mX, SavedX(), 3);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void OptionsSettingsAreKeptInTheConfigAndExitLeadsToTheMainMenu() => Fresh.Run(() =>
	{
		Play.NewGame();
		bool shake = cGameSettings.CAMERA_SHAKE_ENABLED, vibration = cGameSettings.VIBRATION_ENABLED, aim = cGameSettings.COMBAT_INVERTAIM;
		float scale = cGUI_UserScale.mTargetScale;
		Play.Do("press Escape", "wait 5");
		Assert.True(cWindow_Options.mSpecificClassInstance.mIsActive);
		Assert.True(cGameTimer.isPaused_Except(-1));
		// The SFX slider, held down at 30% of its width.
		Play.Do(O_SHAKE, O_VIBRATION, O_AIM, O_GUISCALE, "click 600 360", "hold Mouse0 10", O_CLOSE, "wait 5");
		Assert.False(cWindow_Options.mSpecificClassInstance.mIsActive);
		Assert.Equal(0.3f, cGameSettings.AUDIO_VOLUMEMULT_SFX, 2);
		Assert.NotEqual(scale, cGUI_UserScale.mTargetScale);
		float newScale = cGUI_UserScale.mTargetScale;

		// The keyboard remap: the map's row, then the new key, which then opens the map.
		Play.Do("press Escape", "wait 5", O_KEYS, "wait 5");
		Play.Click(cWindow_KeyboardRemap.mButtonKB_Map.mButton);
		Play.Do("press N", "press Escape", "wait 5", "press N", "wait 5");
		Assert.True(cWindow_Fullmap.mSpecificClassInstance.mIsActive);
		Play.Do("press Escape", "wait 5");

		// The command prompt: a typed command runs.
		Play.Do("press Escape", "wait 5", O_COMMAND, "wait 5", "type hardmode", "press Return", "wait 5", OK, "wait 5");
		Assert.True(cGameSettings.MODE_HARDMODE);

		// Exit to the main menu saves the game first.
		Play.Do("hold D 60", "press Escape", "wait 5", O_EXIT, "wait 5", OK, "wait 400");
		Assert.True(cCore.isInMainMenu());
		Assert.Equal(cWindow_MainMenu_GameSaveSlots.STATE_PRESSSTART, cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mCurrentState);
		Assert.Equal(Play.Hero.mMapPosition.mX, SavedX(), 3);

		// The config file is read back as the game's start reads it.
		cGameSettings.CAMERA_SHAKE_ENABLED = shake; cGameSettings.VIBRATION_ENABLED = vibration; cGameSettings.COMBAT_INVERTAIM = aim; cGUI_UserScale.mTargetScale = scale;
		Assert.True(cConfigManager.loadConfig());
		Assert.Equal(!shake, cGameSettings.CAMERA_SHAKE_ENABLED);
		Assert.Equal(!vibration, cGameSettings.VIBRATION_ENABLED);
		Assert.Equal(!aim, cGameSettings.COMBAT_INVERTAIM);
		Assert.Equal(newScale, cGUI_UserScale.mTargetScale);

		// From the title, Escape opens the options; their Exit quits the program.
		Play.Do("press Escape", "wait 5");
		Assert.True(cWindow_Options.mSpecificClassInstance.mIsActive);
		Play.Do(O_EXIT, "wait 5", OK, "wait 5");
		Assert.True(GameHost.Quit);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void SaveFileRoundTripIsExactAndTheReaderChecksTheVersion() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame("Rounder");
		cItemData apple = DBItem.getFromName("Apple");
		hero.mInventory.addItem(apple, 3);
		cGameChanger.reward_Give_AllPlayers(new cReward(cAction.crItemGive(apple, 2, cAction.crPlayerExp(50f))), false);
		cGameChanger.recipe_Unlock_FromAction(3);
		hero.mPlayerData.mCardInventory.modify_AddCard(DBCard.getSafe(1));
		Play.Do("hold D 30", "press F5", "wait 10");
		byte[] saved = File.ReadAllBytes(SaveFile);

		// Loaded from the main menu, as its slot does, and saved again: the same bytes.
		Restart();
		cGameSaveManager.setCurrentGameSaveIndex(0);
		cGameSaveData slot = cGameSaveManager.mCurrentGameSave;
		Assert.True(cGameSaveManager.load_CurrentGameFully());
		Assert.True(cGameSaveManager.saveCurrentGame_Immediately());
		Assert.Equal(saved, File.ReadAllBytes(SaveFile));

		// A header-only read stops after the slot preview; a file cut there still previews but cannot load.
		var header = new BinaryReader(new MemoryStream(saved));
		Assert.True(slot.load_BinaryContent(header, true));
		File.WriteAllBytes(SaveFile, saved[..(int)header.BaseStream.Position]);
		Assert.True(slot.load(true, true));
		Assert.Equal("Rounder", Play.Hero.mPlayerData.mPlayerName);
		Assert.False(slot.load(false));

		// Versions outside 7-18 are refused and leave the slot invalid.
		foreach (int version in new[] { 6, 19 })
		{
			byte[] b = (byte[])saved.Clone();
			System.BitConverter.GetBytes(version).CopyTo(b, 0);
			File.WriteAllBytes(SaveFile, b);
			Assert.False(slot.load(true, true));
			Assert.False(slot.isValid());
		}
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
