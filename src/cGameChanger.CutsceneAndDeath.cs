/*
 * Ends player activities and changes entity life state: it closes a finished crafting session,
 * runs the crystal bean revive, loads and closes cutscenes, handles deaths and respawns entities.
 * Loading and closing a cutscene take two steps: the request either fulfils at once or hands a
 * fulfil action to a fade to black, and the DBCutscene static fields carry the queued, current and
 * instantiated cutscene between the steps. A player death either passes control to another living
 * player or fades to black, first opening the crystal bean prompt when the player holds a bean.
 * crystalBean_Fulfil and other callers bring players back through death_RespawnAllPlayerEntities,
 * which makes several passes over cGameSaveManager.mPlayerEntitiesInGameSave.
 */
using System;
using UnityEngine;

public partial class cGameChanger
{
	/// <summary>
	/// Gives the crafted result to the entity that the window's player is controlling, returns
	/// leftover ingredients and awards skill experience. It then deactivates the activity, detaches
	/// it from every crafting window showing it and shows one message listing all of this. Returns
	/// at once if the window or its activity is null.
	/// </summary>
	public static void craft_CollectItemsAndReset(cWindow_Crafting w)
	{
		if (w == null || w.mRecipeActivity == null)
		{
			return;
		}
		cRecipeActivity mRecipeActivity = w.mRecipeActivity;
		cWindow_Message_Entry message = null;
		cPlayer linkedPlayer = w.mLinkedPlayer;
		cInventory mInventory = linkedPlayer.mCurrentlyControllingEntity.mInventory;
		// Saved before the activity is deactivated, so the achievement check at the end uses this
		// value.
		long mQuantityCurrent = mRecipeActivity.mRecipeItem_Result.mQuantityCurrent;
		if (mRecipeActivity.mRecipeItem_Result.mQuantityCurrent > 0L)
		{
			// One stacked add is used only for stacking items with no unique buffs to give.
			// Otherwise each unit is created on its own so each can carry its own randomised
			// buffs.
			if (mRecipeActivity.mRecipeItem_Result.mItemData.mDoesStack && w.mRecipeActivity.mBuff_UniqueItemBuffsToGiveItem_Total <= 0)
			{
				// The amount is crafts times the recipe multiplier: 3 crafts with a multiplier of
				// 2 add 6 items in this one call.
				cItem stackedItem = mInventory.addItem(mRecipeActivity.mRecipeItem_Result.mItemData, mRecipeActivity.mRecipeItem_Result.mQuantityCurrent * mRecipeActivity.mRecipe.mQuantityProducedMult, false, true);
				message = cWindow_Message.mSpecificClassInstance.reqNew_OK_NotYet(w.mLinkedPlayer, cLanguage.GUI_MESSAGE_TITLE_SUCCESS, "You created " + mRecipeActivity.mRecipeItem_Result.mItemData.getName() + " x" + cUtil.longToFormattedString(mRecipeActivity.mRecipeItem_Result.mQuantityCurrent * mRecipeActivity.mRecipe.mQuantityProducedMult), null);
				message.addItem(stackedItem, mRecipeActivity.mRecipeItem_Result.mQuantityCurrent * mRecipeActivity.mRecipe.mQuantityProducedMult);
			}
			else
			{
				// The message text shows crafts times the multiplier, and the loop below adds that
				// many single items.
				message = cWindow_Message.mSpecificClassInstance.reqNew_OK_NotYet(w.mLinkedPlayer, cLanguage.GUI_MESSAGE_TITLE_SUCCESS, "You created " + mRecipeActivity.mRecipeItem_Result.mItemData.getName() + " x" + cUtil.longToFormattedString(mRecipeActivity.mRecipeItem_Result.mQuantityCurrent * mRecipeActivity.mRecipe.mQuantityProducedMult), null);
				// Reserves room for every single item before the loop adds them one by one.
				mInventory.array_EnsureHasSize((int)(mRecipeActivity.mRecipeItem_Result.mQuantityCurrent * mRecipeActivity.mRecipe.mQuantityProducedMult));
				for (long index = 0L; index < mRecipeActivity.mRecipeItem_Result.mQuantityCurrent * mRecipeActivity.mRecipe.mQuantityProducedMult; index += 1L)
				{
					cItem createdItem = mInventory.addItem(mRecipeActivity.mRecipeItem_Result.mItemData, 1L, false, false);
					if (w.mRecipeActivity.mBuff_UniqueItemBuffsToGiveItem_Total > 0)
					{
						createdItem.mUnique_Buffs = new cBuff[w.mRecipeActivity.mBuff_UniqueItemBuffsToGiveItem_Total];
						for (int i = 0; i < w.mRecipeActivity.mBuff_UniqueItemBuffsToGiveItem_Total; i++)
						{
							createdItem.mUnique_Buffs[i] = new cBuff(w.mRecipeActivity.mBuff_UniqueItemBuffsToGiveItem[i], 1f);
							// Each buff on each item is scaled by its own random factor, so items
							// from the same craft differ: an amount of 10 ends up between 8.5 and
							// 11.5.
							createdItem.mUnique_Buffs[i].mAmount *= cUtil.randomFloat(0.85f, 1.15f);
							if (createdItem.mUnique_Buffs[i].mActionOnHit != null)
							{
								createdItem.mUnique_Buffs[i].mActionOnHit.mCustomFloat1 *= cUtil.randomFloat(0.85f, 1.15f);
								createdItem.mUnique_Buffs[i].mActionOnHit.mProbability_ *= cUtil.randomFloat(0.85f, 1.15f);
							}
							// Rolled once per buff, so one item can gain more than one slot. The
							// chance is the minigame success multiplier times 0.3 (a multiplier of
							// 1 gives 30% per buff). The roll only happens when the recipe allows
							// it and the item already has at least one slot.
							if (mRecipeActivity.mRecipe.mCanIncreaseMaxUniqueBuffSlots && createdItem.mUnique_Buffs_MaxSlots > 0 && cUtil.randomChance(mRecipeActivity.mMinigame_CurrentOneChanceOfSuccessMult * 0.3f))
							{
								createdItem.mUnique_Buffs_MaxSlots++;
							}
						}
					}
					// Only the first 10 items are listed in the message; the rest are still added
					// to the inventory.
					if (index < 10L)
					{
						message.addItem(createdItem, 1L);
					}
				}
			}
			mInventory.guiSyncWithAll();
			cAudioSFX.play(cAudioSFXTQ.sCraft_Success, 1f);
			// The journal gets the number of crafts, not the number multiplied by the recipe
			// multiplier.
			journal_Crafting_NotifyCreated(w.mLinkedPlayer.mCurrentlyControllingEntity, mRecipeActivity.mRecipe, mRecipeActivity.mRecipeItem_Result.mQuantityCurrent);
		}
		else
		{
			// A result quantity of zero or less counts as a failed craft.
			cAudioSFX.play(cAudioSFXTQ.sCraft_Failed, 1f);
			message = cWindow_Message.mSpecificClassInstance.reqNew_OK_NotYet(w.mLinkedPlayer, cLanguage.GUI_MESSAGE_TITLE_FAILED, "Crafting failed!", null);
		}
		// Runs after success and after failure alike: any ingredient with a quantity left goes
		// back to the inventory and into the message. Ingredients whose craft data is a buff are
		// skipped.
		for (int j = 0; j < mRecipeActivity.mTotalIngredientCount; j++)
		{
			if (mRecipeActivity.mRecipeItem_Ingredients[j].mQuantityCurrent > 0L && (mRecipeActivity.mRecipeItem_Ingredients[j].mItemData.mCraftData_CanBeNull == null || !mRecipeActivity.mRecipeItem_Ingredients[j].mItemData.mCraftData_CanBeNull.isBuff()))
			{
				mInventory.addItem(mRecipeActivity.mRecipeItem_Ingredients[j].mItemData, mRecipeActivity.mRecipeItem_Ingredients[j].mQuantityCurrent, false, true);
				message.addItem(mRecipeActivity.mRecipeItem_Ingredients[j].mItemData, mRecipeActivity.mRecipeItem_Ingredients[j].mQuantityCurrent);
			}
		}
		mInventory.guiSyncWithAll();
		// Example: a base of 5 with mQuantitySoFar_Int 3, plus 2 from attempts and 1 given
		// throughout, gives 5 × 3 + 2 + 1 = 18.
		float totalExp = mRecipeActivity.mSkillExpReward_Base * mRecipeActivity.mQuantitySoFar_Int + mRecipeActivity.mSkillExpReward_FromAttempts + mRecipeActivity.mSkillExpReward_FromAttempts_GivenThroughout;
		if (totalExp > 0f)
		{
			// The experience goes to the entity of the player who started the craft when it exists
			// and differs from the collecting entity, and the message then uses the other-player
			// wording. Otherwise the collecting entity gets it.
			cEntity starterEntity = cGameSaveManager.playerEntity_GetFromPlayerType(mRecipeActivity.mSourePlayerType_WhoStartedTheCraft);
			if (starterEntity != null && starterEntity != w.mLinkedPlayer.mCurrentlyControllingEntity)
			{
				float gainedExp = skill_GiveExp(starterEntity, mRecipeActivity.mRecipe.mRelatedSkill, totalExp, 1f, false);
				message.mDescription = message.mDescription + "\n" + cLanguage.skill_Experience_GainGeneric_OtherPlayer(starterEntity, mRecipeActivity.mRecipe.mRelatedSkill, gainedExp);
			}
			else
			{
				float gainedExp = skill_GiveExp(w.mLinkedPlayer.mCurrentlyControllingEntity, mRecipeActivity.mRecipe.mRelatedSkill, totalExp, 1f, false);
				message.mDescription = message.mDescription + "\n" + cLanguage.skill_Experience_GainGeneric(mRecipeActivity.mRecipe.mRelatedSkill, gainedExp);
			}
		}
		mRecipeActivity.setActive(false);
		// Every active player whose open crafting window shows this same activity is detached from
		// it. The collecting player's window is reset to the empty state and stays open. Other
		// players' windows are closed.
		for (int k = 0; k < cPlayer.mStaticContainer_TotalPlayers; k++)
		{
			if (cPlayer.mStaticContainer_Array[k] != null && cPlayer.mStaticContainer_Array[k].mIsActive_ && !(cPlayer.mStaticContainer_Array[k].mPlayerWindow == null) && !(cPlayer.mStaticContainer_Array[k].mPlayerWindow.mWindow_Crafting == null) && cPlayer.mStaticContainer_Array[k].mPlayerWindow.mWindow_Crafting.mIsActive && cPlayer.mStaticContainer_Array[k].mPlayerWindow.mWindow_Crafting.mRecipeActivity == mRecipeActivity)
			{
				if (linkedPlayer == cPlayer.mStaticContainer_Array[k])
				{
					cPlayer.mStaticContainer_Array[k].mPlayerWindow.mWindow_Crafting.mRecipeActivity = null;
					cPlayer.mStaticContainer_Array[k].mPlayerWindow.mWindow_Crafting.craftState_SetFromRecipeActivity(null, null, false, true);
				}
				else
				{
					cPlayer.mStaticContainer_Array[k].mPlayerWindow.mWindow_Crafting.mRecipeActivity = null;
					cPlayer.mStaticContainer_Array[k].mPlayerWindow.mWindow_Crafting.setActive(false, true);
				}
			}
		}
		// The message was created without being shown, so that items and experience text could be
		// added above; it is shown only now.
		message.requestShowNow();
		if (mQuantityCurrent > 0L)
		{
			DBAchievement.processAchievement(DBAchievementTQ.aCraft_MakeSomething, true);
		}
	}

