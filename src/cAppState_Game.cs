/*
 * Game-scene app state. Start sends play back to the splash scene if the splash was never
 * initialised; otherwise it registers itself with cCore, hides its object and runs the first setup
 * hook. init_StartAndLoadNowEverythingIsReady then re-shows the object, fades in and initialises
 * the map and path systems. It binds each active player to a saved entity, falling back to a
 * companion, builds the camera follow list and loads the map, then revives or marks dead each
 * party creature. updateManual ticks the game subsystems each frame and polls the static
 * mReturnToMainMenuRequested flag to leave for the main menu.
 */
using UnityEngine;

public class cAppState_Game : cAppState
{
	//
	public static bool mReturnToMainMenuRequested		= false;
	//
	public static cAppState_Game mSpecificClassInstance	= null;

	//-
	private void Awake()
	{
		// Runs in Awake, so the in-game mark is already set before this or any other object's
		// Start runs in the scene.
		cCore.setIsInGame();
	}

	//-
	void Start()
	{
		//
		cAppState_Game.mReturnToMainMenuRequested = false;
		cAppState_Game.mSpecificClassInstance = this;

		//Security, if user presses play on scene "sceneAppState_Game" instead
        if (cAppState_Splash.mHasSplashBeenInit == false)
        {
			//
			cUtil.scene_Load("sceneAppState_Splash");
			//
			Destroy(this);
        }
        else
        {
			cAppState_Game.mReturnToMainMenuRequested = false;

			//
			cCore.appState_SetCurrent(this);
			// The object stays inactive until init_StartAndLoadNowEverythingIsReady turns it on,
			// and until then updateManual returns at once because activeInHierarchy is false.
			this.gameObject.SetActive(false);

			//
			init_BeforeCameraReady();
        }
	}

