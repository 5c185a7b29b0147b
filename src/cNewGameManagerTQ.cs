/*
 * Builds a fresh game by resetting the shared managers and the TQ save data, then setting the
 * clock, the game modes and three player entities in a fixed order. Mode flags are copied from the
 * player-creation window into cGameSettings before any entity is set up, because
 * newGame_Create_Sub_SetupEntity branches on MODE_ROGUELIKE. Each entity is first cleared by
 * reset_PlayerEntity and then given its type, state and name. After that,
 * newGame_Create_Sub_SetupEntity gives it items and a hotbar, recalculates it, fills its stats and
 * places it on the map. The save is written only when the caller asks for it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class cNewGameManagerTQ : cNewGameManager
{
	/// <summary>
	/// Default map position for every entity set up without an override; in roguelike mode the map
	/// index is replaced with 1 after this position is copied.
	/// </summary>
	public static cMapPosition NEWGAME_STARTINGPOSITION = new cMapPosition( 366.5f, 702.5f, 1); 

	public static int DEBUG_MAINQUESTPOSITIONS_Position = 0;
	public static cMapPosition[] DEBUG_MAINQUESTPOSITIONS = new cMapPosition[]
	{
		new cMapPosition( 387.5f, 621.5f, 0 ), //after training
		new cMapPosition(319.5f, 543.5f, 0), //cave
		new cMapPosition(526.5f, 488.5f, 0), //talk to eve first time
		new cMapPosition(741.5f, 548.5f, 0), //get fishing rod (fishing cliff behind sign)
		new cMapPosition(128f, 722f, 0), //spiralhillscamp
		new cMapPosition(189.5f, 595.5f, 0), //bandit camp
		new cMapPosition(443f, 120f, 0), //northerncave
		new cMapPosition(300f, 108f, 0), //haunted cave
		new cMapPosition(294f, 377f, 0), //south cave
		new cMapPosition(143f, 90f, 45), //underworld town
		new cMapPosition(195f, 482f, 44), //underworld onyx cave
		new cMapPosition(165f, 373f, 00), // start crypt
		new cMapPosition(242, 584, 46), //thebiding
		new cMapPosition(458f, 339f, 48) //western cave
	};


	/// <summary>
	/// Start position used only for the AI companion in slot 2; the other two slots fall back to
	/// NEWGAME_STARTINGPOSITION.
	/// </summary>
	public static cMapPosition NEWGAME_COMPANION_STARTINGPOSITION = new cMapPosition(347.5f, 534.5f, 0); //town before training most west area


	/// <summary>
	/// Written into player slot 1's name during newGame_Create, before setupEntityAsRandom runs on
	/// that slot.
	/// </summary>
	public const string PLAYER2_DEFAULT_NAME_FIRSTTIMEACTIVATED_DECTED_DONTCHANGETHIS = "NULL"; //this is what dectects if first time entering and giving a name
	public const string PLAYER2_DEFAULT_NAME_REAL = "Second Soul";


	public cNewGameManagerTQ() : base()
	{
		// Points the inherited mInstance at this object as soon as it is constructed.
		mInstance = this;
	}

	public static void reset_GameSave( cGameSaveDataTQ saveDataIn )
	{
		saveDataIn.reset();
	}

	/// <summary>
	/// Returns an entity to a blank starting state: it takes the first entry of the starting-data
	/// array, clears player data and inventory, sets level 0 and marks it alive.
	/// </summary>
	public static void reset_PlayerEntity( cEntity e )
	{
		e.mEntityData = DBEntity.mEntityData_PlayerStartingDataArray[0];

		e.mPlayerData.resetToEmpty_ForLoading();
		e.mPlayerData.mLevel = 0;
		e.mIsDead = false;

		e.mInventory.resetToEmpty_ForLoading();
	}

	/// <summary>
	/// Callers must pass a cGameSaveDataTQ, or the cast below throws InvalidCastException. The
	/// result is true when saveAfter is false; otherwise it is whatever saveCurrentGame returns.
	/// </summary>
	public static bool newGame_Create( cGameSaveData saveDataIn, bool saveAfter = true )
	{
		cGameSaveDataTQ mGameSaveData = (cGameSaveDataTQ)saveDataIn;


		//GameSaveData
		cResetManager.reset_PrepareForNewGame();

		reset_GameSave(mGameSaveData);

		// The save is marked valid only after it has been reset, so it never reports valid while
		// still holding old data.
		mGameSaveData.setValidState_Valid();

		cGameSaveManager.playerEntity_Reset_PrepareForGameLoad();
		cPlayer.getMainPlayer().mIsControllingCompanion_FromLoadedGameSaveFileUseOnly = false;


		//TIME SETTINGS
		cTimeOfDayManager.mHour = 10;
		// Together with the hour set just above, every new game starts at 10:30 on Monday.
		cTimeOfDayManager.mMinute = 30;
		cTimeOfDayManager.mDayOfWeek = (int) cTimeOfDayManager.eDayOfWeek.Monday;


		//MODE SETTINGS
		if (cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance != null && cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mPlayerCreationModule != null)
		{
			// Flags are read only when both the save-slot window and its creation module exist;
			// otherwise cGameSettings keeps its current mode values, and those are what get
			// written to the save preview below.
			cGameSettings.MODE_HARDMODE = cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mPlayerCreationModule.mModeButton_HardMode.mModeEnabled;
			cGameSettings.MODE_PERMADEATH = cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mPlayerCreationModule.mModeButton_PermaDeath.mModeEnabled;
			cGameSettings.MODE_SPEEDRUN = cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mPlayerCreationModule.mModeButton_SpeedRun.mModeEnabled;
			cGameSettings.MODE_ROGUELIKE = cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mPlayerCreationModule.mModeButton_RogueLike.mModeEnabled;
		}

		// These preview fields mirror the final mode flags so the save slot can show them without
		// loading the game.
		mGameSaveData.mMode_PreviewOnly_HardMode = cGameSettings.MODE_HARDMODE;
		mGameSaveData.mMode_PreviewOnly_PermaDeath = cGameSettings.MODE_PERMADEATH;
		mGameSaveData.mMode_PreviewOnly_SpeedRun = cGameSettings.MODE_SPEEDRUN;
		mGameSaveData.mMode_PreviewOnly_RogueMode = cGameSettings.MODE_ROGUELIKE;

		if( cGameSettings.MODE_ROGUELIKE )
		{
			// Roguelike state is initialised and reset here, before any entity setup, because
			// entity setup reads the same mode flag.
			cRogueManager.fullyInit();
			cRogueManager.reset_ForNewGame_(false);
			cRandomMiniBoss.resetToEmpty_ForNewGame();
		}


		cLevelManager.mCurrentLevelIndex = 1;



		//Player0 SETUP
		cEntity e0 = cGameSaveManager.playerEntity_Get(0, true);
		reset_PlayerEntity(e0);
		e0.mPlayerData.setPlayerType(cPlayerData.TYPE_MAIN_PLAYER);
		e0.mPlayerData.setPlayerState(cPlayerData.STATE_ACTIVE_IN_PARTY);

		// Runs after reset_PlayerEntity, so the values chosen in character creation land on the
		// cleared entity instead of being wiped by the reset.
		if (cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance != null &&  cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mPlayerCreationModule != null)
		{
			cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mPlayerCreationModule.copyCreationValuesOverToEntity(e0, true, false);
		}
		newGame_Create_Sub_SetupEntity(e0);


		//Player1 SETUP
		cEntity e1 = cGameSaveManager.playerEntity_Get(1, true);
		reset_PlayerEntity(e1);
		// Slot 1 is the benched, hidden second player: it gets the sentinel name and a random
		// look, and starts at the default position.
		e1.mPlayerData.mPlayerName = PLAYER2_DEFAULT_NAME_FIRSTTIMEACTIVATED_DECTED_DONTCHANGETHIS;
		cGUIModule_PlayerCreation.setupEntityAsRandom(e1.mPlayerData);
		e1.mPlayerData.setPlayerType(cPlayerData.TYPE_PLAYER_2);
		e1.mPlayerData.setPlayerState(cPlayerData.STATE_BENCHED_AND_HIDDEN);
		newGame_Create_Sub_SetupEntity(e1);


		//Player2 SETUP
		cEntity e2 = cGameSaveManager.playerEntity_Get(2, true);
		reset_PlayerEntity(e2);
		e2.mPlayerData.mPlayerName = "Nameless";
		cGUIModule_PlayerCreation.setupEntityAsRandom(e2.mPlayerData);
		// The companion entity is also kept in the save manager's companion field; it starts
		// waiting on the map at its own start position.
		cGameSaveManager.mPlayerEntitiesInGameSave_Companion = e2;
		e2.mPlayerData.setPlayerType(cPlayerData.TYPE_AI_COMPANION);
		e2.mPlayerData.setPlayerState(cPlayerData.STATE_WAITING_ON_MAP_NOTUNLOCKEDYET);
		newGame_Create_Sub_SetupEntity(e2, NEWGAME_COMPANION_STARTINGPOSITION);


		// With saveAfter false the new game exists only in memory and true is returned without
		// writing.
		if(saveAfter == false)
		{
			return true;
		}

		return cGameSaveManager.saveCurrentGame();
	}
		


	/// <summary>
	/// Gives one entity its starting kit. Roguelike mode adds extra supplies, five weapons,
	/// crafting skills at level 5 and an equipped sword; the normal kit is food, gold and cloth
	/// clothes. It then fills the hotbar, recalculates, tops up HP, MP and SP, and places the
	/// entity, using mapPositionOverride when it is non-null.
	/// </summary>
	private static void newGame_Create_Sub_SetupEntity(cEntity e, cMapPosition mapPositionOverride = null )
	{
		// Stays null outside roguelike mode, so the equip step below is skipped and the entity
		// starts with nothing in hand.
		cItem testWeaponEquip = null;
		if(cGameSettings.MODE_ROGUELIKE)
		{
			e.mInventory.addItem(DBItemTQ.rGold, 100);
			e.mInventory.addItem(DBItemTQ.rBreadRoll_S, 5);
			e.mInventory.addItem(DBItemTQ.rApple, 20);
			e.mInventory.addItem(DBItemTQ.rWater, 20);
			e.mInventory.addItem(DBItemTQ.rHealth_S, 25);

			e.mInventory.addItem(DBItemTQ.rWood_Shiv, 1);
			e.mInventory.addItem(DBItemTQ.rCrudeWood_ShortBow, 1);
			e.mInventory.addItem(DBItemTQ.rWood_GlowingStick, 1);
			testWeaponEquip =  e.mInventory.addItem(DBItemTQ.rWood_Sword, 1);
			e.mInventory.addItem(DBItemTQ.rWood_Axe, 1);

			e.mInventory.addItem(DBItemTQ.rCloth_Vest, 1);
			e.mInventory.addItem(DBItemTQ.rCloth_Shorts, 1);
			e.mInventory.addItem(DBItemTQ.rCloth_Sandals, 1);

			// Skills are indexed by each skill's database index, so mSkill must already be sized
			// to the skill database when this runs.
			e.mPlayerData.mSkill[DBSkillTQ.rCraft_Cooking.mIndexInDatabase].mLevel = 5;
			e.mPlayerData.mSkill[DBSkillTQ.rCraft_Fishing.mIndexInDatabase].mLevel = 5;
			e.mPlayerData.mSkill[DBSkillTQ.rCraft_Mining.mIndexInDatabase].mLevel = 5;
			e.mPlayerData.mSkill[DBSkillTQ.rCraft_JewelSmith.mIndexInDatabase].mLevel = 5;
			e.mPlayerData.mSkill[DBSkillTQ.rCraft_Smelting.mIndexInDatabase].mLevel = 5;
			e.mPlayerData.mSkill[DBSkillTQ.rCraft_WeaponSmith.mIndexInDatabase].mLevel = 5;
			e.mPlayerData.mSkill[DBSkillTQ.rCraft_ArmourSmith.mIndexInDatabase].mLevel = 5;
			e.mPlayerData.mSkill[DBSkillTQ.rCraft_MagicWeaving.mIndexInDatabase].mLevel = 5;
			e.mPlayerData.mSkill[DBSkillTQ.rCraft_Alchemy.mIndexInDatabase].mLevel = 5;
		}
		else
		{
			e.mInventory.addItem(DBItemTQ.rGold, 100);
			e.mInventory.addItem(DBItemTQ.rBreadRoll_S, 5);
			e.mInventory.addItem(DBItemTQ.rApple, 6);
			e.mInventory.addItem(DBItemTQ.rWater, 3);
			e.mInventory.addItem(DBItemTQ.rCloth_Vest, 1);
			e.mInventory.addItem(DBItemTQ.rCloth_Shorts, 1);
			e.mInventory.addItem(DBItemTQ.rCloth_Sandals, 1);
		}

		

		// Slots 0–3 and 15–18 hold the same four items; slot 3 and slot 18 point at the health
		// potion even in normal mode, where no potions are given.
		e.mPlayerData.mHotbarMain.getHotbarSlot(0).set(DBItemTQ.rBreadRoll_S);
		e.mPlayerData.mHotbarMain.getHotbarSlot(1).set(DBItemTQ.rApple);
		e.mPlayerData.mHotbarMain.getHotbarSlot(2).set(DBItemTQ.rWater);
		e.mPlayerData.mHotbarMain.getHotbarSlot(3).set(DBItemTQ.rHealth_S);

		e.mPlayerData.mHotbarMain.getHotbarSlot(15).set(DBItemTQ.rBreadRoll_S);
		e.mPlayerData.mHotbarMain.getHotbarSlot(16).set(DBItemTQ.rApple);
		e.mPlayerData.mHotbarMain.getHotbarSlot(17).set(DBItemTQ.rWater);
		e.mPlayerData.mHotbarMain.getHotbarSlot(18).set(DBItemTQ.rHealth_S);

		if(testWeaponEquip != null)
		{
			cGameChanger.equip_RequestEquipItem(testWeaponEquip, e, DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase);
		}



		// Recalculation must come before the three stat copies below, so current HP, MP and SP
		// start equal to the freshly computed totals including the equipped weapon.
		e.recalc_Entity();

		e.mStatHP_ = e.mStatTHP;
		e.mPlayerData.mStatMP = e.mPlayerData.mStatTMP;
		e.mPlayerData.mStatSP = e.mPlayerData.mStatTSP;

		e.mMapPosition.set(mapPositionOverride != null ? mapPositionOverride : NEWGAME_STARTINGPOSITION); 
		if(cGameSettings.MODE_ROGUELIKE)
		{
			// In roguelike mode every entity, including the companion with its override, ends up
			// on map index 1.
			e.mMapPosition.setMapIndex(1);
		}
		// The spawn point is copied after the roguelike map change, so it always matches the
		// entity's final start position.
		e.mPlayerData.mSpawnPosition.set(e.mMapPosition);
	}
}