	/// <summary>
	/// Returns true and opens the shared revive window for the entity's player only if the entity
	/// is player-controlled, the window exists, the default crystal bean item is defined and the
	/// inventory holds at least one. The entity is stored on the window so the later fulfil knows
	/// whom to revive.
	/// </summary>
	public static bool crystalBean_ShowRequestIfPossible(cEntity eIn)
	{
		if (eIn == null || eIn.mControlledByPlayer == null)
		{
			return false;
		}
		cWindow_Respawn_CrystalBean window = cWindow_Respawn_CrystalBean.mSpecificClassInstance;
		if (window == null)
		{
			return false;
		}
		if (DBItem.mDefaultItemCrystalBean == null || eIn.mInventory == null || eIn.mControlledByPlayer == null || !eIn.mInventory.hasItem(DBItem.mDefaultItemCrystalBean, 1L))
		{
			return false;
		}
		window.mCurrentRequestedEntity = eIn;
		window.setActive_OverrideLinkedPlayer_ONLY_FOR_SHARED_WINDOWS(true, eIn.mControlledByPlayer);
		return true;
	}

	/// <summary>
	/// Acts only on an active, dead, player-controlled entity with player data; any other call is
	/// ignored. It closes the prompt, uses one bean, ends the death fade and revives every player
	/// entity where they stand.
	/// </summary>
	public static void crystalBean_Fulfil(cEntity eIn)
	{
		if (eIn == null || eIn.mControlledByPlayer == null)
		{
			return;
		}
		if (!eIn.mIsActive)
		{
			return;
		}
		if (!eIn.mIsDead)
		{
			return;
		}
		if (eIn.mPlayerData == null)
		{
			return;
		}
		cWindow_Respawn_CrystalBean window = cWindow_Respawn_CrystalBean.mSpecificClassInstance;
		if (window != null)
		{
			window.setActive(false, true);
		}
		if (DBItem.mDefaultItemCrystalBean != null && eIn.mInventory != null)
		{
			eIn.mInventory.removeQuantity(DBItem.mDefaultItemCrystalBean, 1L, true, false);
		}
		cAudioSFX.play(cAudioSFXTQ.sItem_Use_CrystalBean, 1f);
		// Takes over from the death fade wherever it has got to (its respawn action is dropped),
		// and fades back in at double speed.
		cFadeManager.request_FadeFromBlack_AsssumedAlreadyBlack(2f, null, false);
		// Other player entities with state value 1 are moved to the revived entity's position,
		// because the respawn call below is told not to use the spawn point.
		foreach (cEntity playerEntity in cGameSaveManager.mPlayerEntitiesInGameSave)
		{
			if (playerEntity != null && playerEntity != eIn && playerEntity.mPlayerData != null && playerEntity.mPlayerData.mPlayerState == 1)
			{
				teleport_SendEntityTo(playerEntity, eIn.mMapPosition.mX, eIn.mMapPosition.mY, eIn.mMapPosition.mMapIndex, false);
			}
		}
		// Saves the game but keeps entities where they are (sendEntitiesToSpawnPoint false).
		death_RespawnAllPlayerEntities(true, false, null, false, false, false);
		cMapPresenter.sync_Main(false);
		// The sorting order is computed from a point 0.02 below the entity's y position.
		cQuickEffect_CrystalBean.request(eIn.transform.position, eIn.transform, cUtil.calcSortingOrderFromUnityPosition(eIn.transform.position.y - 0.02f));
		cCamera.followTargetEntity_ResyncAllActiveEntities(false);
	}

