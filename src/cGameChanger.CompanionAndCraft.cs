/*
 * Static game-flow helpers for creature parties, companion switching and crafting; each takes a
 * player, entity or crafting window and changes shared game state directly. The creature-party
 * helpers remove a stored party, or hide and later restore a player's party creatures when that
 * player leaves or rejoins, carrying each creature's HP across the gap in its party data. The
 * companion helpers search cGameSaveManager.mPlayerEntitiesInGameSave to unlock the other player
 * entity, hand control to it, or give it wait or follow orders, then resync player windows.
 * Crafting runs from craft_ShowWindow, which binds a crafting module to a map object, to
 * craft_StartCrafting, which checks ingredients, moves them into a free cRecipeActivity and adds
 * buff potency. craft_CancelCrafting cancels that activity and refreshes every window showing it.
 */
using Spine.Unity;
using UnityEngine;

public partial class cGameChanger
{
	/* CREATURE PARTY */
	public static void creatureParty_RequestPermaDeleteFromStorage_Fulfil(cPlayer p)
	{
		// The party to delete is whatever storage the creature-manage window is synced to, so
		// nothing happens unless that window exists and has a synced storage.
		if (p == null || p.mPlayerWindow == null || p.mPlayerWindow.mWindow_CreatureManage == null || p.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedCreatureStorage == null)
		{
			return;
		}
		cCreatureParty party = p.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedCreatureStorage;
		if (party == null)
		{
			return;
		}
		// The storage list lives in the controlled entity's player data, not on the cPlayer
		// itself.
		cPlayerData mPlayerData = p.mCurrentlyControllingEntity.mPlayerData;
		bool found = false;
		// Storages are matched by reference, and only the first match is removed by shifting later
		// entries left. For example, with a total of 4 and a match at index 1, entry 2 moves to 1
		// and entry 3 moves to 2. The last slot keeps its old reference but falls outside the
		// total once it is decremented.
		for (int i = 0; i < mPlayerData.mCreatureParty_Storage_Total; i++)
		{
			if (mPlayerData.mCreatureParty_Storage[i] == party)
			{
				found = true;
				for (int j = i; j < mPlayerData.mCreatureParty_Storage_Total - 1; j++)
				{
					mPlayerData.mCreatureParty_Storage[j] = mPlayerData.mCreatureParty_Storage[j + 1];
				}
				break;
			}
		}
		// The count shrinks only on a match, so a storage that is not in the list leaves the
		// player data untouched.
		if (found)
		{
			mPlayerData.mCreatureParty_Storage_Total--;
		}
		// The manage window closes in both cases, so it no longer shows the deleted storage.
		p.mPlayerWindow.mWindow_CreatureManage.setActive(false, true);
	}

	/// <summary>
	/// Reverses creatureParty_DeactivateAllFromPlayer2LeftGame: it clears that method's not-in-game
	/// flag and state 3, then puts each party creature back beside its leader with the HP stored
	/// when it was hidden.
	/// </summary>
	public static void creatureParty_SpawnAllFromPlayer2JoinGame(cPlayer p)
	{
		if (p == null || p.mCurrentlyControllingEntity == null || p.mCurrentlyControllingEntity.mPlayerData == null)
		{
			return;
		}
		cEntity entity = null;
		cCreatureParty party = null;
		// Only slots below the list total are visited, and null slots are skipped.
		for (int i = 0; i < p.mCurrentlyControllingEntity.mPlayerData.mCreatureParty_EntityList_Total; i++)
		{
			entity = p.mCurrentlyControllingEntity.mPlayerData.mCreatureParty_EntityList[i];
			if (entity != null)
			{
				party = entity.mCreaturePartyData;
				party.mTemporariliyNotInGame = false;
				party.mEntityState_Current = 1;
				// A creature whose party has no leader ends the whole method with return, so list
				// entries after it are not processed.
				cEntity partyLeader = party.mCreatureParty_BelongToPartyLeader;
				if (partyLeader == null)
				{
					return;
				}
				// The linked entity is placed at the leader's X and Y, with -1 passed as the map
				// index argument.
				teleport_SendEntityTo(party.mLinkedEntity, partyLeader.mMapPosition.mX, partyLeader.mMapPosition.mY, -1, true);
				entity.resetFromRespawn(1f);
				entity.recalc_Entity(true);
				// The stored HP is assigned after the respawn reset and recalculation, so it is
				// the value left on the entity when the HP bar is set next.
				entity.mStatHP_ = party.mStatHP_Stored;
				entity.entityName_SyncToCreatureName();
				entity.mapHPBar_Get(true).set(party.mLinkedEntity.mStatHP_, party.mLinkedEntity.mStatTHP);
				creatureParty_FinallyPutCreatureOnMap(entity, false);
			}
		}
	}

