/// <summary>
/// Static reset sequences for three transitions: starting a new game, loading a new map, and
/// leaving a game for the main menu. A new-game reset clears game modes, the speedrun timer, the
/// databases, the managers and non-player entities. A map-load reset deactivates and clears map
/// entities, objects, items, projectiles and effects, then applies the given difficulty. Returning
/// to the main menu first dismounts active player entities and deactivates their creature parties,
/// runs the map-load reset with a null difficulty, then resets audio, GUI, camera and two-player
/// state. Some resets, such as the UFO beam and debris bursts, run in more than one sequence.
/// </summary>
public class cResetManager
{
	public static void reset_PrepareForNewGame()
	{
		// Every game-mode flag is switched off and the speedrun clock returns to 0:0:0.
		cGameSettings.MODE_HARDMODE = false;
		cGameSettings.MODE_PERMADEATH = false;
		cGameSettings.MODE_SPEEDRUN = false;
		cGameSettings.MODE_ROGUELIKE = false;
		cGameSettings.SPEEDRUN_TIME_H = 0;
		cGameSettings.SPEEDRUN_TIME_M = 0;
		cGameSettings.SPEEDRUN_TIME_S = 0f;
		DBTreasure.resetToEmpty_ForNewGame();
		DBSwitch.resetToEmpty_ForNewGame();
		DBPOI.resetToEmpty_ForNewGame();
		DBDialogue.resetToEmpty_ForNewGame();
		DBLock.resetToEmpty_ForNewGame();
		DBAbility.resetToEmpty_ForNewGame();
		DBCharacter.resetToEmpty_ForNewGame_();
		DBEntity.resetToEmpty_ForNewGame();
		DBFaction.resetToEmpty_ForNewGame();
		DBQuest.resetToEmpty_ForNewGame();
		DBRecipe.resetToEmpty_ForNewGame();
		DBItem.resetToEmpty_ForNewGame();
		cFishingGameManager.fishingJournal_ResetForNewGame();
		cWeatherManager.resetToNewGame();
		cGameChangerTQ.resetForNewGame();
		DBTutorialTQ.resetForNewGame();
		// The achievement database is reset only when its instance exists.
		if (DBAchievement.mInstance != null)
		{
			DBAchievement.mInstance.resetToEmpty_ForNewGame();
		}
		cGameTimer.resetForNewGame();
		cLevelManager.resetToEmpty_ForNewGame();
		cGameChangerTQ.UFOBeam_Reset();
		cRandomMiniBoss.resetToEmpty_ForNewGame();
		cEntityExtension_PortalPersonal.staticContainer_ResetAll();
		cRecipeActivity.resetToEmpty_ForNewGame();
		cVisualLogManager.resetToEmpty_ForNewGame();
		cQuickEffect_DebrisBurst.resetToEmpty_ForNewGame();
		cSummonManager.reset_ClearAll_DoesntKillEntities_ONLYuseWhenClearningMap();
		cFishingGameManager.deactivate_Now_All_FromLeaveGame();
		// Runs last, clearing all entities except players.
		cEntity.container_ClearAll_ExceptPlayers();
	}

	public static void reset_PrepareForNewMapLoad(cDifficultySettings difficultySettingsIn_CanBeNull)
	{
		cMapPresenter.entity_DeactivateAll();
		cEntityPlaceholder.container_ClearAll();
		cMapPresenter.mapObject_DeactivateAll();
		cMapObjectPlaceholder.container_ClearAll();
		cMapPresenter.mapItem_DeactivateAll();
		cMapPresenter.mapText_DeactivateAll();
		cProjectile.container_ClearAll();
		cMapHPBar.container_ClearAll_();
		cCloud_2DRPG.container_ClearAll();
		cPlayer.allPlayers_ResetClassManagersFromMapChange();
		cChunkManager.resetAll_PrepareForMapLoading();
		cGameChangerTQ.UFOBeam_Reset();
		// The caller's difficulty, which may be null, is passed straight to
		// cDifficultySettings.setDifficulty.
		cDifficultySettings.setDifficulty(difficultySettingsIn_CanBeNull);
		cDialogueManager.choice_Clear(false);
		cQuickEffect_DebrisBurst.resetToEmpty_ForNewGame();
		cQuickEffect_DragonWing.resetToEmpty_ForNewGame();
		cQuickEffect_CrystalBean.resetToEmpty_ForNewGame();
		cQuickEffect_TeleportNPC_Appear.resetToEmpty_ForNewGame();
		cQuickEffect_WaterRipple.resetToEmpty_ForNewGame();
		cSummonManager.reset_ClearAll_DoesntKillEntities_ONLYuseWhenClearningMap();
		cFishingGameManager.deactivate_Now_All_FromLeaveGame();
	}

	public static void reset_PrepareExitGameAndReturnToMainMenu()
	{
		cEntity entity = null;
		// Walks the save's player-entity slots, skipping empty ones.
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
		{
			entity = cGameSaveManager.mPlayerEntitiesInGameSave[i];
			if (!(entity == null))
			{
				if (entity.mIsActive)
				{
					// Only active entities are dismounted; creature parties of inactive ones are
					// still deactivated below.
					cGameChanger.mount_ExitIMMEDIATELY_NoAnimation(cGameSaveManager.mPlayerEntitiesInGameSave[i], true);
				}
				for (int j = 0; j < entity.mPlayerData.mCreatureParty_EntityList_Total; j++)
				{
					entity.mPlayerData.mCreatureParty_EntityList[j].setActive(false);
				}
			}
		}
		// The map-load reset runs here with a null difficulty, after mounts and party members are
		// handled.
		reset_PrepareForNewMapLoad(null);
		cPlayer.staticContainer_SceneChange_PrepareAllPlayers();
		cAudioAmbienceManager.resetAllFromGameExit();
		cBackgroundManager.resetAllFromGameExit();
		cDialogueManager.resetAllFromGameExit();
		cGlitchManager.resetAllFromGameExit();
		cMapPresenter.setActive(false);
		cGUIManager.resetAllFromGameExit();
		cMapManager.resetMapInventoriesCompletely_ForNewGame();
		cCamera.zoom_ResetImmediately();
		cCamera.shake_ResetImmediately();
		cEntityExtension_PortalPersonal.staticContainer_ResetAll();
		DBPOI.resetToEmpty_ForNewGame();
		cRecipeActivity.resetToEmpty_ForNewGame();
		cVisualLogManager.resetToEmpty_ForNewGame();
		cGameChangerTQ.resetForNewGame();
		cWindow_BossHP.ensureResetAndClosed(true, true);
		cQuickEffect_DebrisBurst.resetToEmpty_ForNewGame();
		// Two-player mode is switched off, player type 2's entity gets player state 2, and player
		// 2 is detached and deactivated.
		if (cPlayer.m2PlayerModeActive)
		{
			cPlayer.m2PlayerModeActive = false;
			cGameSaveManager.playerEntity_GetFromPlayerType(2).mPlayerData.setPlayerState(2);
			cPlayer player2 = cPlayer.getPlayer2();
			if (player2 != null)
			{
				player2.setCurrentlyControllingEntity(null, false);
				player2.setPlayerActive(false);
			}
		}
		cCardGameManager.resetFromReturnToMainMenu();
	}
}