	public static void cutscene_LoadRequest(string cutsceneNameIn)
	{
		// A request still waiting on its fade is fulfilled now, which unloads the current
		// cutscene, before the queue is overwritten.
		cutscene_LoadFulfil();
		cCutsceneData cutsceneData = DBCutscene.getFromName(cutsceneNameIn);
		// The queue is set even to null, so a later fulfil from a pending fade loads nothing.
		DBCutscene.mCutsceneData_QueuedLoadRequest = cutsceneData;
		if (cutsceneData == null)
		{
			cUtil.log("Could not load cutscene! Name=" + cutsceneNameIn);
			return;
		}
		if (cutsceneData.mOnLoad_Dialogue_CloseDialogue && cWindow_Dialogue.mSpecificClassInstance != null)
		{
			cWindow_Dialogue.mSpecificClassInstance.request_Hide(null);
		}
		if (cutsceneData.mOnLoad_DoScreenFade)
		{
			// Returns without loading; the fade request is given an action from
			// cAction.crCutsceneLoadFulfil instead.
			cFadeManager.request_FadeToBlack(1f, cAction.crCutsceneLoadFulfil(null), null, false);
			return;
		}
		cutscene_LoadFulfil();
	}

	/// <summary>
	/// Always unloads the current cutscene first. With nothing queued, it leaves no cutscene
	/// current. The queued request is not cleared here.
	/// </summary>
	public static void cutscene_LoadFulfil()
	{
		cutscene_UnloadCurrent_FinalAndImmediately();
		if (DBCutscene.mCutsceneData_QueuedLoadRequest == null)
		{
			return;
		}
		DBCutscene.mCutsceneData_Current = DBCutscene.mCutsceneData_QueuedLoadRequest;
		if (DBCutscene.mCutsceneData_Current.mOnLoad_LoadPrefabOfNameSame)
		{
			// The prefab path ends with the cutscene's mIDName. If nothing is instantiated, the
			// positioning step is skipped.
			DBCutscene.mCurrentPrefebInstancedGameObject = cUtil.gameObject_InstantiateFromPrefab("Prefab/FlewfiesAdventure/Cutscene/" + DBCutscene.mCutsceneData_Current.mIDName);
			if (DBCutscene.mCurrentPrefebInstancedGameObject)
			{
				DBCutscene.mCurrentPrefebInstancedGameObject.transform.position = new Vector2(cCamera.mCameraComponent.transform.position.x, cCamera.mCameraComponent.transform.position.y);
			}
		}
		DBCutsceneTQ.doLogic_JustLoaded(DBCutscene.mCutsceneData_Current);
		if (DBCutscene.mCutsceneData_Current != null && DBCutscene.mCutsceneData_Current.mOnLoad_Dialogue_FlowPlayNext_WhenFinishedLoading)
		{
			cDialogueManager.dia_Flow_RequestContinue();
		}
	}