	//-
	public override void init_StartAndLoadNowEverythingIsReady()
	{
		// Second setup phase. Managers are initialised first, then players are bound to entities,
		// camera following is built, the map is loaded, and last the party creatures are repaired.
		cUtil.log("cAppState_Game - init_StartAndLoadNowEverythingIsReady()");

		//
		this.gameObject.SetActive(true);

		//
		cFadeManager.init();
		//
		cSceneChanger.load_ProcessJustLoaded();

		//
		cFadeManager.request_FadeFromBlack_AsssumedAlreadyBlack(1.0f, null);

		//
		cSceneChanger.load_ProcessJustLoaded();
		// The carry-over list is emptied here and refilled below with each bound player entity
		// before the map load.
		cMapManager.carryOverEntityList_Reset();

		//
		cLightManager.setSpeed(0.20f);
		cWeatherManager.sizeSync_Apply();

		//
		cGameSaveManager.playerEntity_FindAndSetCompanionEntity_FromGameLoad();
		//
		DBTreasure.reset_FinallyCopyAllDefaultInvToCurrent();

		//
		cPathFinding_2DTopDown.init();
		// Path finding, presenter, map manager and chunk manager are set up before the player
		// loop, which places entities on the map and later parents creatures to the presenter's
		// entity node.
		cMapPresenter.init();
		cMapPresenter.setActive(true);
		//
		cMapManager.init();
		cChunkManager.init();

		//
		cPlayer lPlayer = null;
		// For each active player slot, take the saved entity at its controlling index, possibly
		// swap it for a companion, then activate it, place it and register it.
		for (int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i ++) //MOD_menu
		{
			//
			lPlayer = cPlayer.mStaticContainer_Array[i];
			if (lPlayer.mIsActive_)
			{
				//
				lPlayer.initFromEnterGame();

				//"catch ... true"
				cEntity lSelectedPlayerEntity = cGameSaveManager.playerEntity_GetSafe(lPlayer.mControllingEntity_OriginalIndexInPlayerEntityArray, false);
				// playerEntity_GetSafe may return null, so each later use of lSelectedPlayerEntity
				// checks for it.
				if (lSelectedPlayerEntity != null)
					lSelectedPlayerEntity.mSpineHelper_Base.mGameObject.SetActive(true);

				//catch "new game" events where the player spawned dead
				if (lSelectedPlayerEntity != null && lSelectedPlayerEntity.mPlayerData.mPlayerType == cPlayerData.TYPE_MAIN_PLAYER)
				{
					//"resync to companion"
					if (lPlayer.mIsControllingCompanion_FromLoadedGameSaveFileUseOnly == true)
					{
						// When the save recorded this player controlling a companion, switch to
						// the first companion unless its state is 4; binding the player to it
						// happens in the block below.
						cEntity lTempCheckCompanionEntity = cGameSaveManager.playerEntity_GetFirstCompanionEntity(false);
						if (lTempCheckCompanionEntity != null && lTempCheckCompanionEntity.mPlayerData.mPlayerState != 4)
						{
							lSelectedPlayerEntity = lTempCheckCompanionEntity;
							lSelectedPlayerEntity.mPlayerData.setPlayerState(cPlayerData.STATE_ACTIVE_IN_PARTY);
						}
					}
					//"new game"
					else if (lSelectedPlayerEntity.mIsDead == true)
					{
						// New game with a dead main character: switch to the first companion only
						// if it is in the party and alive; otherwise the dead entity stays
						// selected.
						cEntity lTempCheckCompanionEntity = cGameSaveManager.playerEntity_GetFirstCompanionEntity(false);
						if (lTempCheckCompanionEntity != null && lTempCheckCompanionEntity.mPlayerData.mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY && lTempCheckCompanionEntity.mIsDead == false)
						{
							lSelectedPlayerEntity = lTempCheckCompanionEntity;
							lPlayer.setCurrentlyControllingEntity(lSelectedPlayerEntity);
							lSelectedPlayerEntity.mPlayerData.setPlayerState(cPlayerData.STATE_ACTIVE_IN_PARTY);
						}
					}
				}

				//
				if (lSelectedPlayerEntity != null)
				{
					//
					lSelectedPlayerEntity.mPlayerData.setPlayerState(cPlayerData.STATE_ACTIVE_IN_PARTY);

					//
					cUtil.log("SETTING PLAYER! index=" + lPlayer.mPlayerIndexInContainer + ", etemp PT =" + lSelectedPlayerEntity.mPlayerData.mPlayerType);
					// Bind control, show the entity and move its transform to its map position, so
					// its scene placement matches the loaded save.
					lPlayer.setCurrentlyControllingEntity(lSelectedPlayerEntity);
					lSelectedPlayerEntity.setActive(true);
					lSelectedPlayerEntity.transform.position = lSelectedPlayerEntity.mMapPosition.getUnityPosition();
					lSelectedPlayerEntity.setSortingOrder(0); //FIXED_ISOWORLD - cEntity
					//
					if (lSelectedPlayerEntity.mEntityData.mSpineAnim_OnInit != null)
						lSelectedPlayerEntity.mEntityData.mSpineAnim_OnInit.play(lSelectedPlayerEntity.mSpineHelper_Current_Ref); //["idle"] (spineIdle)
					//
					cGameChangerTQ.equip_SyncAllSpine_FromGameLoad(lSelectedPlayerEntity);
					lSelectedPlayerEntity.recalc_Entity(false);

					//
					cMapManager.carryOverEntityList_Add(lSelectedPlayerEntity);

					//
					lSelectedPlayerEntity.syncPlayer_EntityNameAndHPBarFromChange();
				}

				//
				lPlayer.mInputManager_Mem.setMostRecentlyUsedInputMethod(lPlayer.mInputManager_Mem.mMostRecentlyUsedInputMethod, true);
			}
		}

		//If using Mobile, activate the thumbpads
		if (cUtil.isMobile() == true)
		{
			// On mobile the thumbpads are shown and synced; on other platforms they are hidden.
			cWindow_Thumbpads.mSpecificClassInstance.setActive(true);
			cWindow_Thumbpads.mSpecificClassInstance.sync();
		}
		else
		{
			cWindow_Thumbpads.mSpecificClassInstance.setActive(false);
		}

		//
		cWindow_PlayerStats.mSpecificClassInstance.setActive(true);
		cWindow_Minimap.mSpecificClassInstance.setActive(true); //weird "is sync'd after window activatino because of orders..."
		// The blood-corner window is switched on and then straight off, so it ends up hidden.
		cWindow_Corners_Blood.mSpecificClassInstance.setActive(true);
		cWindow_Corners_Blood.mSpecificClassInstance.setActive(false);

		//
		if (cWindow_Minimap.mSpecificClassInstance != null) //sometimes null when no player is currently active?
			cWindow_Minimap.mSpecificClassInstance.mLinkedPlayer = cPlayer.getMainPlayer();

		//
		if (cWindow_PlayerStats.mSpecificClassInstance_Player2)
			cWindow_PlayerStats.mSpecificClassInstance_Player2.setActive(false);
		// Player 2's stats and hotbar windows are hidden if present; Unity's bool conversion
		// treats missing or destroyed objects as false.
		if (cWindow_Hotbar.mSpecificClassInstance_Player2)
			cWindow_Hotbar.mSpecificClassInstance_Player2.setActive(false);



		//Build Following
		//
		cCamera.followTargetEntity_ClearAll();
		//
		int lOrderCount;

		//
		cEntity[] lQualifyingEntities = new cEntity[cGameSaveManager.mPlayerEntitiesInGameSave.Length];
		// Gather alive, player-controlled, in-party entities. lOrderCount is how many qualify,
		// e.g. three saved entities with one dead gives 2; a count of 0 triggers the respawn paths
		// below.
		lOrderCount = 0;
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i ++)
		{
			//Note is loaded, catch "no companions"
			if (cGameSaveManager.mPlayerEntitiesInGameSave[i] == null)
				continue;

			//Note = "getFirstCompanionEntity()" - disabled - "hides monsters that are controlled by game" :(
			if (cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsDead == false && cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer != null && //
			   (cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY))
			{
				lQualifyingEntities[lOrderCount] = cGameSaveManager.mPlayerEntitiesInGameSave[i];
				lOrderCount ++;
			}
		}

