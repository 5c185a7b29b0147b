/*
 * Static game-flow helpers on cGameChanger for items, ground drops, journals, literature, locks,
 * ladders and portals, map objects and mounts. Identification is a two-step flow:
 * item_Identify_Request keeps the item in the shared static mItem_CurrentlyIdentifying, and
 * item_Identify_Fulfil, which takes no item, finishes whichever item is stored there. Drop
 * handlers roll drop tables and spawn items through itemMap_SpawnOntoGround, then refresh nearby
 * map items once with cMapPresenter.mapItem_SpawnAllNearby. The public lock requests first test
 * the lock and its child locks with no side effects, and only then run the same private routine
 * again to pay costs and apply the unlock actions.
 */
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Tilemaps;
public partial class cGameChanger {
	//................................
	public static void item_RequestTakeFromOtherInventoryGUI_ALLITEMS(cInventory inv, cEntity entity) {
		// Does nothing if either inventory is missing, because every item is moved into the
		// entity's own inventory.
		if (inv==null ||  entity==null ||  entity.mInventory==null) { return; }
		for (int n=0; n<inv.mTotalInArray; n++) {
			// Every slot up to mTotalInArray is passed on as it is, even when empty, with false as
			// the last argument. The inventory GUI is synced once, after the loop.
			item_RequestTakeFromOtherInventoryGUI(inv.mItem[n], entity, false);
		}
		inv.guiSyncWithAll();
		cAudioSFX.play(cAudioSFXTQ.sGUI_Special_TakeAll);
	}
	public static void item_Identify_Request(cItem itemIn, cPlayer sourcePlayer) {
		if (itemIn == null || !itemIn.mNeedsToBeIdentified) { return; }
		// The shared static lets item_Identify_Fulfil know which item to finish. A second request
		// made before fulfilment overwrites the first item.
		mItem_CurrentlyIdentifying = itemIn;
		// A null player falls back to the main player, so the message always has a target.
		sourcePlayer = (sourcePlayer == null) ? cPlayer.getMainPlayer() : sourcePlayer;
		cWindow_Message.mSpecificClassInstance.reqNew_IdentifyItem(sourcePlayer, itemIn, 
			"Identifying", 
			cLanguage.item_Identifying_Description(itemIn), null
		);
		cAudioSFX.play(cAudioSFXTQ.sItem_Identify_Start);
	}
	public static void item_Identify_Fulfil(cPlayer sourcePlayer) {
		// The current message is closed before the pending-item check, so it closes even when
		// nothing is being identified.
		cWindow_Message.mSpecificClassInstance.closeCurrentAndGetNext();
		if (mItem_CurrentlyIdentifying == null) { return; }
		mItem_CurrentlyIdentifying.mNeedsToBeIdentified = false;
		// Unlike the request step, there is no fallback here, so sourcePlayer must be non-null
		// once an item is pending.
		sourcePlayer.mPlayerWindow.mWindow_SmartBoxMain.resetLinked();
		cWindow_Message_Entry w = cWindow_Message.mSpecificClassInstance.reqNew_OK_NotYet(sourcePlayer, 
			"Identifying", 
			cLanguage.item_Identifying_Complete(mItem_CurrentlyIdentifying), null
		);
		// The item is attached before requestShowNow, so the completion message appears with the
		// item already shown.
		w.addItem(mItem_CurrentlyIdentifying);
		w.requestShowNow();
		cAudioSFX.play(cAudioSFXTQ.sItem_Identify_Complete);
	}
	public static void item_SetHasFoundItem(cEntity e, cItemData itemIn) {
		// Runs only in game and only the first time per item data in the current game, so journals
		// resync at most once per item type.
		if (!cCore.mAppState_QuickBool_IsInGame || itemIn.mCurrentGame_HasFoundOne) { return; }
		itemIn.mCurrentGame_HasFoundOne = true;
		cPlayerWindowCollection.staticContainer_SyncAllJournals_IfHasContext(cJournalTypes.sItem);
	}
	public static void inventory_Autosort(cInventory inv, cWindow_Inventory w, bool syncWindowNow=true) {
		int next = 0;
		cItem[] list = new cItem[inv.mTotalInArray];
		// The flag flips on every call. Successive autosorts therefore alternate between
		// equipped-first order and plain database-index order.
		mAutosortType_EquippedFirst = !mAutosortType_EquippedFirst;
		cItem bestCheck = null;
		for (int n=0; n<inv.mTotalInArray; n++) {
			bestCheck = inv.mItem[n];
			// Null or inactive pooled items, and items with no data, are left out and keep their
			// old slot position.
			if (bestCheck != null  &&  bestCheck.mPooled_IsActive  &&  bestCheck.mItemData != null) {
				bool didFindOne=false;
				bool isBestCheckBetter=false;
				// This is an insertion sort into list. The new item goes in front of the first
				// placed item it beats, or is appended at the end if it beats none. Only strict
				// less-than counts, so items with equal indices keep their inventory order.
				for (int x=0; x<next; x++) {
					if (mAutosortType_EquippedFirst) {
						// Equipped-first mode: an equipped item beats any unequipped item, or an
						// equipped item with a higher index. An unequipped item beats only
						// unequipped items with a higher index. Example: with [equipped 9,
						// unequipped 2], a new unequipped item with index 1 fails at x=0 and wins
						// at x=1, giving [equipped 9, 1, 2].
						if (bestCheck.mEquippedToSlot >= 0) {
							if (list[x].mEquippedToSlot < 0  ||  bestCheck.mItemData.mIndexInDatabase < list[x].mItemData.mIndexInDatabase) {
								isBestCheckBetter = true;
							}
						} else if (bestCheck.mItemData.mIndexInDatabase < list[x].mItemData.mIndexInDatabase  &&  list[x].mEquippedToSlot < 0) {
							isBestCheckBetter = true;
						}
					} else if (bestCheck.mItemData.mIndexInDatabase < list[x].mItemData.mIndexInDatabase) {
						isBestCheckBetter = true;
					}
					if (isBestCheckBetter) {
						// Shifts entries x through next-1 one place right. There is room because
						// list has mTotalInArray slots and next counts only the items placed so
						// far.
						for (int y=next; y>x; y--) {
							list[y] = list[y-1];
						}
						list[x] = bestCheck;
						next++;
						didFindOne = true;
						break;
					}
				}
				if (!didFindOne) {
					list[next] = bestCheck;
					next++;
				}
			}
		}
		for (int n=0; n<next; n++) {
			// Only mInventory_SlotPosition is rewritten. The inventory's mItem array itself is not
			// reordered here.
			list[n].mInventory_SlotPosition = n;
		}
		if (syncWindowNow && w!=null) {
			// The window is moved to the first page before resyncing, so the sorted start is what
			// shows.
			w.mPageSystem.setCurrentPage(0,true);
			w.syncToInventory();
		}
	}
	//----------------
	public static void itemDrops_HandleDropsFromDeadEnemy(cEntity e) {
		if (e.mEntityData.mDropData != null) {
			// Enemy drops roll at 0.35 of each entry's chance, so a 0.5 entry drops with chance
			// 0.175. The true flag marks found drops in the hunting journal.
			itemDrops_HandleDropData(e.mMapPosition, e.mEntityData.mDropData, 0.35f, true);
		}
		cGameSpecificFunctions.itemDrops_ProcessGenericDrops_Enemy(e);
		// One presenter refresh covers both table drops and generic drops, since the table spawns
		// pass false for notifyMapPresenterNow.
		cMapPresenter.mapItem_SpawnAllNearby();
	}
	public static void itemDrops_HandleDropsFromDeadMapObject(cMapObject mo) {
		if (mo.mMapObjectData.mDropData != null) {
			// Map objects roll at full chance, and their drops home toward the entity that
			// destroyed the object.
			itemDrops_HandleDropData(mo.mMapPosition, mo.mMapObjectData.mDropData, 1.0f, false, mo.mDestroyedByEntity);
		}
		cGameSpecificFunctionsTQ.itemDrops_ProcessGenericDrops_MapObject(mo);
		cMapPresenter.mapItem_SpawnAllNearby();
	}
	public static void itemDrops_HandleDropData(cMapPosition mapPositionIn, cItemDrop[] d, float probabilityMultIn, bool isFromEntity, cEntity homeToSourceEntity=null) {
		if (d == null) { return; }
		bool didGenerateItemOnFloor = false;
		for (int n=0; n<d.Length; n++) {
			// Each entry rolls on its own, so any number of entries, including none, can drop.
			if (cUtil.randomChance(d[n].mChance * probabilityMultIn)) {
				if (d[n].mItemData != null) {
					// The quantity comes from getRandomQuantity. A result of zero or less spawns
					// nothing, because of the guard in the spawn method.
					itemMap_SpawnOntoGround(mapPositionIn, d[n].mItemData, d[n].getRandomQuantity(), true, false, false, false, null, null, homeToSourceEntity);
					// The hunting-journal flag is set on the drop entry itself whenever its roll
					// succeeds for an entry that has item data.
					if (isFromEntity) { d[n].mHuntingJournal_HasBeenFound = true; }
				}
			}
		}
		if (didGenerateItemOnFloor) {
			cMapPresenter.mapItem_SpawnAllNearby();
		}
	}
	private static int death_HandleDropsFromDeadEnemy_Sub_GetRandomRank() {
		// Picks a rank from cumulative bands whose widths the existing comments give. A roll of 70
		// is past 68 but under 82, so it gives rank 2.
		int r = cUtil.randomInt(0, 100);
		if (r < 48) { //48
			return 0;
		} else if (r < 68) { //20
			return 1;
		} else if (r < 82) { //14
			return 2;
		} else if (r < 92) { //10
			return 3;
		} else {
			return 4;
		}
	}
	public static cItem itemMap_SpawnOntoGround(cMapPosition mapPositionIn, cItemData itemDataIn, long quantityIn, 
		bool makeFallFromHeightInRandomDir, bool markAsJustBeenDropped, bool notifyMapPresenterNow, 
		bool placeAsTrap=false, cEntity placeAsTrap_SourceEntity=null, cMapPosition targetMapPosition=null, 
		cEntity homeToSourceEntity=null) {
		if (itemDataIn == null) { return null; }
		// Zero or negative quantities spawn nothing and return null.
		if (quantityIn <= 0) { return null; }
		// The item goes into the map inventory chosen by the position's map index. That call can
		// return null, so the trap fields are set only on success.
		cItem item = cMapManager.mMapInventory[mapPositionIn.mMapIndex].addItem_AsMapItem(itemDataIn, quantityIn, mapPositionIn, targetMapPosition, homeToSourceEntity);
		if (item != null) {
			item.mPlacedAsTrap = placeAsTrap;
			item.mPlacedAsTrap_SourceEntity = placeAsTrap_SourceEntity;
		}
		if (notifyMapPresenterNow) {
			cMapPresenter.mapItem_SpawnAllNearby();
		}
		return item;
	}
	public static void itemMap_SpawnOntoGround(cMapPosition mapPositionIn, cItem itemIn, 
		bool makeFallFromHeightInRandomDir, bool notifyMapPresenterNow, cEntity droppedByEntity) {
		if (itemIn == null) { return; }
		// This overload places an existing item rather than creating one from item data.
		cItem newItem = cMapManager.mMapInventory[mapPositionIn.mMapIndex].addItem_AsMapItem(itemIn, mapPositionIn);
		if (newItem != null) {
			newItem.mPlacedAsTrap = false;
			// When an entity dropped the item, all active player entities are recorded, not just
			// the dropper. itemMap_RequestPickUp refuses pickup for every entity in that list.
			newItem.mDroppedByPlayer_IgnorePlayerEntities = (droppedByEntity == null) ? null : cGameSaveManager.playerEntity_GetAllActive_Slow();
		}
		if (notifyMapPresenterNow) {
			cMapPresenter.mapItem_SpawnAllNearby();
		}
	}
	public static void itemMap_RemoveItem(cItem itemIn) {
		// Already-released pooled items are ignored, so a repeated removal does nothing.
		if (itemIn == null || !itemIn.mPooled_IsActive) { return; }
		if (itemIn.mLinkedMapItem != null) {
			cMapItem m = itemIn.mLinkedMapItem;
			// The map item is hidden first. Each player's interaction manager is then told it
			// left, so no one keeps it as a target. The local m holds the reference because the
			// link is cleared afterwards.
			itemIn.mLinkedMapItem.setActive(false);
			for (int n=0; n<cPlayer.mStaticContainer_TotalPlayers; n++) {
				if (cPlayer.mStaticContainer_Array[n] != null  &&  cPlayer.mStaticContainer_Array[n].getInteractionManager(out cInteractionManager im)) {
					im.interaction_ResyncFromObjectLeft(m);
				}
			}
			itemIn.mLinkedMapItem = null;
		}
		// Removes the item's full quantity from its linked inventory, which for ground items is
		// the map inventory.
		itemIn.mInventory_Linked.removeQuantity(itemIn, itemIn.mQuantity, false);
	}
	public static bool itemMap_RequestPickUp(cMapItem mapItemIn, cEntity eIn, bool playSoundIn=true) {
		// eIn must be non-null. Map items that are inactive in the hierarchy or have no linked
		// item are refused.
		if (mapItemIn == null || !mapItemIn.gameObject.activeInHierarchy || mapItemIn.mLinkedItem == null || eIn.mInventory == null) { return false; }
		if (mapItemIn.mLinkedItem.mDroppedByPlayer_IgnorePlayerEntities != null) {
			for (int n=0; n<mapItemIn.mLinkedItem.mDroppedByPlayer_IgnorePlayerEntities.Length; n++) {
				if (mapItemIn.mLinkedItem.mDroppedByPlayer_IgnorePlayerEntities[n] == eIn) { 
					// idea is you can't immediately always pick up your own items after dropping them. Stops annoying moments like dropping a pixie out of your pocket.
					return false; 
				}
			}
		}
		// Only player-controlled entities can pick items up.
		if (eIn.mControlledByPlayer == null) { return false; }
		// The quantity is read before the add and the removal, so item_NotifyJustReceived gets the
		// amount that was on the ground.
		long orginalQuantityToCalcFailCheck = mapItemIn.mLinkedItem.mQuantity;
		cItem itemBeforePickupCheck = eIn.mInventory.addItem(mapItemIn.mLinkedItem, false, true);
		// The ground copy is removed after the add, which also deactivates its map object.
		itemMap_RemoveItem(mapItemIn.mLinkedItem);
		if (playSoundIn) {
			cAudioSFX.play(cAudioSFXTQ.sItem_PickedUp);
		}
		item_NotifyJustReceived(eIn.mInventory, itemBeforePickupCheck, orginalQuantityToCalcFailCheck, 1);
		return true;
	}
	public static void itemMap_RequestDropOnFloorFromEntity(cItem itemIn, cEntity eIn) {
		if (itemIn == null) { return; }
		// Items with base type 4 are refused with only a log line.
		if (itemIn.mItemData.mBaseType == 4) { cUtil.log("CANNOT DROP QUEST ITEMS"); return; }
		// Items in an inventory with no owning entity that is also not a bank are refused with a
		// quick message.
		if (itemIn.mInventory_Linked != null && itemIn.mInventory_Linked.mBelongTo_Entity == null && !itemIn.mInventory_Linked.mIsBank) {
			cWindow_QuickMessage.request("Cannot drop items that don't belong to you!");
			return;
		}
		cAudioSFX.play(itemIn.mItemData.mAudioCollection.mDrop);
		// The item is placed on the ground at the entity's position, with a presenter refresh. Its
		// whole quantity is then removed from the source inventory.
		itemMap_SpawnOntoGround(eIn.mMapPosition, itemIn, true, true, eIn);
		itemIn.mInventory_Linked.removeQuantity(itemIn, itemIn.mQuantity);
	}
	//----------------------
	public static void journal_EntityHunting_NotifyKilled(cEntity e) {
		if (!e.mEntityData.mHuntingJournal_IncludedInHuntingJournal) { return; } // not included in journal
		// Once the count reaches 10000 it stops. Going from 9999 to 10000 grants the reward
		// exactly once, and later kills return here.
		if (e.mEntityData.mHuntingJournal_NumberKilled >= 10000) { return; } // cap kills
		e.mEntityData.mHuntingJournal_NumberKilled += 1;
		if (e.mEntityData.mHuntingJournal_NumberKilled >= 10000) { // milestone reached
			cGameChangerTQ.reward_GenerateHuntingJournalRewardBasedOnEntityData(e.mEntityData);
		}
		cPlayerWindowCollection.staticContainer_SyncAllJournals_IfHasContext(cJournalTypes.sHunting);
	}
	public static void journal_EntityHunting_NotifyCaptured(cEntity e) {
		if (!e.mEntityData.mHuntingJournal_IncludedInHuntingJournal) { return; } // not included in journal
		// Capture is recorded only once per entity data.
		if (e.mEntityData.mHuntingJournal_HasBeenCaptured) { return; } // already captured
		e.mEntityData.mHuntingJournal_HasBeenCaptured = true;
		cPlayerWindowCollection.staticContainer_SyncAllJournals_IfHasContext(cJournalTypes.sHunting);
	}
	public static void journal_Crafting_NotifyCreated(cEntity playerEntity, cRecipeData r, long quantityIn) {
		if (r.mNumberSuccessfullyCreated >= r.mTotalNeededForMastery) { return; } // already mastered
		// Example: with 50 needed and 48 made, crafting 5 gives 53. That reaches mastery, grants
		// the reward, and the count is clamped back to 50. Later calls return early.
		r.mNumberSuccessfullyCreated += (int)quantityIn;
		if (r.mNumberSuccessfullyCreated >= r.mTotalNeededForMastery) { // processing and done!
			reward_Give_AllPlayers(r.mRewardOnMastered);
			r.mNumberSuccessfullyCreated = r.mTotalNeededForMastery; // fix any overflow.
			DBAchievementTQ.notify_CraftJournalEntryComplete(r.mRelatedSkill);
		}
		cPlayerWindowCollection.staticContainer_SyncAllJournals_IfHasContext(cJournalTypes.sCrafting);
	}
	//------------------
	public static void literature_Request(cPlayer sourcePlayer, int litIndex, bool skipToLastPage = false) {
		// The index is resolved with getSafe. A null result is then ignored by the overload below.
		literature_Request(sourcePlayer, DBLiterature.getSafe(litIndex), skipToLastPage);
	}
	public static void literature_Request(cPlayer sourcePlayer, cLiteratureData lit, bool skipToLastPage=false) {
		if (lit == null) { return; }
		sourcePlayer = (sourcePlayer == null) ? cPlayer.getMainPlayer() : sourcePlayer;
		// Without a literature window instance the request is dropped.
		if (cWindow_Literature.mSpecificClassInstance != null) {
			cWindow_Literature.mSpecificClassInstance.setCurrent(sourcePlayer, lit, skipToLastPage);
		}
	}
	//-----------
	public static bool lock_RequestUnlock_ReturnTrueForUnlocked_FASTASPOSSIBLE_DIRTY_NO_CHECKING(cLock lockIn, cEntity e) {
		// Skips the checking pass and applies the lock directly, writing errors into the shared
		// working string. lockIn must be non-null.
		return lock_DONTCALLMANUALLY_RequestUnlock_Attempt_ReturnTrueForUnlock(lockIn, e, (e==null) ? null : e.mPlayerData, false, ref mLock_WorkingErrorString);
	}
	public static bool lock_RequestUnlock_ReturnTrueForUnlocked(cLock lockIn, cEntity e, bool JUST_CHECKING = false, bool autoShowLockHelpIfCant = true) {
		// Uses the shared static error string, so error text from one request is visible to the
		// next caller of this overload.
		return lock_RequestUnlock_ReturnTrueForUnlocked(lockIn, e, JUST_CHECKING, autoShowLockHelpIfCant, ref mLock_WorkingErrorString);
	}
	public static bool lock_RequestUnlock_ReturnTrueForUnlocked(cLock lockIn, cEntity e, bool JUST_CHECKING, bool autoShowLockHelpIfCant, ref string errorStringIn) {
		// A null lock counts as unlocked. An unlocked lock counts as unlocked too, unless its flag
		// says the state must always be rechecked.
		if (lockIn == null) { return true; }
		if (!lockIn.mAlwaysCheckLock_IsUnlockedStoredElsewhereInGame && !lockIn.mIsLocked) { return true; }
		// First pass with JUST_CHECKING true checks the whole chain with no side effects. Only if
		// it passes does the second pass pay coins and process unlocks. This stops a coin lock
		// from charging when a child lock would fail.
		if (!lock_DONTCALLMANUALLY_RequestUnlock_Attempt_ReturnTrueForUnlock(lockIn, e, (e==null) ? null : e.mPlayerData, true, ref errorStringIn)) {
			// e is dereferenced only when help is shown and error text exists. Item and level-boss
			// failures add no text, so they show no message.
			if (autoShowLockHelpIfCant  &&  errorStringIn != ""  &&  e.mControlledByPlayer != null) {
				cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(e.mControlledByPlayer, errorStringIn);
			}
			return false;
		}
		//
		if (JUST_CHECKING) { return true; }
		//
		return lock_DONTCALLMANUALLY_RequestUnlock_Attempt_ReturnTrueForUnlock(lockIn, e, (e==null) ? null : e.mPlayerData, false, ref errorStringIn);
	}
	private static bool lock_DONTCALLMANUALLY_RequestUnlock_Attempt_ReturnTrueForUnlock(cLock lockIn, cEntity e, cPlayerData p, bool JUST_CHECKING, ref string errorStringIn) {
		if (!lockIn.mAlwaysCheckLock_IsUnlockedStoredElsewhereInGame && !lockIn.mIsLocked) { return true; }
		bool toReturn = true;
		// Child locks are resolved first, recursively. A failing child only sets toReturn, so the
		// parent's own requirement is still checked and its error text is appended too.
		if (lockIn.mChildLock != null  &&  !lock_DONTCALLMANUALLY_RequestUnlock_Attempt_ReturnTrueForUnlock(lockIn.mChildLock, e, p, JUST_CHECKING, ref errorStringIn)) {
			toReturn = false;
		}
		if (lockIn.mLockType == cLockTypes.sLevel) {
			// Missing player data fails without adding error text.
			if (p == null) { return false; }
			// Example: a requirement of 5 with the player at level 4 appends the level error and
			// fails.
			if (p.mLevel < lockIn.mRequirementInt1) {
				if (errorStringIn != "") { errorStringIn += "\n"; }
				errorStringIn += cLanguage.ABILITY_LOCK_CHECKING_ERROR__NOT_HIGH_ENOUGH_LEVEL(lockIn.mRequirementInt1);
				return false;
			}
			if (!JUST_CHECKING) { lock_zDONTCALLMANUALLY_ProcessUnlock(lockIn, e); }
			return toReturn;
		} else if (lockIn.mLockType == cLockTypes.sItem) {
			if (e == null || e.mInventory == null) { return false; }
			// Needs at least mRequirementInt2 of the item whose database index is
			// mRequirementInt1.
			if (e.mInventory.getQuantity(DBItem.getSafe(lockIn.mRequirementInt1)) < lockIn.mRequirementInt2) {
				return false;
			}
			if (!JUST_CHECKING) { lock_zDONTCALLMANUALLY_ProcessUnlock(lockIn, e); }
			return toReturn;
		} else if (lockIn.mLockType == cLockTypes.sLevelBoss) {
			// mRequirementInt1 selects the level, which must be complete.
			if (!DBLevel.getSafe(lockIn.mRequirementInt1).isComplete()) { return false; }
			if (!JUST_CHECKING) { lock_zDONTCALLMANUALLY_ProcessUnlock(lockIn, e); }
			return toReturn;
		} else if (lockIn.mLockType == cLockTypes.sCoins) {
			if (p == null) { return false; }
			// The cheat flag bypasses only this comparison. ability_RemoveCoin still runs on the
			// applying pass.
			if (lockIn.mRequirementInt1 > p.mAbilityCoins_  &&  !cGameSettings.CHEAT_IMMORTAL) {
				if (errorStringIn != "") { errorStringIn += "\n"; }
				errorStringIn += cLanguage.ABILITY_LOCK_CHECKING_ERROR__NOT_ENOUGH_POINTS;
				return false;
			}
			if (!JUST_CHECKING) { ability_RemoveCoin(lockIn.mRequirementInt1, e, false); }
			if (!JUST_CHECKING) { lock_zDONTCALLMANUALLY_ProcessUnlock(lockIn, e); }
			return toReturn;
		} else if (lockIn.mLockType == cLockTypes.sAttribute) {
			// mRequirementInt1 indexes the attribute totals, and mRequirementInt2 is the minimum
			// value.
			if (p == null || p.mAttribute_Total[lockIn.mRequirementInt1] < lockIn.mRequirementInt2) {
				if (errorStringIn != "") { errorStringIn += "\n"; }
				errorStringIn += cLanguage.lock_GetLockString(lockIn);
				return false;
			}
			if (!JUST_CHECKING) { lock_zDONTCALLMANUALLY_ProcessUnlock(lockIn, e); }
			return toReturn;
		} else if (lockIn.mLockType == cLockTypes.sSkill) {
			// mRequirementInt1 indexes the skills, and mRequirementInt2 is the minimum skill
			// level.
			if (p == null || p.mSkill[lockIn.mRequirementInt1].mLevel < lockIn.mRequirementInt2) {
				if (errorStringIn != "") { errorStringIn += "\n"; }
				errorStringIn += cLanguage.lock_GetLockString(lockIn);
				return false;
			}
			if (!JUST_CHECKING) { lock_zDONTCALLMANUALLY_ProcessUnlock(lockIn, e); }
			return toReturn;
		} else if (
			(lockIn.mLockType == cLockTypes.sLevelState)  ||
			(lockIn.mLockType == cLockTypes.sEntity)
		) {
			// Level-state and entity locks never unlock here, and neither does any type not
			// listed.
			return false;
		}
		return false;
	}
	private static void lock_zDONTCALLMANUALLY_ProcessUnlock(cLock lockIn, cEntity e) {
		// The lock is cleared before its action runs, with the unlocking entity passed to the
		// action.
		lockIn.mIsLocked = false;
		cActionManager.processAction(lockIn.mActionWhenUnlocked, e);
	}
	//-----------------------
	public static void ladder_GoUp(cMapPosition mapPositionIn, cMapPosition sourceMapPositionIn) {
		cGUIManager.closeAllFromMapChange();
		// Keeps x and y and moves to the map one index lower than the current map. ladder_GoDown
		// moves one index higher.
		teleport_SendAllPlayerEntitiesTo(mapPositionIn.mX, mapPositionIn.mY, cMapManager.mCurrentMapIndex-1, sourceMapPositionIn);
	}
	public static void ladder_GoDown(cMapPosition mapPositionIn, cMapPosition sourceMapPositionIn) {
		cGUIManager.closeAllFromMapChange();
		teleport_SendAllPlayerEntitiesTo(mapPositionIn.mX, mapPositionIn.mY, cMapManager.mCurrentMapIndex+1, sourceMapPositionIn);
	}
	public static void ladder_GoToMap(cMapPosition sourceMapPositionIn, int mapIndexIn) {
		cGUIManager.closeAllFromMapChange();
		// Keeps the source x and y but targets the given map index.
		teleport_SendAllPlayerEntitiesTo(sourceMapPositionIn.mX, sourceMapPositionIn.mY, mapIndexIn, sourceMapPositionIn);
	}
	public static void ladder_Portal(cEntity eSource, cPOIData pIn, cMapPosition sourceMapPositionIn) {
		if (pIn == null) { return; }
		// Before the main teleport, other active, living, in-party player entities are first moved
		// to eSource's tile on their own current map. One appear effect plays at eSource if any of
		// them moved.
		if (eSource != null) { // spawns external copies in place
			bool didChange = false;
			foreach (cEntity e in cGameSaveManager.mPlayerEntitiesInGameSave) {
				if (e != null && e != eSource && e.mIsActive && !e.mIsDead && e.mPlayerData != null && e.mPlayerData.mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY) {
					teleport_SendEntityTo(e, eSource.mMapPosition.mX, eSource.mMapPosition.mY, e.mMapPosition.mMapIndex, false);
					didChange = true;
				}
			}
			if (didChange) { cQuickEffect_TeleportNPC_Appear.request(eSource.transform.position, eSource.mSortingGroup.sortingOrder+1); }
		}
		cGUIManager.closeAllFromMapChange();
		// Uses the point of interest's non-discovery position as the destination.
		teleport_SendAllPlayerEntitiesTo(
			pIn.mMapPosition_NonDiscovery.mX, pIn.mMapPosition_NonDiscovery.mY, pIn.mMapPosition_NonDiscovery.mMapIndex,
			sourceMapPositionIn,
			true, true, true, 1.0f, true, 0.25f
		);
		cAudioSFX.play(cAudioSFXTQ.sPortal_Use);
	}
	public static void ladder_Portal(cEntity eSource, cMapPosition mapPositionIn, int targetMapIndex, cMapPosition sourceMapPositionIn) {
		if (eSource != null) { // spawns external copies in place
			bool didChange = false;
			foreach (cEntity e in cGameSaveManager.mPlayerEntitiesInGameSave) {
				if (e != null && e != eSource && e.mIsActive && !e.mIsDead && e.mPlayerData != null && e.mPlayerData.mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY) {
					teleport_SendEntityTo(e, eSource.mMapPosition.mX, eSource.mMapPosition.mY, e.mMapPosition.mMapIndex, false);
					didChange = true;
				}
			}
			if (didChange) { cQuickEffect_TeleportNPC_Appear.request(eSource.transform.position, eSource.mSortingGroup.sortingOrder+1); }
		}
		cGUIManager.closeAllFromMapChange();
		teleport_SendAllPlayerEntitiesTo(
			mapPositionIn.mX, mapPositionIn.mY, targetMapIndex, 
			sourceMapPositionIn, 
			true, true, true, 1.0f, true, 0.25f
		);
		cAudioSFX.play(cAudioSFXTQ.sPortal_Use);
	}
	//
	public static void ladder_Portal_CreatePersonal(cEntity e) {
		// Personal portals are refused in roguelike mode with an error message to the controlling
		// player.
		if (cGameSettings.MODE_ROGUELIKE) {
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(e.mControlledByPlayer, "Cannot use this item in Rogue Mode!");
			return;
		}
		// The portal is created at the current position and linked to the player's spawn position.
		// The entity then automoves to a point 0.7 above its tile, with an interaction-lookup
		// action.
		e.portalPersonalExtension_Get().create(e.mMapPosition, e.mPlayerData.mSpawnPosition);
		e.automove_Get().set(0, e.mMapPosition.getUnityPosition(0, 0.7f), 1.0f, 0.3f, cAction.crInteractionLookForNew(null), true);
		cAudioSFX.play(cAudioSFXTQ.sPortal_Create);
		// Resets the interaction manager so the new portal can be picked up as an interaction.
		e.mPlayerData.mInteractionManager.resetAndLookForNew();
	}
	//
	public static void ladder_Portal_ProcessPersonal(cEntity eSource, cMapPosition positionIn) {
		cMapPosition mapPlusTeleportIn = null;
		// Finds the personal portal at positionIn, which fills the target position by ref. If
		// either the portal or the target is missing, nothing happens.
		if (cEntityExtension_PortalPersonal.staticContainer_FindFromPosition_AboutToUse(positionIn, ref mapPlusTeleportIn) == null || mapPlusTeleportIn == null) { return; }
		if (eSource != null) { // spawns external copies in place
			bool didChange = false;
			foreach (cEntity e in cGameSaveManager.mPlayerEntitiesInGameSave) {
				if (e != null && e != eSource && e.mIsActive && !e.mIsDead && e.mPlayerData != null && e.mPlayerData.mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY) {
					teleport_SendEntityTo(e, eSource.mMapPosition.mX, eSource.mMapPosition.mY, e.mMapPosition.mMapIndex, false);
					didChange = true;
				}
			}
			if (didChange) { cQuickEffect_TeleportNPC_Appear.request(eSource.transform.position, eSource.mSortingGroup.sortingOrder+1); }
		}
		cGUIManager.closeAllFromMapChange();
		cUtil.log("Target pos="+mapPlusTeleportIn.toString());
		teleport_SendAllPlayerEntitiesTo(
			mapPlusTeleportIn.mX, mapPlusTeleportIn.mY, mapPlusTeleportIn.mMapIndex,
			positionIn,
			true, true, true, 1.0f, true, 0.25f
		);
		cAudioSFX.play(cAudioSFXTQ.sPortal_Use);
	}
	//-----------
	public static void mapObject_ModifyHP(float amountIn, cMapObject moIn) {
		// Example: HP 10 with a maximum of 50 and amount -15 clamps to 0, not -5.
		moIn.mStatHP = Mathf.Clamp(moIn.mStatHP + amountIn, 0, moIn.mMapObjectData.mStatTHP);
		// Passes true for damage. The bar is shown and set only if one is returned.
		cMapHPBar hpBar = moIn.mapHPBar_Get(amountIn < 0);
		if (hpBar != null) {
			hpBar.setActive(true);
			hpBar.set(moIn.mStatHP, moIn.mMapObjectData.mStatTHP);
		}
	}
	public static void mapObject_NotifyInventoryClosed(cInventory inv) {
		// Only inventories not owned by an entity, such as chests, are matched.
		if (inv == null || inv.mBelongTo_Entity != null) { return; }
		// Scans the 3×3 chunks around the camera's chunk. For chunk (4,7) that is x 3 to 5 and y 6
		// to 8. It returns at the first chest whose treasure inventory is this inventory, even if
		// that chest has no linked map object.
		int chunkX = cCamera.mMapPosition.getChunkX(), chunkY = cCamera.mMapPosition.getChunkY();
		cChunk c;
		for (int chunkOffsetX=-1; chunkOffsetX<2; chunkOffsetX++) {
			for (int chunkOffsetY=-1; chunkOffsetY<2; chunkOffsetY++) {
				c = cChunkManager.getSafe(chunkX+chunkOffsetX, chunkY+chunkOffsetY);
				if (c != null) {
					for (int index=0; index<c.mMapObjectPlaceholderTotal; index++) {
						if (c.mMapObjectPlaceholderData[index] != null && c.mMapObjectPlaceholderData[index].getIsChest_AndInventoryFromTreasure_Slow() == inv) {
							if (c.mMapObjectPlaceholderData[index].mLinkedMapObject != null) {
								c.mMapObjectPlaceholderData[index].mLinkedMapObject.animPlay_ChestClose();
							}
							return;
						}
					}
				}
			}
		}
	}
	//-----------
	private static cMount mount_Get(cEntity e) {
		return null;
	}
	public static void mount_SendMountTo(cCharacterData c, cMapPosition mapPosIn) {
		// A mount with a live entity is teleported directly. Otherwise its out-of-scope character
		// data is moved and the map presenter is resynced so the mount can appear.
		if (c.mLinkedPlaceholder.mLinkedEntity != null) {
			teleport_SendEntityTo(c.mLinkedPlaceholder.mLinkedEntity, mapPosIn.mX, mapPosIn.mY, -1, true);
		} else {
			teleport_SendOutOfScopeCharacterTo(c, mapPosIn.mX, mapPosIn.mY, -100);
			cMapPresenter.sync_Main(false);
		}
		// The appear effect is sorted as if half a tile lower than the target, and the entity's
		// sorting order is then reset to 0.
		cQuickEffect_TeleportNPC_Appear.request(mapPosIn.getUnityPosition_Vector3(), cUtil.calcSortingOrderFromMapPosition(mapPosIn.mY + 0.5f));
		if (c.mLinkedPlaceholder.mLinkedEntity != null) { c.mLinkedPlaceholder.mLinkedEntity.setSortingOrder(0); }
	}
	public static void mount_SetupMountee_Activated(cEntity sourceRidingOnEntity) {
		// The name label is hidden while the entity is ridden and shown again on deactivation,
		// when a label exists.
		if (sourceRidingOnEntity.mEntityName) { sourceRidingOnEntity.mEntityName.setHidden(true); }
		sourceRidingOnEntity.mIsMountAndBeingRiddenOn = true;
	}
	public static void mount_SetupMountee_Deactivated(cEntity sourceRidingOnEntity) {
		// The moving animation is stopped before the ridden flag is cleared.
		sourceRidingOnEntity.animation_SetMoving(0);
		if (sourceRidingOnEntity.mEntityName) { sourceRidingOnEntity.mEntityName.setHidden(false); }
		sourceRidingOnEntity.mIsMountAndBeingRiddenOn = false;
	}
	public static void mount_RequestEnter(cPlayer p, cEntity sourceRidingOnEntity, bool isFromManualPlayerRequest) {
		// The cMount component sits on the ridden entity. If it is missing, the request is logged
		// and abandoned.
		cMount mountR = sourceRidingOnEntity.GetComponent<cMount>();
		if (mountR == null) {
			cUtil.log("Could not find mount!"); return;
		}
		cEntity e = p.mCurrentlyControllingEntity;
		if (e == null) { return; }
		// The component gets the mount data and the ridden entity before the rider automoves to
		// it. setMount runs before the state is set to entering.
		mountR.mMountData = sourceRidingOnEntity.mEntityData.mMountData;
		mountR.mRidingOnEntity_2DRPGOnly = sourceRidingOnEntity;
		mount_SetupMountee_Activated(sourceRidingOnEntity);
		e.automove_Get().set(0, mountR.transform.position, 1, 2.0f, null, true);
		e.mountExtension_Get().setMount(mountR, true);
		e.mountExtension_Get().setState(cEntityExtension_Mount.MOUNTSTATE_ENTERING);
		// Only player-controlled riders have their movement physics reset.
		if (e.mControlledByPlayer != null) { e.mControlledByPlayer.movement_ResetMovementPhysics(); }
		e.animation_PlayMount_Entering();
		ability_RemoveStealthIfHaveIt(e);
		// In two-player mode, a manual request also puts the other players into mounts.
		if (isFromManualPlayerRequest  &&  cPlayer.m2PlayerModeActive) {
			mount_PutAllOtherPlayersInMounts(p, e, sourceRidingOnEntity);
		}
	}
}