	/// <summary>
	/// Returns false only when no cutscene is current. It returns true even when the close is
	/// deferred to the end of a fade.
	/// </summary>
	public static bool cutscene_CloseRequest()
	{
		if (DBCutscene.mCutsceneData_Current == null)
		{
			return false;
		}
		if (DBCutscene.mCutsceneData_Current.mOnLoad_Dialogue_CloseDialogue && cWindow_Dialogue.mSpecificClassInstance != null)
		{
			cWindow_Dialogue.mSpecificClassInstance.request_Hide(null);
		}
		if (DBCutscene.mCutsceneData_Current.mOnClose_DoScreenFade)
		{
			cFadeManager.request_FadeToBlack(1f, cAction.crCutsceneCloseFulfil(null), null, false);
		}
		else
		{
			cutscene_CloseFulfil();
		}
		return true;
	}

	public static void cutscene_CloseFulfil()
	{
		// Read before unloading, because the unload sets the current cutscene data to null.
		bool continueDialogue = DBCutscene.mCutsceneData_Current != null && DBCutscene.mCutsceneData_Current.mOnLoad_Dialogue_FlowPlayNext_WhenFinishedLoading;
		cutscene_UnloadCurrent_FinalAndImmediately();
		if (continueDialogue)
		{
			cDialogueManager.dia_Flow_RequestContinue();
		}
	}

	/// <summary>
	/// Clears the current cutscene and destroys its instantiated prefab, if there is one.
	/// </summary>
	private static void cutscene_UnloadCurrent_FinalAndImmediately()
	{
		DBCutscene.mCutsceneData_Current = null;
		if (DBCutscene.mCurrentPrefebInstancedGameObject != null)
		{
			UnityEngine.Object.Destroy(DBCutscene.mCurrentPrefebInstancedGameObject);
		}
	}