		//
		if (lOrderCount <= 0)
		{
			// No entity qualified: each in-party or player-controlled entity is moved to its saved
			// spawn position, and the camera follows only the one belonging to the main player.
			for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i ++)
			{
				if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null)
				{
					cUtil.log(cTextCol.gold("Respawning all dead players on game load PlayerEntity#" + i + ", State=" + cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState));
					if (cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY ||
					    cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer != null)
					{
						//
						cGameSaveManager.mPlayerEntitiesInGameSave[i].mMapPosition.set(cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mSpawnPosition);

						//hero
						if (cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer.isMainPlayer())
							cCamera.followTarget_Add(cGameSaveManager.mPlayerEntitiesInGameSave[i]);
					}
				}
			}
		}
		else
		{
			// At least one entity qualified, so follow targets are rebuilt from the active
			// entities.
			cCamera.followTargetEntity_ResyncAllActiveEntities(false);
		}
		//
		cCamera.followTarget_TeleportToInstantly(false);

		//
		if (cGameSettings.MODE_ROGUELIKE)
			cRogueManager.fullyInit();
		


		//
		if (cGameSettings.MODE_ROGUELIKE)
		{
			//
			if (cRogueManager.mLoadTemp_IsOnBossFloor)
			{
				// In roguelike mode the boss or hub flag picks a fixed map; otherwise the camera's
				// current map index is loaded.
				cMapManager.loadMap(cDBMap.DBM_BOSS_STAIRS_200, true, -1000.0f, -1000.0f, false); //boss load
			}
			else if (cRogueManager.mLoadTemp_IsOnHubWorld)
			{
				cMapManager.loadMap(cDBMap.DBM_HUB_STAIRS_250, true, -1000.0f, -1000.0f, false); //hub world load
			}
			else
			{
				cMapManager.loadMap(cCamera.mMapPosition.mMapIndex, true, -1000.0f, -1000.0f, false); //SKIP_MAPTRANSFER - cAppState_Game - enter game after loading game save
			}
			// Both flags are one-shot and are cleared after use so a later load does not reuse
			// them.
			cRogueManager.mLoadTemp_IsOnBossFloor = false;
			cRogueManager.mLoadTemp_IsOnHubWorld = false;
		}
		else
		{
			cMapManager.loadMap(cCamera.mMapPosition.mMapIndex, true, -1000.0f, -1000.0f, false); //SKIP_MAPTRANSFER - cAppState_Game - enter game after loading game save
		}
		// The auto-save counter restarts once the map has loaded.
		cGameSaveManager.autoSave_ResetCount();


		//
		cMapText lTemp = cMapText.container_SpawnNew();
		// container_SpawnNew can return null, so the transition text is only set up and hidden
		// when one was obtained.
		if (lTemp != null)
		{
			lTemp.initFromNewData(cConstantStrings.TRANSITION, cColor.mColor_Black, Vector2.zero);
			lTemp.setActive(false);
		}

		//
		if (lOrderCount <= 0)
		{
			// Same zero case as above, now after the map load: respawn all player entities and
			// resync the presenter.
			cGameChanger.death_RespawnAllPlayerEntities(false);
			cMapPresenter.sync_Main(false); //exposed void - m_fix - needed on reload editor, until Unity stops crashing!
		}


		//
		cCamera.followTarget_TeleportToInstantly(false);
		//
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i ++)
		{
			//Note is loaded, Note = "getFirstCompanionEntity()" - disabled - "hides monsters that are controlled by game" :(
			if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null &&
			    cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsActive == true && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState != 0 && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState != 2)
			{
				// Only entities that are active and whose state is neither 0 nor 2 get their
				// dead-or-idle animation synced.
				cGameSaveManager.mPlayerEntitiesInGameSave[i].syncPlayer_AnimationDeadOrIdleFromEnterGame(true);
			}
		}

		//
		for (int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i ++) //MOD_menu
		{
			// Second pass over active players, after the entities are bound, so the stats window
			// syncs to the entity chosen above and each hotbar is shown and synced.
			lPlayer = cPlayer.mStaticContainer_Array[i];
			if (lPlayer.mIsActive_)
			{
				//
				lPlayer.mPlayerWindow.mWindow_PlayerStats.syncAllToEntity(lPlayer.mCurrentlyControllingEntity, true, true);

				//
				lPlayer.mPlayerWindow.mWindow_Hotbar.setActive(true);
				lPlayer.mPlayerWindow.mWindow_Hotbar.sync();
			}
		}

		//Make sure "Party" entities are valid and the games safe!
		cPlayerData lTempPlayerData = null;
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i ++)
		{
			//Note is loaded, Note = "getFirstCompanionEntity()" - disabled - "hides monsters that are controlled by game" :(
			if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null)
			{
				// Owners that are active and not in state 0 or 2 keep creatures with HP above 0
				// that are not flagged out of game, resetting their scale and recalculating them;
				// all others are marked dead.
				lTempPlayerData = cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData;

				//for respawns
				if (cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsActive == true && lTempPlayerData.mPlayerState != 0 && lTempPlayerData.mPlayerState != 2)
				{
					for (int in1 = 0; in1 < lTempPlayerData.mCreatureParty_EntityList_Total; in1 ++)
					{
						//spawn if no creature text
						if (lTempPlayerData.mCreatureParty_EntityList[in1].mStatHP_ > 0 && lTempPlayerData.mCreatureParty_EntityList[in1].mCreaturePartyData.mTemporariliyNotInGame == false)
						{
							//
							lTempPlayerData.mCreatureParty_EntityList[in1].transform.localScale = Vector3.one;
							lTempPlayerData.mCreatureParty_EntityList[in1].recalc_Entity(false);
						}
						else
						{
							lTempPlayerData.mCreatureParty_EntityList[in1].mIsDead = true;
							lTempPlayerData.mCreatureParty_EntityList[in1].mCreaturePartyData.mEntityState_Current = cEntityPlaceholder.STATE_DEAD;
						}
						//
						lTempPlayerData.mCreatureParty_EntityList[in1].mCreaturePartyData.mTemporariliyNotInGame = false;
						// In both branches every creature ends up parented under the presenter's
						// entity node.
						lTempPlayerData.mCreatureParty_EntityList[in1].transform.SetParent(cMapPresenter.mParentNode_Entity);
					}
				}
				else
				{
					for (int in1 = 0; in1 < lTempPlayerData.mCreatureParty_EntityList_Total; in1 ++)
					{
						//
						lTempPlayerData.mCreatureParty_EntityList[in1].mCreaturePartyData.mTemporariliyNotInGame = true;
						// An inactive owner, or one in state 0 or 2, has every creature flagged
						// out of game and dead.
						lTempPlayerData.mCreatureParty_EntityList[in1].mIsDead = true;
						lTempPlayerData.mCreatureParty_EntityList[in1].mCreaturePartyData.mEntityState_Current = cEntityPlaceholder.STATE_DEAD;
						//
						lTempPlayerData.mCreatureParty_EntityList[in1].transform.SetParent(cMapPresenter.mParentNode_Entity);
					}
				}
			}
		}

		//Note may cause issues without followers synced properly!
		cCamera.followTargetEntity_ResyncAllActiveEntities(false);
	}

	//-
	public void sceneChange_ReturnToMainMenu()
	{
		//
		cCore.appState_SetCurrent(null);
		// Clears the current state and disables this component before game, GUI and fade state are
		// reset and the main menu scene is loaded.
		this.enabled = false;

		//
		cResetManager.reset_PrepareExitGameAndReturnToMainMenu();
		cGUIManager.resetAllFromGameExit();
		cFadeManager.resetFromSceneChange();
		cUtil.scene_Load("sceneAppState_MainMenu");
	}

	//- UPDATE - DO SWAP, UNITY BUG!
	public override void updateManual()
	{
		//back-up catch
		if (this.gameObject.activeInHierarchy == false)
			return;

		//
		if (cAppState_Game.mReturnToMainMenuRequested)
		{
			// The flag is cleared before leaving, so the request is handled once; the return skips
			// the rest of this frame's ticks.
			cAppState_Game.mReturnToMainMenuRequested = false;
			sceneChange_ReturnToMainMenu();
			return;
		}

		// Subsystems are ticked in this fixed order every frame while the object is active.
		cGameTimer.updateManual();
		cGameSaveManager.autoSave_Update();
		cMapManager.updateManual();
		cLightManager.updateManual();
		cDialogueManager.updateManual();
		cGlitchManager.updateManual();

		//
		cRecipeActivity.updateStatic();

		//
		cSummonManager.updateManual();

		//
		if (cWindow_Dialogue.mSpecificClassInstance)
			cWindow_Dialogue.mSpecificClassInstance.updateManual2();

		//
		if (cGameSaveManager.mCurrentGameSave != null && (cUtil.isUniversalTimeActiveThisFrame_1000ms() == true)) //OPTIMIZATION
		{
			//
			cGameSaveDataTQ lSaveData = (cGameSaveDataTQ)cGameSaveManager.mCurrentGameSave;
			// Play time advances only on frames where the 1000 ms universal tick is active,
			// written through ref into the save data's hour, minute and second fields.
			cUtil.updateTimePlayedGame(ref lSaveData.mTimePlayed_H, ref lSaveData.mTimePlayed_M, ref lSaveData.mTimePlayed_S);
		}

		//
		cCardGameManager.updateManual();

		//
		if (cWindow_Message.mSpecificClassInstance)
			cWindow_Message.mSpecificClassInstance.updateManual2();
		// Each window is ticked only if its instance exists.
		if (cWindow_Hotbar.mSpecificClassInstance)
			cWindow_Hotbar.mSpecificClassInstance.updateManual2();
		if (cWindow_Hotbar.mSpecificClassInstance_Player2)
			cWindow_Hotbar.mSpecificClassInstance_Player2.updateManual2();
		if (cWindow_SaveAnimation.mSpecificClassInstance)
			cWindow_SaveAnimation.mSpecificClassInstance.updateManual2();
		if (cWindow_Minimap.mSpecificClassInstance)
			cWindow_Minimap.mSpecificClassInstance.updateManual2();
		if (cWindow_JoypadAssign.mSpecificClassInstance)
			cWindow_JoypadAssign.mSpecificClassInstance.updateManual2();

		//
		cFadeManager.updateManual();
		DBPOI.updateManual();
		DBCharacter.updateManual();
		cTimeOfDayManager.updateManual();

		//
		cPathFinding_2DTopDown.updateManual();

		//
		cFishingGameManager.updateManual();

	}
}