	/// <summary>
	/// Hides each active party creature of a leaving player without removing it from the list, so
	/// creatureParty_SpawnAllFromPlayer2JoinGame can restore it later.
	/// </summary>
	public static void creatureParty_DeactivateAllFromPlayer2LeftGame(cPlayer p)
	{
		if (p == null || p.mCurrentlyControllingEntity == null || p.mCurrentlyControllingEntity.mPlayerData == null)
		{
			return;
		}
		cEntity entity = null;
		for (int i = 0; i < p.mCurrentlyControllingEntity.mPlayerData.mCreatureParty_EntityList_Total; i++)
		{
			entity = p.mCurrentlyControllingEntity.mPlayerData.mCreatureParty_EntityList[i];
			if (!(entity == null) && entity.mIsActive)
			{
				cCreatureParty mCreaturePartyData = entity.mCreaturePartyData;
				// A creature that is already dead is stored at 0 HP, so on rejoin it comes back
				// with 0 HP.
				mCreaturePartyData.mStatHP_Stored = ((!entity.mIsDead) ? entity.mStatHP_ : 0f);
				// The creature is flagged dead and loses its name label and HP bar. Scaling the
				// transform to zero hides it visually while the object itself stays in place.
				entity.mIsDead = true;
				entity.entityName_Remove();
				entity.mapHPBar_Remove();
				mCreaturePartyData.mEntityState_Current = 3;
				mCreaturePartyData.mTemporariliyNotInGame = true;
				entity.transform.localScale = Vector3.zero;
			}
		}
	}

	/* RENAME CREATURE/PARTY MEMBER */
	public static void creatureParty_SetName_CurrentlyManaged(cPlayer p, string nameIn)
	{
		// Renaming is done only while the creature-manage window is open.
		if (p == null || p.mPlayerWindow == null || p.mPlayerWindow.mWindow_CreatureManage == null || !p.mPlayerWindow.mWindow_CreatureManage.mIsActive)
		{
			return;
		}
		// A live creature entity takes priority over a storage entry. Only the entity also needs
		// its on-map name label resynced; in both cases the window is resynced to show the new
		// name.
		if (p.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedEntity != null && p.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedEntity.mCreaturePartyData != null)
		{
			p.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedEntity.mCreaturePartyData.mName = nameIn;
			p.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedEntity.entityName_SyncToCreatureName();
			p.mPlayerWindow.mWindow_CreatureManage.sync();
		}
		else if (p.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedCreatureStorage != null)
		{
			p.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedCreatureStorage.mName = nameIn;
			p.mPlayerWindow.mWindow_CreatureManage.sync();
		}
	}

	/* CREDITS */
	public static void credits_Show(cPlayer p)
	{
		// Shows one OK message box with fixed credits text and title to the given player.
		cWindow_Message.mSpecificClassInstance.reqNew_OK(p, "The art, animation, programming, music & mapping were created by one person\n\nJordan - Beltano\n\nThank you so much for your support!", null, "9th Dawn III");
	}