	/// <summary>
	/// No killer is passed, so the non-player branch of death_HandleDeath gives no experience,
	/// drops or hunting journal entry.
	/// </summary>
	public static void death_ForceKill_UsuallyForEnemyOnly(cEntity eIn, bool playDeathAnimIn)
	{
		eIn.mStatHP_ = 0f;
		cGameChanger.death_HandleDeath(eIn, null, playDeathAnimIn);
	}

	/// <summary>
	/// The mIsDead guard makes this run once per death. Player entities and other entities take
	/// separate branches. Movement, parented projectiles, pathfinding, automove and status are
	/// cleared for both.
	/// </summary>
	public static void death_HandleDeath(cEntity deadEntityIn, cEntity killerEntityIn, bool playDeathAnimIn = true)
	{
		if (deadEntityIn.mIsDead)
		{
			return;
		}
		deadEntityIn.mIsDead = true;
		deadEntityIn.setRigidbyVelocityZero();
		deadEntityIn.parentedProjectile_RemoveAll();
		deadEntityIn.pathFinding_Remove();
		if (playDeathAnimIn)
		{
			cCharacterData character = deadEntityIn.getCharacter();
			// Starts at state value 2, or 3 when the character can be revived. The same value is
			// written to the character, the placeholder and any creature party data.
			int entityState = 2;
			if (character != null)
			{
				if (character.mDeath_CanBeRevived)
				{
					entityState = 3;
				}
				character.mEntityState_Current = entityState;
				cGameChanger.poi_NotifyCharacterStateChanged(character, character.mBelongsToRegion);
			}
			deadEntityIn.setPlaceholderState(entityState);
			if (deadEntityIn.mCreaturePartyData != null)
			{
				deadEntityIn.mCreaturePartyData.mEntityState_Current = entityState;
			}
			// Entities that can't be revived play the plain dead animation and fade their name
			// out. Revivable ones keep the name, reset to the character's name.
			if (character == null || !deadEntityIn.mLinkedPlaceholder.mCharacterData.mDeath_CanBeRevived)
			{
				deadEntityIn.animation_SetDead(true, false);
				if (deadEntityIn.mEntityName != null)
				{
					deadEntityIn.mEntityName.fadeOut();
				}
			}
			else
			{
				deadEntityIn.animation_SetDead_CanBeRevived(true, false);
				if (deadEntityIn.mEntityName != null)
				{
					deadEntityIn.mEntityName.setText(ref character.mName, deadEntityIn, null, 1f);
				}
			}
			deadEntityIn.mDeathBackupCounter = 2f;
		}
		if (deadEntityIn.mLinkedPlaceholder != null && deadEntityIn.mLinkedPlaceholder.mSummon_IsASummon)
		{
			cSummonManager.removeFromArray(deadEntityIn.mLinkedPlaceholder);
		}
		deadEntityIn.automove_Delete();
		deadEntityIn.status_Reset_DontRecalcEntity(true);
		if (deadEntityIn.mPlayerData != null)
		{
			cGameChanger.mount_ExitIMMEDIATELY_NoAnimation(deadEntityIn, false);
			deadEntityIn.mStatHP_ = 0f;
			deadEntityIn.mPlayerData.mStatMP = 0f;
			deadEntityIn.mPlayerData.mStatSP = 0f;
			// Only an entity under a live player's control resets input, UI and feedback and takes
			// the death penalty. A companion entity only makes the main player's window resync.
			if (deadEntityIn.mControlledByPlayer != null)
			{
				if (cUtil.isMobile())
				{
					cWindow_Thumbpads.resetThumbpads();
				}
				cFishingGameManager.deactivate_IfEntity(deadEntityIn);
				deadEntityIn.mControlledByPlayer.mInputManager_Mem.mJoypadWrapper.vibration_Request(0.8f, 1f);
				deadEntityIn.mControlledByPlayer.mInputManager_Mem.reset_Everything(true, true);
				deadEntityIn.mControlledByPlayer.movement_ResetMovementPhysics();
				deadEntityIn.mControlledByPlayer.mDragAndDropManager.reset();
				if (deadEntityIn.mControlledByPlayer.mPlayerWindow != null)
				{
					deadEntityIn.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.syncHP(deadEntityIn);
				}
				cWindow_Corners_Blood.STATICrequest(2f);
				// The same null check as above applies before closing the player's windows.
				if (deadEntityIn.mControlledByPlayer.mPlayerWindow != null)
				{
					deadEntityIn.mControlledByPlayer.mPlayerWindow.closeAll_FromPlayerHit();
				}
				cCamera.shake_Request(2f);
				// The sound plays on 30% of deaths, at a random volume between 0.5 and 1.
				if (cUtil.randomChance(0.3f))
				{
					cAudioSFX.play(cAudioSFXTQ.sEntity_MonsterDie, cUtil.randomFloat(0.5f, 1f));
				}
				if (deadEntityIn.mExtension_Mount != null && deadEntityIn.mExtension_Mount.mCurrentMount != null)
				{
					cGameChanger.mount_RequestExit(deadEntityIn, null, true);
				}
				cGameChangerTQ.death_HandleDeath_PlayerPenalty(deadEntityIn, deadEntityIn.mPlayerData, true);
			}
			else
			{
				cPlayer mainPlayer = cPlayer.getMainPlayer();
				if (mainPlayer != null && mainPlayer.mPlayerWindow != null)
				{
					mainPlayer.mPlayerWindow.sync_FromCompanionStateChanged(false);
				}
			}
			// Looks for another living player entity on the camera's current map that is
			// player-controlled or has state value 1, resyncing its menu. It also records the
			// highest level among all player entities, the dead one included, for the permadeath
			// message.
			bool otherPlayerAlive = false;
			int highestLevel = 0;
			for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
			{
				if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i] != deadEntityIn && !cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsDead && (cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer != null || cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState == 1) && cGameSaveManager.mPlayerEntitiesInGameSave[i].mMapPosition.mMapIndex == cCamera.mMapPosition.mMapIndex)
				{
					otherPlayerAlive = true;
					if (cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer.mPlayerWindow != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer.mPlayerWindow.mWindow_PlayerMenu != null)
					{
						cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer.mPlayerWindow.mWindow_PlayerMenu.sync();
					}
				}
				if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mLevel > highestLevel)
				{
					highestLevel = cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mLevel;
				}
			}
			// If another player is still alive, the dead player's control is toggled and the
			// camera refollows; there is no fade and no game over.
			if (otherPlayerAlive)
			{
				if (deadEntityIn.mControlledByPlayer != null)
				{
					cGameChanger.companion_ToggleControlling(deadEntityIn.mControlledByPlayer, false, false, true);
				}
				cCamera.followTargetEntity_ResyncAllActiveEntities(false);
			}
			else
			{
				cWindow_BossHP.ensureResetAndClosed(false, true);
				cAudioMusic.playDeathMusic();
				// In permadeath the save is marked complete and saved before the message, e.g.
				// "Death has taken you, level 12!".
				if (cGameSettings.MODE_PERMADEATH)
				{
					cGameSaveManager.mCurrentGameSave.mPermaDeath_Complete = true;
					cGameSaveManager.saveCurrentGame(true, false);
					cWindow_Message.mSpecificClassInstance.reqNew_OK(cPlayer.getMainPlayer(), string.Concat(new object[]
					{
						"Death has taken you, level ",
						highestLevel,
						"!\n\nPermanent-Death mode is enabled.\n\nThank you for playing."
					}), new cAction(870, 0, 0f, null, 0, 1f, null), null);
				}
				else
				{
					// When the revive prompt opens, the fade to black runs at 90% speed (0.198 instead
					// of 0.22), leaving a little more time to answer it.
					float fadeMult = (crystalBean_ShowRequestIfPossible(deadEntityIn) ? 0.9f : 1f);
					cFadeManager.request_FadeToBlack(0.22f * fadeMult, new cAction(550, 0, 0f, null, 0, 1f, null), null, false);
				}
			}
			// Runs in both cases above, once every other step for the dead player is done.
			creatureParty_KillAllParty(deadEntityIn.mPlayerData);
		}
		else
		{
			// Every death outside the player branch goes through here.
			if (deadEntityIn.mLinkedPlaceholder_SideScroller != null)
			{
				cGameChangerTQ.UFOBeam_RemoveDeadEntity(deadEntityIn.mLinkedPlaceholder_SideScroller);
			}
			deadEntityIn.mStatHP_ = 0f;
			cAudioSFX.playFromDistance(deadEntityIn.mEntityData.mAudioCollection.mDeath, deadEntityIn.mMapPosition, 1f);
			if (deadEntityIn.isBoss())
			{
				cAudioSFX.play(cAudioSFXTQ.sEntity_BossBeat, 1f);
			}
			if (deadEntityIn.mEntityData.mAction_OnDeath != null)
			{
				cActionManager.processAction(deadEntityIn.mEntityData.mAction_OnDeath, null, null, null, 1f, null, null, null);
			}
			// Experience, drops, hunting journal and mini-boss updates happen only when there is a
			// killer, the kill is flagged legitimate and the killer has player data or creature
			// party data. The experience multiplier is random between 0.9 and 1.2.
			if (killerEntityIn != null && deadEntityIn.mLegitimateKill && (killerEntityIn.mPlayerData != null || killerEntityIn.mCreaturePartyData != null))
			{
				cGameChanger.exp_Give(killerEntityIn, cFormulaManager.mInstance.calcEXPFromDeadEntity(deadEntityIn, killerEntityIn), cUtil.randomFloat(0.9f, 1.2f), true, false);
				cGameChanger.itemDrops_HandleDropsFromDeadEnemy(deadEntityIn);
				cGameChanger.journal_EntityHunting_NotifyKilled(deadEntityIn);
				cRandomMiniBoss.notify_EnemyKilled(deadEntityIn, killerEntityIn);
			}
			// The achievement notice and boss-room gate check run for every such death, with or
			// without a killer.
			if (DBAchievement.mInstance != null)
			{
				DBAchievement.mInstance.notify_EnemyKilled(deadEntityIn, killerEntityIn);
			}
			cRogueManager.bossRoom_CheckGateOpen();
		}
		if (deadEntityIn.mPlayerData != null)
		{
			deadEntityIn.syncPlayer_EntityNameAndHPBarFromChange();
		}
		// With no death animation to finish, the entity's finished-animation handler is called at
		// once with 1.
		if (!playDeathAnimIn)
		{
			deadEntityIn.animation_UnityAnimationHelper_FinishedAnimation(1);
		}
	}

	/// <summary>
	/// A creature-party entity logs its death unless that message was turned off for this one death
	/// (the flag is reset every time). It then loses its name and is scaled to zero rather than
	/// deactivated. Player entities are left untouched. Characters stay active unless their type is
	/// 4 or they hold state value 2, which death_HandleDeath sets for characters that can't be
	/// revived.
	/// </summary>
	public static void death_HandleDeath_AnimationFinished(cEntity e)
	{
		if (e.mCreaturePartyData != null)
		{
			if (!e.mCreaturePartyData.mTemporariliyDisableDeathMessage)
			{
				cVisualLogManager.addGeneric(cLanguage.creature_Died(e.mCreaturePartyData));
			}
			e.mCreaturePartyData.mTemporariliyDisableDeathMessage = false;
			e.entityName_Remove();
			e.transform.localScale = Vector3.zero;
			cGameChanger.creatureParty_SyncGUI(e, null);
			return;
		}
		if (e.mPlayerData != null)
		{
			return;
		}
		if (e.hasCharacterData())
		{
			if (e.getCharacter().mType != 4 && e.getCharacter().mEntityState_Current != 2)
			{
				return;
			}
		}
		e.setActive(false);
	}

	/// <summary>
	/// Ignored for a null entity or a non-positive amount. The checks run in order: character data,
	/// then creature party, then player data. An entity with none of these is left alone.
	/// </summary>
	public static void death_RespawnEntity_FromSpell(cEntity eIn, float recoverAmount = 1f)
	{
		if (eIn == null || recoverAmount <= 0f)
		{
			return;
		}
		if (eIn.hasCharacterData())
		{
			cGameChanger.death_RespawnCharacter(eIn.getCharacter(), recoverAmount);
			return;
		}
		if (eIn.mCreaturePartyData != null)
		{
			cGameChanger.death_RespawnCreatureParty(eIn.mCreaturePartyData, true, recoverAmount, false);
			return;
		}
		if (eIn.mPlayerData != null)
		{
			cGameChanger.death_RespawnPlayerEntity(eIn, true, recoverAmount, true);
		}
	}

	/// <summary>
	/// Clears both music ignore flags so that later music requests play again. It then revives each
	/// qualifying player entity (only dead ones when dontDoAnythingToAliveEntities is set), moves
	/// them to a spawn position, respawns parties, saves and resyncs the map and UI.
	/// </summary>
	public static void death_RespawnAllPlayerEntities(bool saveGameNow = true, bool sendEntitiesToSpawnPoint = true, cMapPosition resolvedSpawnPosOverride = null, bool teleportEntities1by1 = false, bool dontDoAnythingToAliveEntities = false, bool wasFromSettingSpawn = false)
	{
		cAudioMusic.mDeath_HasJustPlayedDeathMusic_IgnoreAllRequestsUntilCleared_ = false;
		cAudioMusic.mBoss_HasJustPlayedBossMusic_IgnoreAllRequestsUntilCleared_ = false;
		cMapPosition spawnPosition = resolvedSpawnPosOverride;
		cEntity[] respawnedEntities = null;
		int respawnedCount = 0;
		if (dontDoAnythingToAliveEntities)
		{
			// Allocated only in dontDoAnythingToAliveEntities mode, so teleportEntities1by1 has no
			// effect otherwise. It is sized to the full list, so the count can't overrun it.
			respawnedEntities = new cEntity[cGameSaveManager.mPlayerEntitiesInGameSave.Length];
		}
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
		{
			cEntity playerEntity = cGameSaveManager.mPlayerEntitiesInGameSave[i];
			if (playerEntity != null && playerEntity.mPlayerData != null)
			{
				bool respawnFlag;
				if (playerEntity.mPlayerData.shouldBeRespawned_InRespawnAllEntities(out respawnFlag) && (!dontDoAnythingToAliveEntities || playerEntity.mIsDead))
				{
					cGameChanger.death_RespawnPlayerEntity(playerEntity, false, 1f, true);
					playerEntity.animation_SetDead(false, false);
					// Without an override, the spawn position of the first entity respawned in
					// this loop is used for everyone.
					if (spawnPosition == null)
					{
						spawnPosition = playerEntity.mPlayerData.mSpawnPosition;
					}
					if (respawnFlag && respawnedEntities != null)
					{
						respawnedEntities[respawnedCount] = playerEntity;
						respawnedCount++;
					}
				}
			}
		}
		if (cWindow_Respawn_CrystalBean.mSpecificClassInstance != null && cWindow_Respawn_CrystalBean.mSpecificClassInstance.mIsActive)
		{
			cWindow_Respawn_CrystalBean.mSpecificClassInstance.setActive(false, true);
		}
		// Saved before any teleport so that the check further down can tell whether the map
		// changed.
		int previousMapIndex = cMapManager.mCurrentMapIndex;
		cCamera.followTargetEntity_ResyncAllActiveEntities(true);
		// spawnPosition is null when nothing respawned and no override was given.
		cUtil.log("sendEntitiesToSpawnPoint=" + sendEntitiesToSpawnPoint.ToString() + ", resolvedspawnpos=" + (spawnPosition != null ? spawnPosition.toString_IncMap() : "null"));
		if (sendEntitiesToSpawnPoint && spawnPosition != null)
		{
			if (teleportEntities1by1 && respawnedEntities != null)
			{
				for (int j = 0; j < respawnedCount; j++)
				{
					teleport_SendEntityTo(respawnedEntities[j], spawnPosition.mX, spawnPosition.mY, spawnPosition.mMapIndex, false);
				}
			}
			else
			{
				teleport_SendAllPlayerEntitiesTo(spawnPosition.mX, spawnPosition.mY, spawnPosition.mMapIndex, null, false, false, false, 1f, false, 0.25f, 0f, 0f, true, false);
			}
			if (spawnPosition != null)
			{
				// Any player entity with state value 1 still on a different map is sent to the
				// spawn position one by one.
				for (int k = 0; k < cGameSaveManager.mPlayerEntitiesInGameSave.Length; k++)
				{
					cEntity playerEntity = cGameSaveManager.mPlayerEntitiesInGameSave[k];
					if (playerEntity != null && playerEntity.mPlayerData != null && playerEntity.mPlayerData.mPlayerState == 1 && playerEntity.mMapPosition.mMapIndex != spawnPosition.mMapIndex)
					{
						teleport_SendEntityTo(playerEntity, spawnPosition.mX, spawnPosition.mY, spawnPosition.mMapIndex, false);
					}
				}
			}
		}
		cCamera.followTargetEntity_ResyncAllActiveEntities(true);
		// The camera jumps instantly unless only dead entities were handled.
		if (!dontDoAnythingToAliveEntities)
		{
			cCamera.followTarget_TeleportToInstantly(false);
		}
		for (int l = 0; l < cGameSaveManager.mPlayerEntitiesInGameSave.Length; l++)
		{
			cEntity playerEntity = cGameSaveManager.mPlayerEntitiesInGameSave[l];
			if (playerEntity != null && playerEntity.mIsActive && playerEntity.mPlayerData != null)
			{
				bool respawnFlag;
				// A party is respawned when its entity qualifies and its out flag is set.
				// wasFromSettingSpawn forces a respawn for every active player entity with player
				// data.
				if ((playerEntity.mPlayerData.shouldBeRespawned_InRespawnAllEntities(out respawnFlag) || wasFromSettingSpawn) && (respawnFlag || wasFromSettingSpawn))
				{
					cGameChanger.creatureParty_RespawnParty(playerEntity.mPlayerData, true);
				}
			}
		}
		if (saveGameNow)
		{
			cGameSaveManager.saveCurrentGame(true, false);
		}
		// The same-map respawn step is used when entities were sent to the spawn point, the map
		// didn't change and the call isn't from setting a spawn; otherwise the map presenter is
		// synced.
		if (sendEntitiesToSpawnPoint && previousMapIndex == cMapManager.mCurrentMapIndex && !wasFromSettingSpawn)
		{
			cMapManager.postLoadProcess_SAMEMAP_RESPAWN();
		}
		else
		{
			cMapPresenter.sync_Main(false);
		}
		// Example: the crystal bean call (send false, setting spawn false) takes the sync_Main
		// branch above and then also runs the same-map respawn step here.
		if (!sendEntitiesToSpawnPoint && !wasFromSettingSpawn)
		{
			cMapManager.postLoadProcess_SAMEMAP_RESPAWN();
		}
		// Finally refreshes name, HP bar and all windows for each player entity with state value
		// 1.
		for (int m = 0; m < cGameSaveManager.mPlayerEntitiesInGameSave.Length; m++)
		{
			cEntity playerEntity = cGameSaveManager.mPlayerEntitiesInGameSave[m];
			if (playerEntity != null && playerEntity.mPlayerData != null && playerEntity.mPlayerData.mPlayerState == 1)
			{
				playerEntity.syncPlayer_EntityNameAndHPBarFromChange();
				if (playerEntity.mControlledByPlayer != null)
				{
					playerEntity.mControlledByPlayer.mPlayerWindow.sync_SyncAllPlayerWindows_Everything(false);
				}
			}
		}
	}
}