	/* COMPANION ALLIES */
	public static cEntity companion_GetCurrentEntityThatIsntPlayerControlled_InParty()
	{
		// A linear scan that returns the first saved player entity that is active, alive, in
		// player state 1 and has no controlling player, or null if none qualifies.
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
		{
			if (!(cGameSaveManager.mPlayerEntitiesInGameSave[i] == null) && cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsActive && !cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsDead && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState == 1 && cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer == null)
			{
				return cGameSaveManager.mPlayerEntitiesInGameSave[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Returns null for a null player. If the player controls an entity of player type 3, the
	/// result is the entity of type 1 for the main player and of type 2 otherwise; for any other
	/// type it is the first companion entity, filtered by mustBeActive.
	/// </summary>
	public static cEntity companion_GetOtherEntity_FromPlayer(cPlayer sourcePlayer, bool mustBeActive)
	{
		if (sourcePlayer == null)
		{
			return null;
		}
		if (sourcePlayer.mCurrentlyControllingEntity.mPlayerData.mPlayerType == 3)
		{
			if (sourcePlayer.isMainPlayer())
			{
				return cGameSaveManager.playerEntity_GetFromPlayerType(1);
			}
			return cGameSaveManager.playerEntity_GetFromPlayerType(2);
		}
		return cGameSaveManager.playerEntity_GetFirstCompanionEntity(false, false, mustBeActive);
	}

	/// <summary>
	/// Finds the first saved entity of player type 3 in player state 4, switches it to state 1 and
	/// gives it the same spawn position as the unlocking player's entity. Returns false and logs
	/// when there is none.
	/// </summary>
	public static bool companion_UnlockNext(cPlayer sourcePlayer)
	{
		cEntity lockedCompanion = null;
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
		{
			if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerType == 3 && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState == 4)
			{
				lockedCompanion = cGameSaveManager.mPlayerEntitiesInGameSave[i];
				break;
			}
		}
		if (lockedCompanion == null)
		{
			cUtil.log("Could not find a locked companion!");
			return false;
		}
		lockedCompanion.mPlayerData.setPlayerState(1);
		lockedCompanion.mPlayerData.mSpawnPosition.set(sourcePlayer.mCurrentlyControllingEntity.mPlayerData.mSpawnPosition);
		DBTutorialTQ.notify_Companion_Unlocked(sourcePlayer);
		if (sourcePlayer.mPlayerWindow != null)
		{
			sourcePlayer.mPlayerWindow.sync_FromCompanionStateChanged(false);
		}
		// The achievement call runs on every successful unlock.
		DBAchievement.processAchievement(DBAchievementTQ.aCompanion_Unlock, true);
		return true;
	}

	/// <summary>
	/// Switches the player's control to the other entity. Each failed check returns early; when
	/// showErrorMessages is set it shows the error as a modal box if the call came from the player
	/// menu, or as a visual log line otherwise, and plays the fail sound.
	/// </summary>
	public static void companion_ToggleControlling(cPlayer sourcePlayer, bool isFromPlayerMenu = false, bool showErrorMessages = true, bool isFromDeath = false)
	{
		if (sourcePlayer == null)
		{
			return;
		}
		cEntity currentEntity = sourcePlayer.mCurrentlyControllingEntity;
		cEntity otherEntity = null;
		if (currentEntity == null)
		{
			return;
		}
		otherEntity = companion_GetOtherEntity_FromPlayer(sourcePlayer, true);
		if (otherEntity == null || otherEntity.mPlayerData == null)
		{
			if (showErrorMessages)
			{
				if (isFromPlayerMenu)
				{
					cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(sourcePlayer, cTextCol.red(cLanguage.COMPANION_SWITCH_CANNOT), null);
				}
				else
				{
					cVisualLogManager.addGeneric(cTextCol.red(cLanguage.COMPANION_SWITCH_CANNOT));
				}
				cAudioSFX.play(cAudioSFXTQ.sCompanionToggle_Fail, 1f);
			}
			return;
		}
		// The other entity already has a controlling player, which produces the separate occupied
		// message.
		if (otherEntity.mControlledByPlayer != null)
		{
			if (showErrorMessages)
			{
				if (isFromPlayerMenu)
				{
					cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(sourcePlayer, cTextCol.red(cLanguage.COMPANION_SWITCH_CANNOT_OCCUPIED), null);
				}
				else
				{
					cVisualLogManager.addGeneric(cTextCol.red(cLanguage.COMPANION_SWITCH_CANNOT_OCCUPIED));
				}
				cAudioSFX.play(cAudioSFXTQ.sCompanionToggle_Fail, 1f);
			}
			return;
		}
		// A dead entity, one outside camera scope, or one still in player state 4 cannot take
		// control.
		if (otherEntity.mIsDead || !otherEntity.mMapPosition.isInCameraScope() || otherEntity.mPlayerData.mPlayerState == 4)
		{
			if (showErrorMessages)
			{
				if (isFromPlayerMenu)
				{
					cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(sourcePlayer, cTextCol.red(cLanguage.COMPANION_SWITCH_CANNOT), null);
				}
				else
				{
					cVisualLogManager.addGeneric(cTextCol.red(cLanguage.COMPANION_SWITCH_CANNOT));
				}
				cAudioSFX.play(cAudioSFXTQ.sCompanionToggle_Fail, 1f);
			}
			return;
		}
		// Switches triggered by death skip the mount-transition checks, so control can still pass
		// while either entity is entering, exiting or starting up a mount.
		if (!isFromDeath)
		{
			if (otherEntity.mExtension_Mount != null && otherEntity.mExtension_Mount.isEnteringOrExitingOrStartingUp())
			{
				if (showErrorMessages)
				{
					if (isFromPlayerMenu)
					{
						cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(sourcePlayer, cTextCol.red(cLanguage.COMPANION_SWITCH_CANNOT), null);
					}
					else
					{
						cVisualLogManager.addGeneric(cTextCol.red(cLanguage.COMPANION_SWITCH_CANNOT));
					}
					cAudioSFX.play(cAudioSFXTQ.sCompanionToggle_Fail, 1f);
				}
				return;
			}
			if (currentEntity.mExtension_Mount != null && currentEntity.mExtension_Mount.isEnteringOrExitingOrStartingUp())
			{
				if (showErrorMessages)
				{
					if (isFromPlayerMenu)
					{
						cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(sourcePlayer, cTextCol.red(cLanguage.COMPANION_SWITCH_CANNOT), null);
					}
					else
					{
						cVisualLogManager.addGeneric(cTextCol.red(cLanguage.COMPANION_SWITCH_CANNOT));
					}
					cAudioSFX.play(cAudioSFXTQ.sCompanionToggle_Fail, 1f);
				}
				return;
			}
		}
		// Control is handed over first; only then are both entities reset to state 1 when active,
		// taken out of fishing and dismounted.
		sourcePlayer.setCurrentlyControllingEntity(otherEntity, true);
		if (otherEntity.mIsActive)
		{
			otherEntity.mPlayerData.setPlayerState(1);
		}
		if (currentEntity.mIsActive)
		{
			currentEntity.mPlayerData.setPlayerState(1);
		}
		otherEntity.resetFromJustTeleported(false);
		currentEntity.resetFromJustTeleported(false);
		otherEntity.syncPlayer_EntityNameAndHPBarFromChange();
		currentEntity.syncPlayer_EntityNameAndHPBarFromChange();
		if (otherEntity.isFishing())
		{
			cFishingGameManager.deactivate_Now(otherEntity.mPlayerData.mFishingGameData, null);
		}
		if (currentEntity.isFishing())
		{
			cFishingGameManager.deactivate_Now(currentEntity.mPlayerData.mFishingGameData, null);
		}
		mount_RequestExit(otherEntity, null, true);
		mount_RequestExit(currentEntity, null, true);
		// The other player's windows are also resynced when that player is active, because the set
		// of controlled entities has changed for both players.
		sourcePlayer.mPlayerWindow.sync_SyncAllPlayerWindows_Everything(false);
		cPlayer otherPlayer = cPlayer.getOtherPlayer(sourcePlayer);
		if (otherPlayer != null && otherPlayer.mIsActive_ && otherPlayer.mPlayerWindow != null)
		{
			otherPlayer.mPlayerWindow.sync_SyncAllPlayerWindows_Everything(false);
		}
		// The entity just released resumes fighting its last hit target, provided the AI manager
		// still considers that target valid.
		if (currentEntity.mPlayerData.mAI_LastHitEntity != null && cAIManagerTQ.isCombatTargetValid(currentEntity, currentEntity.mPlayerData.mAI_LastHitEntity, true))
		{
			cAIManagerTQ.setCombatTarget(currentEntity, currentEntity.mPlayerData.mAI_LastHitEntity);
		}
		cVisualLogManager.addGeneric(cLanguage.COMPANION_SWITCH_SUCCESS(otherEntity));
		// Camera follow targets are resynced because the controlled entity has changed.
		cCamera.followTargetEntity_ResyncAllActiveEntities(false);
		cAudioSFX.play(cAudioSFXTQ.sCompanionToggle, 1f);
	}

	/// <summary>
	/// Puts the other entity into player state 3 where it stands and resets it. Does nothing when
	/// that entity is missing or dead.
	/// </summary>
	public static void companion_SetInstructionForOther_Wait(cPlayer sourcePlayer)
	{
		cEntity companion = companion_GetOtherEntity_FromPlayer(sourcePlayer, false);
		if (companion == null || companion.mIsDead)
		{
			return;
		}
		companion.mPlayerData.setPlayerState(3);
		companion.resetFromJustTeleported(false);
		if (sourcePlayer.mPlayerWindow != null)
		{
			sourcePlayer.mPlayerWindow.sync_FromCompanionStateChanged(false);
		}
	}

	/// <summary>
	/// Puts the other entity back into state 1 and teleports it to the controlling entity's tile on
	/// the same map, with an appear effect drawn one sorting order above the controller.
	/// </summary>
	public static void companion_SetInstructionForOther_Follow(cPlayer sourcePlayer)
	{
		cEntity companion = companion_GetOtherEntity_FromPlayer(sourcePlayer, false);
		if (companion == null || companion.mIsDead)
		{
			return;
		}
		companion.mPlayerData.setPlayerState(1);
		cEntity mCurrentlyControllingEntity = sourcePlayer.mCurrentlyControllingEntity;
		if (mCurrentlyControllingEntity != null)
		{
			teleport_SendEntityTo(companion, mCurrentlyControllingEntity.mMapPosition.mX, mCurrentlyControllingEntity.mMapPosition.mY, mCurrentlyControllingEntity.mMapPosition.mMapIndex, false);
			cQuickEffect_TeleportNPC_Appear.request(mCurrentlyControllingEntity.transform.position, mCurrentlyControllingEntity.mSortingGroup.sortingOrder + 1);
		}
		companion.resetFromJustTeleported(false);
		// The map presenter, name label, HP bar and animation are resynced after the teleport so
		// the companion shows correctly at its new place.
		cMapPresenter.sync_Main(false);
		companion.syncPlayer_EntityNameAndHPBarFromChange();
		companion.syncPlayer_AnimationDeadOrIdleFromEnterGame(true);
		if (sourcePlayer.mPlayerWindow != null)
		{
			sourcePlayer.mPlayerWindow.sync_FromCompanionStateChanged(false);
		}
	}

	/* CRAFTING */
	public static void craft_ShowWindow(cEntity entityIn, cMapObject sourceMapObjectIn)
	{
		// Does nothing without map object data. entityIn is assumed to be controlled by a player
		// with a window.
		if (sourceMapObjectIn == null || sourceMapObjectIn.mMapObjectData == null)
		{
			return;
		}
		cPlayer mControlledByPlayer = entityIn.mControlledByPlayer;
		cWindow_Crafting mWindow_Crafting = mControlledByPlayer.mPlayerWindow.mWindow_Crafting;
		// With no running activity at this map position, opening is refused if the other player
		// has a crafting window open whose source lies within 0.2 of this object. When an activity
		// exists, no such check is made and the window attaches to it.
		cRecipeActivity activity = cRecipeActivity.findFromMapPosition(sourceMapObjectIn.mMapPosition);
		if (activity == null)
		{
			cPlayer otherPlayer = cPlayer.getOtherPlayer(mControlledByPlayer);
			if (otherPlayer != null && otherPlayer.mIsActive_ && otherPlayer.mPlayerWindow != null && otherPlayer.mPlayerWindow.mWindow_Crafting != null && otherPlayer.mPlayerWindow.mWindow_Crafting.mIsActive && otherPlayer.mPlayerWindow.mWindow_Crafting.mMapPosition_Source_Mem != null && otherPlayer.mPlayerWindow.mWindow_Crafting.mMapPosition_Source_Mem.isInRange(sourceMapObjectIn.mMapPosition, 0.2f, 0.2f))
			{
				cWindow_QuickMessage.request(cLanguage.PLAYER_OTHERPLAYERISUSINGTHIS, true);
				return;
			}
		}
		// The window is fully initialised before the module lookup. The lookup may leave the
		// associated skill null, and without a module no window opens.
		mWindow_Crafting.fullyInit();
		cSkillData mAssociatedSkillToRecipeResult_CanBeNull = null;
		cWindow_CraftingModule associatedCraftWindow = DBMapObjectTQ.getAssociatedCraftWindow(mWindow_Crafting, sourceMapObjectIn.mMapObjectData, ref mAssociatedSkillToRecipeResult_CanBeNull);
		if (associatedCraftWindow != null)
		{
			mWindow_Crafting.setModuleAndSkill(associatedCraftWindow, mAssociatedSkillToRecipeResult_CanBeNull);
			entityIn.mControlledByPlayer.mPlayerWindow.requestWindow_CraftWindow(mWindow_Crafting);
			mWindow_Crafting.craftState_SetFromRecipeActivity(sourceMapObjectIn.mMapPosition, activity, true, false);
		}
	}

	/// <summary>
	/// Validates and starts a craft for the window's resolved recipe at the requested quantity. A
	/// quantity of zero or less shows an error; larger values are capped at 999.
	/// </summary>
	public static void craft_StartCrafting(cWindow_Crafting w)
	{
		if (w == null || w.mRecipeResolvedCurrent == null)
		{
			return;
		}
		if (w.mCurrentRequestedQuantity <= 0)
		{
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(w.mLinkedPlayer, cLanguage.CRAFT_ERROR_PLEASECHOOSEQUANTITY, null);
			return;
		}
		w.mCurrentRequestedQuantity = Mathf.Min(w.mCurrentRequestedQuantity, 999);
		cEntity crafter = w.mLinkedPlayer.mCurrentlyControllingEntity;
		cInventory mInventory = crafter.mInventory;
		string errorText = "";
		cWindow_Message_Entry errorMessage = null;
		// For recipe type 0, each ingredient needs the quantity times its per-unit amount; for
		// example, quantity 3 with 2 per unit requires 6. Every shortage is added to the text,
		// while the message item shows the per-unit amount.
		if (w.mRecipeResolvedCurrent.mType == 0)
		{
			for (int i = 0; i < w.mRecipeResolvedCurrent.mIngredients.Length; i++)
			{
				if (mInventory.getQuantity(w.mRecipeResolvedCurrent.mIngredients[i].mItemData) < w.mCurrentRequestedQuantity * w.mRecipeResolvedCurrent.mIngredients[i].mQuantityNeeded)
				{
					errorText = errorText + w.mRecipeResolvedCurrent.mIngredients[i].mItemData.getName_WithQuantity(w.mCurrentRequestedQuantity * w.mRecipeResolvedCurrent.mIngredients[i].mQuantityNeeded) + " " + cLanguage.CRAFT_ERROR_REQUIRED + "!\n";
					if (errorMessage == null)
					{
						// The error message is created on the first shortage but not shown yet, so
						// all shortages can be collected into it.
						errorMessage = cWindow_Message.mSpecificClassInstance.reqNew_OK_NotYet(w.mLinkedPlayer, cLanguage.GUI_MESSAGE_TITLE_ERROR, "", null);
					}
					errorMessage.addItem(w.mRecipeResolvedCurrent.mIngredients[i].mItemData, w.mRecipeResolvedCurrent.mIngredients[i].mQuantityNeeded);
				}
			}
			// Buff-type slots whose item is no longer in the inventory are emptied before
			// crafting.
			for (int j = 0; j < w.mItemDataSlots.mCurrentTotalSlots; j++)
			{
				if (w.mItemDataSlots.mItemDataSlot[j] != null && w.mItemDataSlots.mItemDataSlot[j].mCraftData_CanBeNull != null && w.mItemDataSlots.mItemDataSlot[j].mCraftData_CanBeNull.isBuff() && mInventory.getQuantity(w.mItemDataSlots.mItemDataSlot[j]) <= 0L)
				{
					w.mItemDataSlots.mItemDataSlot[j] = null;
				}
			}
		}
		else if (w.mRecipeResolvedCurrent.mType == 1)
		{
			// For recipe type 1, each slot's baked quantity is checked against the inventory, and
			// each shortage adds a generic line.
			for (int k = 0; k < w.mItemDataSlots.mCurrentTotalSlots; k++)
			{
				if (w.mItemDataSlots.mItemDataSlot[k] != null && w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[k] > 0L && mInventory.getQuantity(w.mItemDataSlots.mItemDataSlot[k]) < w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[k])
				{
					errorText = errorText + cLanguage.CRAFT_ERROR_DONTHAVEENOUGHITEMSGENERIC + "\n";
					if (errorMessage == null)
					{
						errorMessage = cWindow_Message.mSpecificClassInstance.reqNew_OK_NotYet(w.mLinkedPlayer, cLanguage.GUI_MESSAGE_TITLE_ERROR, "", null);
					}
				}
			}
		}
		// On any shortage, one combined message is shown and nothing is consumed.
		if (errorMessage != null)
		{
			errorMessage.mDescription = cLanguage.GUI_CRAFT_NOTENOUGHINGREDIENTS + "\n" + errorText;
			errorMessage.requestShowNow();
			return;
		}
		// The activity remembers the window's source map position, which craft_ShowWindow uses to
		// find it again.
		cRecipeActivity activity = cRecipeActivity.findFree();
		activity.startActivity(w, w.mRecipeResolvedCurrent, w.mCurrentRequestedQuantity, w.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData);
		activity.mMapPosition_Mem.set(w.mMapPosition_Source_Mem);
		float potency = 0f;
		cItemData item = null;
		// Each filled slot with a baked quantity above zero adds points through the recipe's
		// related skill, contributes its item potency and is then removed from the inventory.
		if (w.mRecipeResolvedCurrent.mType == 0)
		{
			for (int l = 0; l < w.mItemDataSlots.mCurrentTotalSlots; l++)
			{
				item = w.mItemDataSlots.mItemDataSlot[l];
				cUtil.log("Has item=" + (w.mItemDataSlots.mItemDataSlot[l] != null) + ", baked quan=" + w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[l]);
				if (item != null && w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[l] > 0L)
				{
					activity.startActivity_SetItemSlot_AddPointsNow(l, item, w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[l], w.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mSkill[activity.mRecipe.mRelatedSkill.mIndexInDatabase]);
					if (item.mCraftData_CanBeNull != null)
					{
						cUtil.log("Adding item potency to final buff from: " + item.mItemName + " pot=" + item.mCraftData_CanBeNull.mPotency);
						potency += item.mCraftData_CanBeNull.mPotency;
					}
					mInventory.removeQuantity(item, w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[l], false, false);
				}
			}
		}
		else if (w.mRecipeResolvedCurrent.mType == 1)
		{
			for (int m = 0; m < w.mItemDataSlots.mCurrentTotalSlots; m++)
			{
				item = w.mItemDataSlots.mItemDataSlot[m];
				if (item != null && w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[m] > 0L)
				{
					activity.startActivity_SetItemSlot_AddPointsNow(m, item, w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[m], w.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mSkill[activity.mRecipe.mRelatedSkill.mIndexInDatabase]);
					if (item.mCraftData_CanBeNull != null)
					{
						cUtil.log("Adding item potency to final buff from: " + item.mItemName + " pot=" + item.mCraftData_CanBeNull.mPotency);
						potency += item.mCraftData_CanBeNull.mPotency;
					}
					mInventory.removeQuantity(item, w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[m], false, false);
				}
			}
		}
		// A unique buff is added only when the recipe defines one (index 0 or more) and the items
		// gave some potency. Potency is scaled by 0.5 plus the skill multiplier; for example, 10
		// with a multiplier of 0.3 becomes 8, and it is then multiplied by the recipe's final
		// amount multiplier.
		if (activity.mRecipe.mUniqueItemBuffToGiveItems >= 0 && potency > 0f)
		{
			if (crafter.mPlayerData != null)
			{
				cUtil.log("FINAL buff potenty about to give to item=" + potency + ", then mult by skill (" + (0.5f + cFormulaManagerTQ.calcSkillMult_Generic(crafter.mPlayerData.mSkill[activity.mRecipe.mRelatedSkill.mIndexInDatabase], 0.05f)) + ")");
				potency *= 0.5f + cFormulaManagerTQ.calcSkillMult_Generic(crafter.mPlayerData.mSkill[activity.mRecipe.mRelatedSkill.mIndexInDatabase], 0.05f);
				cUtil.log(" final val=" + potency);
			}
			cAction action = null;
			if (activity.mRecipe.mUniqueItemBuffToGiveItems_Action != null)
			{
				// An action with index 800 is rebuilt as a status-give action using the scaled
				// amount for both values; any other action is copied through its constructor.
				if (activity.mRecipe.mUniqueItemBuffToGiveItems_Action.mActionIndex == 800)
				{
					action = cAction.crStatusGive(activity.mRecipe.mUniqueItemBuffToGiveItems_Action, potency * activity.mRecipe.mUniqueItemBuffToGiveItems_FinalAmountMult, potency * activity.mRecipe.mUniqueItemBuffToGiveItems_FinalAmountMult);
				}
				else
				{
					action = new cAction(activity.mRecipe.mUniqueItemBuffToGiveItems_Action);
				}
			}
			activity.buffs_AddUnique(activity.mRecipe.mUniqueItemBuffToGiveItems, potency * activity.mRecipe.mUniqueItemBuffToGiveItems_FinalAmountMult, activity.mRecipe.mUniqueItemBuffToGiveItems_ElementData, action);
		}
		// Setup is finished before the inventory GUI and window state are synced, so the window
		// shows the started activity.
		activity.startActivity_FinishedAllSetup(w.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData);
		mInventory.guiSyncWithAll();
		w.craftState_SetFromRecipeActivity(null, activity, false, true);
	}

	/// <summary>
	/// Cancels the window's activity, then refreshes every active player's crafting window bound to
	/// that same activity, including the other player's.
	/// </summary>
	public static void craft_CancelCrafting(cWindow_Crafting w)
	{
		if (w == null || w.mRecipeActivity == null)
		{
			return;
		}
		w.mRecipeActivity.activityCancel();
		for (int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++)
		{
			if (cPlayer.mStaticContainer_Array[i] != null && cPlayer.mStaticContainer_Array[i].mIsActive_ && cPlayer.mStaticContainer_Array[i].mPlayerWindow != null && cPlayer.mStaticContainer_Array[i].mPlayerWindow.mWindow_Crafting != null && cPlayer.mStaticContainer_Array[i].mPlayerWindow.mWindow_Crafting.mIsActive && cPlayer.mStaticContainer_Array[i].mPlayerWindow.mWindow_Crafting.mRecipeActivity == w.mRecipeActivity)
			{
				cPlayer.mStaticContainer_Array[i].mPlayerWindow.mWindow_Crafting.craftState_SetFromRecipeActivity(null, w.mRecipeActivity, false, true);
			}
		}
	}
}
