/*
 * Applies game-state changes for experience and levelling, faction switching, falling, fast
 * travel, fishing catches, hotbar binding, and item use or transfer between inventories. Most
 * entry points return early on null or inactive inputs, then change the shared player, creature,
 * inventory or hotbar data, play a sound and push a GUI sync or log line. Item use funnels through
 * item_RequestUseItem. The item-data overload finds a concrete inventory item. The item overload
 * checks death, pooling, fishing, identification and cooldown, and item_RequestUseItem_Sub
 * dispatches on the item's base type. Hotbar slots feed the same path, and item removal calls back
 * into hotbar and equipment cleanup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;

//All functions that actually affect the game state, EG gives exp, modifies the entities HP etc, use these functions. All the other scripts just request the action to occur by calling the functions in this class
public partial class cGameChanger
{
    #region EXP

    /// <summary>
    /// Grants experience to a player and rolls any overflow into as many level-ups as it covers.
    /// Returns the experience actually added after both multipliers, or 0 when the linked entity
    /// cannot receive experience.
    /// </summary>
    static float exp_Give_Final(cPlayerData pIn, float amountIn, float multIn = 1)
    {
        if (exp_Give_CanRecieveEXP(pIn.mLinkedEntity) == false)
        {
            return 0;
        }

        // For example, amountIn 50, multIn 2 and a buff of 1.5 give 150. A negative amount can
        // reduce mEXP, which is floored at 0 below.
        float expF = amountIn * multIn * pIn.mBuff_EXPGainMult;
        pIn.mEXP += expF;

        if (pIn.mEXP < 0) pIn.mEXP = 0;

        bool hasLeveled = false;

        // The comparison is strict, so experience exactly equal to mEXPTNL does not level.
        // Example: holding 90 of 100 and gaining 150 gives 240; one pass levels and leaves 140
        // against the newly computed requirement, and passes continue while the remainder still
        // exceeds it.
        while (pIn.mEXP > pIn.mEXPTNL)
        {
            cGameChangerTQ.level_HandleLevelUp(pIn);
            hasLeveled = true;

            // Once level 100 is reached the loop stops and experience is pinned at 0 of 100, so no
            // overflow is carried further.
            if (pIn.mLevel >= 100)
            {
                pIn.mEXP = 0;
                pIn.mEXPTNL = 100;
                break;
            }

            // The subtraction uses the requirement of the level just finished, before mEXPTNL is
            // recalculated for the new level.
            pIn.mEXP -= pIn.mEXPTNL;
            pIn.mEXPTNL = cFormulaManager.mInstance.calcEXPTNL(pIn);
        }

        // Feedback, stat recalculation and the refill run once after the loop, even when several
        // levels were gained in one call.
        if (hasLeveled)
        {
            cAudioSFX.play(cAudioSFXTQ.sEntity_LevelUp);
            cWindow_QuickMessage.request(cLanguage.LEVEL_UP(pIn.mLevel));
            cQuickEffect_LevelUp.request(pIn.mLinkedEntity.transform.position, pIn.mLinkedEntity.transform, pIn.mLinkedEntity.mSortingGroup.sortingOrder);
            // Stats are recalculated before the refill, so HP, MP and SP are restored to the new
            // totals rather than the old ones.
            pIn.mLinkedEntity.recalc_Entity();
            modifyHP(pIn.mLinkedEntity, pIn.mLinkedEntity.mStatTHP);
            modifyMP(pIn.mLinkedEntity, pIn.mStatTMP);
            modifySP(pIn.mLinkedEntity, pIn.mStatTSP);

            if (pIn.mLinkedEntity.mControlledByPlayer != null)
            {
                pIn.mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.syncAllToEntity(pIn.mLinkedEntity, false, false);

                // Forces the experience bar to run to full and back to zero instead of syncing
                // straight to the remaining value.
                if (pIn.mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.mEXP != null) pIn.mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.mEXP.set_Override_GoToMaxThenBackToZero();

            }

            if (DBAchievement.mInstance != null) DBAchievement.mInstance.notify_LevelUp(pIn.mLevel);

        }
        else
        {
            // Without a level-up, only the experience display needs refreshing.
            if (pIn.mLinkedEntity.mControlledByPlayer != null) pIn.mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.syncEXP(pIn.mLinkedEntity);
        }

        return expF;
    }

    /// <summary>
    /// Creature counterpart of exp_Give_Final, with the same scaling, floor and overflow loop. It
    /// also raises loyalty and gives rearing skill experience to the owning party leader. Returns
    /// the scaled amount, or 0 when experience cannot be received.
    /// </summary>
    static float exp_GiveCreature_Final(cCreatureParty cIn, float amountIn, float multIn = 1)
    {
        if (exp_Give_CanRecieveEXP(cIn.mLinkedEntity) == false)
        {
            return 0;
        }

        float expF = amountIn * multIn * cIn.mBuff_EXPGainMult;
        cIn.mEXP += expF;

        //raise loyalty based on exp gain
        if (cIn.mLoyalty < 1f)
        {
            // Loyalty grows by 0.005% of the gain, capped at 0.005 per call. A gain of 50 adds
            // 0.0025, while 200 would add 0.01 and is clamped to 0.005. A negative gain clamps to
            // 0, so loyalty never drops here.
            cIn.mLoyalty += Mathf.Clamp(expF * 0.00005f, 0, 0.005f);
            if (cIn.mLoyalty > 1f) cIn.mLoyalty = 1f;
        }

        if (cIn.mEXP < 0) cIn.mEXP = 0;

        bool hasLeveled = false;
        float skillExpGiven = 0;

        while (cIn.mEXP > cIn.mEXPTNL)
        {
            cGameChangerTQ.level_HandleLevelUp(cIn);
            hasLeveled = true;

            if (cIn.mLevel >= 100)
            {
                cIn.mEXP = 0;
                cIn.mEXPTNL = 100;
                break;
            }

            cIn.mEXP -= cIn.mEXPTNL;
            cIn.mEXPTNL = cFormulaManagerTQ.calcEXPTNL_CreatureParty(cIn);

            // Rearing experience builds up as five times each level read after a level-up: levels
            // 4 then 5 give 20 + 25 = 45. The pass that reaches level 100 breaks before adding.
            skillExpGiven += cIn.mLevel * 5;

        }

        if (hasLeveled)
        {
            cAudioSFX.play(cAudioSFXTQ.sEntity_LevelUp_CreatureParty);
            cIn.mLinkedEntity.recalc_Entity();
            cVisualLogManager.addGeneric(cLanguage.creature_LeveledUp(cIn));

            bool ignoreThis = false;
            // The flag the call writes back is not used here, but the call needs a ref argument.
            status_Add(cIn.mLinkedEntity, DBStatus.mStatusDataDefault_CreatureLeveledUp, ref ignoreThis);

            // Rearing experience goes to the party leader the creature belongs to, with a random
            // multiplier from 0.9 to 1.1.
            if (skillExpGiven > 0) skill_GiveExp(cIn.mCreatureParty_BelongToPartyLeader, DBSkillTQ.rMonster_Rearing, skillExpGiven, cUtil.randomFloat(0.9f, 1.1f));


            DBAchievementTQ.notify_CreatureLeveledUp(cIn);
        }

        return expF;
    }



    #endregion

    #region Faction

    /// <summary>
    /// Sets the new faction on whichever placeholder backs the entity; the top-down placeholder is
    /// checked before the side-scroller one. Entities with neither are left unchanged. With
    /// resetCombatAINow, the combat target is cleared and re-evaluated at once so the AI can pick
    /// an enemy under the new faction.
    /// </summary>
    public static void faction_ChangeEnemy(cEntity e, cFactionData f, bool resetCombatAINow)
    {
        if (e.mLinkedPlaceholder != null)
        {
            e.mLinkedPlaceholder.mCurrentFaction = f;
            if (resetCombatAINow)
            {
                e.mAI_CombatTarget = null;
                cAIManagerTQ.aiMacro_UpdateCombatTarget(e, false);
            }
        }
        else if (e.mLinkedPlaceholder_SideScroller != null)
        {
            e.mLinkedPlaceholder_SideScroller.mCurrentFaction = f;

            if (resetCombatAINow)
            {
                // For side-scroller placeholders, the AI reset acts on the placeholder's generated
                // entity rather than on e itself.
                e.mLinkedPlaceholder_SideScroller.mGeneratedEntity.mAI_CombatTarget = null;
                cAIManagerTQ.aiMacro_UpdateCombatTarget(e.mLinkedPlaceholder_SideScroller.mGeneratedEntity, false);
            }

        }
    }

    #endregion

    #region Falling

    /// <summary>
    /// Only flags the entity and starts the falling animation; the outcome is applied later by
    /// fall_HandleFinishedFalling.
    /// </summary>
    public static void fall_RequestFall(cEntity e)
    {
        e.mIsFalling = true;
        e.animation_PlayFalling();
    }

    /// <summary>
    /// Resolves a finished fall. Entities with player data recover with an HP penalty; every other
    /// entity is killed.
    /// </summary>
    public static void fall_HandleFinishedFalling(cEntity e)
    {
        if (e.mPlayerData != null)
        {
            e.mIsFalling = false;
            // Clears buffered input so keys held during the fall do not carry over after landing
            // or teleporting.
            if (e.mControlledByPlayer != null) e.mControlledByPlayer.mInputManager_Mem.reset_Everything(true);

            // A negative map index means no safe position is recorded. The player stays in place
            // and takes a percent HP change of -1, instead of the -0.32 applied after being
            // returned to safety.
            if (e.mPlayerData.mLastKnownSafePosition.mMapIndex < 0)
            {
                modifyHP_Percent(e, -1f, null);
            }
            else
            {
                //the player has a safe position to come back to
                teleport_SendEntityTo(e, e.mPlayerData.mLastKnownSafePosition.mX, e.mPlayerData.mLastKnownSafePosition.mY, -1);
                modifyHP_Percent(e, -0.32f, null);
            }
        }
        else
        {
            // The kill is marked not legitimate before the forced death, setting a fall death
            // apart from a kill by another entity.
            e.setLegitimateKill_False();
            e.mIsFalling = false;
            death_ForceKill_UsuallyForEnemyOnly(e, true);
        }
    }

    #endregion

    #region Fast travelling

    /// <summary>
    /// A null player falls back to the main player. The full map opens in fast-travel mode with no
    /// forced points of interest.
    /// </summary>
    public static void fastTravel_Setup(cPlayer p)
    {
        if (p == null) p = cPlayer.getMainPlayer();
        cPOIData[] poisToForceInclude = null;

        cWindow_Fullmap.mSpecificClassInstance.setActive_Context_FastTravel(p, poisToForceInclude);
    }

    public static void fastTravel_DoubleCheckIfWantToGoToPOI(cPlayer player, cPOIData p)
    {
        // If the chosen point is the nearest one within 25 units of the camera's map position,
        // travel is refused with a message and no prompt is shown.
        if (DBPOI.findNearest(cCamera.mMapPosition, 25f) == p)
        {
            cWindow_Message.mSpecificClassInstance.reqNew_OK(player, "You are already at this location!", null, "Fast Travel");
            return;
        }

        // Confirming runs an action that carries the point's database index on to
        // fastTravel_DoubleCheckIfWantToGoToPOI_Fulfil.
        cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(player, cLanguage.fastTravel_Prompt(p), cAction.crFastTravel_PromptFulfil(p.mIndexInDatabase, null), null, "Fast Travel", null);
    }

    /// <summary>
    /// Completes a confirmed fast travel: closes the map, validates the point and player, and
    /// charges 2000 of the currency item. It then teleports every player entity and plays the leave
    /// animation on the nearby fast-travel object.
    /// </summary>
    public static void fastTravel_DoubleCheckIfWantToGoToPOI_Fulfil(cPlayer player, int poiIndexIn)
    {
        // The map closes before the index check, so it closes even when the point cannot be found.
        cWindow_Fullmap.mSpecificClassInstance.setActive(false, true);

        cPOIData poi = DBPOI.getSafe(poiIndexIn);
        if (poi == null) return;

        if (player == null) player = cPlayer.getMainPlayer();
        if (player == null) return;


        // GUIs are closed the same way as on a map change before the teleport.
        cGUIManager.closeAllFromMapChange();

        cAudioSFX.play(cAudioSFXTQ.sMO_FastTravel);

        player.mCurrentlyControllingEntity.mInventory.removeQuantity(DBItem.mCurrencyItemData, 2000);
        cLanguage.fastTravel_Spent_VisualLog(DBItem.mCurrencyItemData, 2000, poi);

        // The fast-travel object is found within 30 units of the camera's map position. Its map
        // position is passed to the teleport along with the destination.
        cMapObject fastTravelObject = cMapObjectPlaceholder.container_FindFromPositionAndType_Nearby(cCamera.mMapPosition, DBMapObject.mDefaultFastTravel, 30f).mLinkedMapObject;
        // Arrival is offset two units in Y from the point's non-discovery map position.
        teleport_SendAllPlayerEntitiesTo(poi.mMapPosition_NonDiscovery.mX + 0, poi.mMapPosition_NonDiscovery.mY + 2, poi.mMapPosition_NonDiscovery.mMapIndex, fastTravelObject.mMapPosition, true, true);
        fastTravelObject.mSpineHelper.play("leave", false);
    }

    #endregion

    #region Fishing

    /// <summary>
    /// Records a catch. It marks the area as fished, counts the catch up to the journal requirement
    /// and tracks the size record and the huge-catch flag. Completion rewards and achievements are
    /// granted when this catch finishes the journal entry. Both out flags are set on every path.
    /// </summary>
    public static void fishing_NotifyCaught(cPlayer player, cFishingAreaData fishingAreaIn, cItemData fishItemData, float cmSizeIn, float fishScaleIn_0To1, out bool newRecordSet, out bool hasCaughtHugeOne)
    {
        // Makes sure the fishing manager is initialised before its journal data is queried below.
        cFishingGameManager.fullyInit();

        if (fishingAreaIn != null) fishingAreaIn.mHasCaughtFishHere = true;

        // Completion is sampled before and after the update. The reward below fires only on the
        // catch that takes it from under 1 to 1 or more, never on later catches.
        float prevCompletion = cFormulaManagerTQ.journal_Fishing_CalcCompletion(fishItemData.mFishingData);

        // The count is capped at the journal requirement: with 10 needed, a catch at 10 stays at
        // 10.
        fishItemData.mFishingData.mNumberCaught = Mathf.Min(fishItemData.mFishingData.mNumberCaught + 1, fishItemData.mFishingData.mTotalNeededForJournalCompletion);
        // The size must be strictly larger; a catch equal to the record does not set newRecordSet.
        if (cmSizeIn > fishItemData.mFishingData.mLargestFoundCM)
        {
            fishItemData.mFishingData.mLargestFoundCM = cmSizeIn;
            newRecordSet = true;
        }
        else
        {
            newRecordSet = false;
        }

        // A scale of 0.91 or more on the 0 to 1 range counts as huge.
        if (fishScaleIn_0To1 >= 0.91f)
        {
            fishItemData.mFishingData.mHasCaughtHugeOne = true;
            hasCaughtHugeOne = true;
            DBAchievement.processAchievement(DBAchievementTQ.aMisc_FishingCatchBigOne);
        }else
        {
            hasCaughtHugeOne = false;
        }


        if (prevCompletion < 1f && cFormulaManagerTQ.journal_Fishing_CalcCompletion(fishItemData.mFishingData) >= 1f)
        {
            //just completed it, we can check for achievements now
            if (cFishingGameManager.fishingJournal_HaveAllEntriesBeenComplete_Slow())
            {
                DBAchievement.processAchievement(DBAchievementTQ.aJournalComplete_Fishing);
            }

            // The entry's completion reward goes to all players, whether or not the whole journal
            // is done.
            cGameChanger.reward_Give_AllPlayers(fishItemData.mFishingData.mRewardForCompletion, true, true);
        }
    }

    #endregion

    #region Hotbar

    /// <summary>
    /// Binds an item or ability to the hotbar slot that matches the button's index. An ability wins
    /// over an item when both are given. With neither, the slot is unchanged, but the bind sound
    /// and sync still happen.
    /// </summary>
    public static void hotbar_RequestSet(cWindow_Hotbar w, cGUIButton b, cItem itemIn, cAbilityData abilityIn = null, bool autoSyncNow = true)
    {
        if (w == null || b == null) return;

        if (abilityIn != null)
        {
            // Locked abilities are checked against the player data of the entity the window's
            // player currently controls.
            if (abilityIn.isLocked(w.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData))
            {
                cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(w.mLinkedPlayer, cLanguage.ABILITY_CANTBIND_ITSLOCKED(abilityIn), null);
                return;
            }

            if (abilityIn.mBaseType == 0)
            {
                //passive ability, can't bind
                cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(w.mLinkedPlayer, cLanguage.ABILITY_CANTBIND_ITSPASSIVE(abilityIn), null);
                return;
            } 
        }

        cHotbarSlot s = w.mCurrentlySyncedHotbar.getHotbarSlotSafe(b.mIndexInContainer);
        if (s == null) return;

        if (abilityIn != null)
        {
            s.set(null, abilityIn);
        }
        else if (itemIn != null)
        {
            // Items flagged as unique are bound as that specific instance. Others are bound by
            // item data, so use later finds the first matching item in the inventory.
            if (itemIn.mItemData.shouldBeStoredInHotbarAsUniqueItem())
            {
                s.set(itemIn, null);
            }
            else
            {
                s.set(itemIn.mItemData);
            }
        }

        cAudioSFX.play(cAudioSFXTQ.sItem_Bind);

        if (autoSyncNow) w.sync();
    }

    /// <summary>
    /// Swaps two hotbar slots, which may sit in different windows or in the same one. A null
    /// window, button, hotbar or slot aborts with no change.
    /// </summary>
    public static void hotbar_SwapSlots(cWindow_Hotbar w1, cGUIButton b1, cWindow_Hotbar w2, cGUIButton b2, bool autoSyncNow = true)
    {
        if (w1 == null) return;
        if (b1 == null) return;

        if (w2 == null) return;
        if (b2 == null) return;

        if (w1.mCurrentlySyncedHotbar == null) return;
        if (w2.mCurrentlySyncedHotbar == null) return;

        cHotbarSlot s1 = w1.mCurrentlySyncedHotbar.getHotbarSlotSafe(b1.mIndexInContainer);
        if (s1 == null) return;

        cHotbarSlot s2 = w2.mCurrentlySyncedHotbar.getHotbarSlotSafe(b2.mIndexInContainer);
        if (s2 == null) return;

        s1.swapWith(s2);

        if (autoSyncNow)
        {
            w1.sync();
            // Skips syncing the same window twice when both slots are on one hotbar.
            if (w1 != w2) w2.sync();
        }

        cAudioSFX.play(cAudioSFXTQ.sItem_Bind);

    }

    /// <summary>
    /// Clears the slot under the button. Unlike hotbar_RequestSet, it syncs before playing the bind
    /// sound.
    /// </summary>
    public static void hotbar_ResetSlot(cWindow_Hotbar w, cGUIButton b, bool autoSyncNow = true)
    {
        if (w == null) return;
        if (b == null) return;

        cHotbarSlot s = w.mCurrentlySyncedHotbar.getHotbarSlotSafe(b.mIndexInContainer);
        if (s == null) return;

        s.reset();

        if (autoSyncNow) w.sync();

        cAudioSFX.play(cAudioSFXTQ.sItem_Bind);
    }

    /// <summary>
    /// Uses the entity's main hotbar. A null entity or a missing main hotbar does nothing.
    /// </summary>
    public static void hotbar_RequestProcess(cEntity eIn, int slotIndexIn)
    {
        if (eIn == null || eIn.mPlayerData.mHotbarMain == null) return;

        hotbar_RequestProcess(eIn, eIn.mPlayerData.mHotbarMain, slotIndexIn);
    }

    public static void hotbar_RequestProcess(cEntity eIn, cHotbar hotbarIn, int slotIndexIn)
    {
        if (eIn == null || hotbarIn == null) return;

        hotbar_RequestProcess(eIn, hotbarIn.getHotbarSlotSafe(slotIndexIn));
    }

    /// <summary>
    /// Final dispatch, blocked while paused, in dialogue or in the card game. A specific item takes
    /// priority, then item data, then an ability; an empty slot does nothing.
    /// </summary>
    public static void hotbar_RequestProcess (cEntity eIn, cHotbarSlot hotbarSlotIn)
    {
        //NOTE, allowed to trigger while a window is open, as this can be triggered using a controller's hotbar (left shoulder button) 

        if (cGameTimer.mIsPausedOverall) return;
        if (cDialogueManager.isActive()) return;
        if (cCardGameManager.isActive()) return;


        if (hotbarSlotIn == null) return;

        if (eIn == null) return;

        if (hotbarSlotIn.mLinkedItem != null)
        {
            item_RequestUseItem(hotbarSlotIn.mLinkedItem, eIn);
        }
        else if (hotbarSlotIn.mLinkedItemData != null)
        {
            item_RequestUseItem(hotbarSlotIn.mLinkedItemData, eIn);
        }
        else if (hotbarSlotIn.mAbilityData != null)
        {
            ability_ProcessUse(hotbarSlotIn.mAbilityData, eIn); 
        }
    }

    /// <summary>
    /// Clears every main-hotbar slot bound to this exact item instance. When a player controls the
    /// entity, the slot is reset through the hotbar window, using the same index i for the slot and
    /// the window button, so the button resyncs. Otherwise the slot data is reset directly.
    /// </summary>
    public static void hotbar_RemoveEquipmentItem_AboutToBeRemovedFromInventory(cItem itemIn, cEntity eIn)
    {
        if (eIn.mPlayerData == null) return;

        for (int i = 0; i < eIn.mPlayerData.mHotbarMain.mHotbarSlot.Length; i++)
        {
            if (eIn.mPlayerData.mHotbarMain.mHotbarSlot[i].mLinkedItem == itemIn)
            {
                if (eIn.mControlledByPlayer != null)
                {
                    hotbar_ResetSlot(eIn.mControlledByPlayer.mPlayerWindow.mWindow_Hotbar, eIn.mControlledByPlayer.mPlayerWindow.mWindow_Hotbar.mButton_Slot[i]);
                }
                else
                {
                    eIn.mPlayerData.mHotbarMain.mHotbarSlot[i].reset();
                }
            }
        }
    }

    #endregion

    #region Items

    /// <summary>
    /// Click in the equipment window. An equipped item with a secondary function runs that action;
    /// any other click goes through normal item use, which unequips equipped equipment. A null
    /// window does nothing.
    /// </summary>
    public static void item_ClickContext_FromInventoryOnly_RequestProcess(cWindow_Equipment w, cItem itemIn, cPlayer p, bool keyPress_WasJoypad)
    {
        if (itemIn == null) return;

        if (itemIn.mQuantity <= 0 || itemIn.mPooled_IsActive == false) return;

        if (w != null)
        {
            if (itemIn != null && itemIn.mEquippedToSlot >= 0 && itemIn.mItemData.mEquipmentOnly_SecondaryFunction != null)
            {
                cActionManager.processAction(itemIn.mItemData.mEquipmentOnly_SecondaryFunction, p.mCurrentlyControllingEntity, p, null, 1f, p.mCurrentlyControllingEntity, null, null);
            }
            else
            {
                item_RequestUseItem(itemIn, p.mCurrentlyControllingEntity);
            }
        }
    }

    /// <summary>
    /// Click in an inventory window. In the player's own inventory, the first open companion window
    /// decides the action, in the order shop, other inventory, crafting, enchanting. With none
    /// open, equipped items with a secondary function run it and anything else is used. A click in
    /// any other inventory takes the item.
    /// </summary>
    public static void item_ClickContext_FromInventoryOnly_RequestProcess(cWindow_Inventory w, cItem itemIn, cPlayer p, bool keyPress_WasJoypad)
    {
        if (itemIn == null) return;

        if (itemIn.mQuantity <= 0 || itemIn.mPooled_IsActive == false) return;

        if (w.isPlayerWindow())
        {
            //btw, calling the below functions wont do anything if they the window is not open atm
            //need to check if we are doing a shop thing
            if (p.mPlayerWindow.mWindow_Shop != null && p.mPlayerWindow.mWindow_Shop.mIsActive)
            {
                shop_Request_Preconfirm_Sell(p.mCurrentlyControllingEntity, itemIn, p.mPlayerWindow.mWindow_Shop.mSourcedFromCharacter);
            }
            else if (p.mPlayerWindow.mWindow_Inventory_Other != null && p.mPlayerWindow.mWindow_Inventory_Other.mIsActive)
            {
                item_RequestGiveToOtherInventoryGUI(p.mPlayerWindow.mWindow_Inventory_Other.mCurrentSyncedInventory, itemIn, p.mCurrentlyControllingEntity, true);

            }
            else if (p.mPlayerWindow.mWindow_Crafting != null && p.mPlayerWindow.mWindow_Crafting.mIsActive)
            {
                p.mPlayerWindow.mWindow_Crafting.addToAvailableItemSlot(itemIn, true);
            }
            else if (p.mPlayerWindow.mWindow_Enchanting != null && p.mPlayerWindow.mWindow_Enchanting.mIsActive)
            {
                p.mPlayerWindow.mWindow_Enchanting.addGeneralItemToWindow(itemIn);
            }
            else if (itemIn != null && itemIn.mEquippedToSlot >= 0 && itemIn.mItemData.mEquipmentOnly_SecondaryFunction != null)
            {
                cActionManager.processAction(itemIn.mItemData.mEquipmentOnly_SecondaryFunction, p.mCurrentlyControllingEntity, p, null, 1f, p.mCurrentlyControllingEntity, null, null);
            }
            else
            {
                item_RequestUseItem(itemIn, p.mCurrentlyControllingEntity);
            }
        }
        else
        {
            //if its not the player inventory (e.g a chest), then use it to request to take the item from the chest!
            item_RequestTakeFromOtherInventoryGUI(itemIn, p.mCurrentlyControllingEntity);
        }

    }

    /// <summary>
    /// Returns the label for a click on this item and sets canDrag. For the player's inventory it
    /// checks companion windows in the same order as
    /// item_ClickContext_FromInventoryOnly_RequestProcess. Null item data, or a window type not
    /// listed, gives an empty label and no drag.
    /// </summary>
    public static string item_ClickContext_PreviewString(cWindow w, cItem itemIn, cItemData itemDataIn, cPlayer p, out bool canDrag)
    {
        canDrag = false;
        if (itemDataIn == null) return "";

        if (w is cWindow_Inventory)
        {
            //if open on player window
            canDrag = true;
            if ((w as cWindow_Inventory).isPlayerWindow())
            {
                if (p.mPlayerWindow.mWindow_Shop != null && p.mPlayerWindow.mWindow_Shop.mIsActive)
                {
                    return "Sell item";
                }
                else if (p.mPlayerWindow.mWindow_Inventory_Other != null && p.mPlayerWindow.mWindow_Inventory_Other.mIsActive)
                {
                    return "Give item";
                }
                else if (p.mPlayerWindow.mWindow_Crafting != null && p.mPlayerWindow.mWindow_Crafting.mIsActive)
                {
                    return "Place item";
                }
                else if (p.mPlayerWindow.mWindow_Enchanting != null && p.mPlayerWindow.mWindow_Enchanting.mIsActive)
                {
                    // Inside enchanting, only gems and equipment are accepted; anything else gets
                    // a greyed label.
                    if (itemDataIn.mBaseType == 9) return "Use Gem";

                    if (itemDataIn.isEquipment()) return "Enchant item";

                    return cTextCol.grey("Incompatible");
                }
                else
                {
                    if (itemDataIn.mBaseType == 9) return "Enchant";

                    // Unidentified items are labelled for identification, matching
                    // item_RequestUseItem, which identifies them instead of using them.
                    if (itemIn != null && itemIn.mNeedsToBeIdentified)
                    {
                        return "Identify";
                    }
                    else if (itemDataIn.isEquipment())
                    {
                        if (itemIn != null && itemIn.mEquippedToSlot >= 0)
                        {
                            // Equipped items with a secondary function show that action's
                            // description instead of the unequip label.
                            if (itemDataIn.mEquipmentOnly_SecondaryFunction != null) return cLanguage.action_GetDescription(itemDataIn.mEquipmentOnly_SecondaryFunction);

                            return "Un-equip item";
                        }
                        else return "Equip item";
                    }
                    else
                    {
                        return "Use item";
                    }   
                }
            }
            else
            {
                return "Take item";
            }
        }
        else if (w is cWindow_Shop)
        {
            return "Buy item";
        }
        else if (w is cWindow_Rewards)
        {
            return "Select reward";
        }
        else if (w is cWindow_Equipment)
        {
            canDrag = true;
            return "Un-equip item";
        }
        else if (w is cWindow_Crafting)
        {
            canDrag = true;
            return "" ;
        }
        else if (w is cWindow_Enchanting)
        {
            canDrag = true;
            return "";
        }

        return "";
    }

    /// <summary>
    /// Announces a received item. Base type 4 items first run their receive action on the owning
    /// entity. A message notification and a visual log line follow, with context 1 choosing pickup
    /// wording. quantityOverrideIn is the amount reported. Inventories with no owning entity are
    /// ignored.
    /// </summary>
    public static void item_NotifyJustReceived(cInventory inv, cItem itemIn, long quantityOverrideIn, int contextIn = 0)
    {
        if (itemIn == null || inv == null || inv.mBelongTo_Entity == null) return;

        if (itemIn.mItemData.mBaseType == 4)
        {
            cActionManager.processAction(itemIn.mItemData.mOnReceiveAction, inv.mBelongTo_Entity);
        }

        if (cWindow_Message.mSpecificClassInstance != null) cWindow_Message.mSpecificClassInstance.itemNotification_Add(itemIn, quantityOverrideIn);

        if(contextIn == 1)
        {
            cVisualLogManager.addGeneric(cLanguage.item_Got_PickedUp(itemIn, quantityOverrideIn, true));
        }
        else
        {
            cVisualLogManager.addGeneric(cLanguage.item_Got(itemIn, quantityOverrideIn, true));
        }
    }

    /// <summary>
    /// Cleanup when an item leaves an entity-owned inventory. It notifies the hotbar and unequips
    /// equipment. It resets hotbar slots for items stored as unique instances, and notifies the
    /// enchanting window if it is open.
    /// </summary>
    public static void item_NotifyAboutToBeRemoved(cInventory inv, cItem itemIn)
    {
        if(itemIn == null) return;

        if (inv.mBelongTo_Entity != null)
        {
            if (inv.mBelongTo_Entity.mPlayerData != null && inv.mBelongTo_Entity.mPlayerData.mHotbarMain != null) inv.mBelongTo_Entity.mPlayerData.mHotbarMain.notifyItemAboutToBeRemoved(itemIn);

            if (itemIn.mItemData.isEquipment()) equip_RequestUnequipItem_FromItemRemovedFromInv(itemIn, inv.mBelongTo_Entity);
            if (itemIn.mItemData.shouldBeStoredInHotbarAsUniqueItem()) hotbar_RemoveEquipmentItem_AboutToBeRemovedFromInventory(itemIn, inv.mBelongTo_Entity);

            if (inv.mBelongTo_Entity.mControlledByPlayer != null && inv.mBelongTo_Entity.mControlledByPlayer.mPlayerWindow != null && inv.mBelongTo_Entity.mControlledByPlayer.mPlayerWindow.mWindow_Enchanting != null && inv.mBelongTo_Entity.mControlledByPlayer.mPlayerWindow.mWindow_Enchanting.mIsActive)
            {
                inv.mBelongTo_Entity.mControlledByPlayer.mPlayerWindow.mWindow_Enchanting.notifyAboutToBeRemoved(itemIn);
            }
        }
    }

    /// <summary>
    /// Resolves item data to something usable. Base types 0 and 5 go straight to
    /// item_RequestUseItem_Sub with no inventory item, cooldown check or depletion. Other types use
    /// the first inventory item with that data, and fail if there is none.
    /// </summary>
    public static bool item_RequestUseItem(cItemData itemDataIn, cEntity eIn, bool checkCooldownIn = true)
    {
        if (eIn.mIsDead) return false;

        if (itemDataIn == null) return false;

        if (itemDataIn.mBaseType == 0 || itemDataIn.mBaseType == 5) return item_RequestUseItem_Sub(null, itemDataIn, eIn);

        //handle finding the item in the inventory
        if (eIn.mInventory == null) return false;

        cItem itemToUse = eIn.mInventory.findFirstItemWithItemData(itemDataIn);
        if (itemToUse == null) return false;

        return item_RequestUseItem(itemToUse, eIn, checkCooldownIn);
    }

    /// <summary>
    /// Checks run in order: death, a null or inactive item, fishing, identification, then cooldown.
    /// Past them, a successful use removes one item if it depletes, otherwise the inventory GUI
    /// resyncs. The method returns true whether or not the use itself took effect.
    /// </summary>
    public static bool item_RequestUseItem (cItem itemIn, cEntity eIn, bool checkCooldownIn = true)
    {
        if (eIn.mIsDead) return false;

        if (itemIn == null || itemIn.mPooled_IsActive == false)
        {
            cAudioSFX.play(cAudioSFXTQ.sItem_CannotUse);
            return false;
        }

        if (eIn.isFishing() == true)
        {
            cAudioSFX.play(cAudioSFXTQ.sItem_CannotUse);
            cVisualLogManager.addGeneric(cLanguage.FISHING_CANT_USE_ITEMS_WHILST_FISHING);
            return false;
        }

        // An unidentified item gets an identify request instead of being used. This counts as
        // success and consumes nothing.
        if (itemIn.mNeedsToBeIdentified)
        {
            item_Identify_Request(itemIn, eIn.mControlledByPlayer);
            return true;
        }

        // Cooldowns are keyed by the item data's database index, so all items with the same data
        // share one cooldown.
        if (checkCooldownIn && eIn.mPlayerData.cooldown_IsReady(itemIn.mItemData.mIndexInDatabase) == false)
        {
            cAudioSFX.play(cAudioSFXTQ.sItem_CannotUse);
            return false;
        }

        if (item_RequestUseItem_Sub(itemIn, itemIn.mItemData, eIn))
        {
            if (itemIn.mItemData.mDepleteOnUse)
            {
                itemIn.mInventory_Linked.removeQuantity(itemIn, 1);   //will automatically sync itself into the GUI
            }
            else
            {
                itemIn.mInventory_Linked.guiSyncWithAll();
            }
        }

        return true;
    }

    /// <summary>
    /// Performs the use according to base type and returns whether it took effect. Callers handle
    /// depletion and cooldown checks. This method sets cooldowns only for base type 1 and traps.
    /// </summary>
    public static bool item_RequestUseItem_Sub (cItem itemIn, cItemData itemDataIn, cEntity eIn)
    {
        // While fishing, base type 5 continues to normal use. Base type 0 cancels the fishing game
        // but still fails, and any other type logs a message and fails.
        if (eIn.isFishing() == true)
        {
            cAudioSFX.play(cAudioSFXTQ.sItem_CannotUse);

            if (itemDataIn.mBaseType != 5)
            {
                if (itemDataIn.mBaseType == 0)
                {
                    cFishingGameManager.deactivate_Now(eIn.mPlayerData.mFishingGameData, cLanguage.FISHING_FAILED_CANCELLED);
                }
                else
                {
                    cVisualLogManager.addGeneric(cLanguage.FISHING_CANT_USE_ITEMS_WHILST_FISHING);
                }

                return false;
            }

        }

        if (itemDataIn.mBaseType == 0 || itemDataIn.mBaseType == 5)
        {
            // Base types 0 and 5 run their use action without target or item arguments, and no
            // cooldown is set here.
            return cActionManager.processAction(itemDataIn.mOnUseAction, eIn, eIn != null ? eIn.mControlledByPlayer : null, null, 1f, null, null, null);
        }
        else if (itemDataIn.mBaseType == 1)
        {
            // Base type 1 needs a use action. The cooldown and use sound apply only when that
            // action reports success.
            if (itemDataIn.mOnUseAction == null)
            {
                cAudioSFX.play(cAudioSFXTQ.sItem_CannotUse);
                return false;
            }
            else if (cActionManager.processAction(itemDataIn.mOnUseAction, eIn, eIn != null ? eIn.mControlledByPlayer : null, null, 1f, eIn, itemIn, itemDataIn))
            {
                item_ResetCooldown(itemDataIn, eIn);
                cAudioSFX.play(itemDataIn.mAudioCollection.mUse);                       
                return true;
            }
            else
            {
                cAudioSFX.play(cAudioSFXTQ.sItem_CannotUse);
                return false;
            }

        }
        else if (itemIn != null && itemDataIn.mBaseType == 9)
        {
            //enchanting gem, need to open enchanting...
            enchant_RequestWindow(itemIn, eIn);
            return true;
        }
        else if (itemDataIn.isEquipment())
        {
            // Equipment toggles: equipped items are unequipped, others go to
            // equip_RequestEquipItem with slot -1. After the unequip branch, control reaches the
            // trap check and then returns false.
            if (itemIn != null && itemIn.mEquippedToSlot >= 0)
            {
                //un-equip
                equip_RequestUnequipItem(itemIn, eIn, false);
            }
            else
            {
                if (equip_RequestEquipItem(itemIn, eIn, -1, true, true, true, true))
                {
                    return true;
                }
                else
                {
                    cAudioSFX.play(cAudioSFXTQ.sItem_CannotUse);
                    return false;
                }
            }
            
        }

        //handle traps
        if (itemDataIn.mBaseType == 6)
        {
            //spawning a trap
            itemMap_SpawnOntoGround(eIn.mMapPosition, itemDataIn, 1, true, true, true, true, eIn);
            // The trap is dropped as one item at the user's map position, then cooldown, sound and
            // log follow. Depletion is left to the caller.
            item_ResetCooldown(itemDataIn, eIn);
            cAudioSFX.play(itemDataIn.mAudioCollection.mUse);
            cVisualLogManager.addGeneric(cLanguage.item_PlacedAsTrap(itemDataIn));
            return true;
        }

        // Any type not matched above fails.
        return false;
    }

    /// <summary>
    /// Starts the cooldown for the item data's index using its configured delay. The entity must
    /// have player data.
    /// </summary>
    public static void item_ResetCooldown(cItemData itemDataIn, cEntity eIn)
    {
        eIn.mPlayerData.cooldown_Set(itemDataIn.mIndexInDatabase, itemDataIn.mCooldown_DelayMS);
    }

    /// <summary>
    /// Moves the whole stack from another inventory into the entity's. Non-unique items are added
    /// by item data and quantity; unique items are added as the instance itself. In both cases the
    /// full source quantity is removed.
    /// </summary>
    public static void item_RequestTakeFromOtherInventoryGUI(cItem itemIn, cEntity entity, bool syncGUI = true)
    {
        if (itemIn == null || itemIn.mQuantity <= 0 || itemIn.mPooled_IsActive == false || entity == null || entity.mInventory == null) return;

        // Stored before removal so the notification reports the amount that was moved.
        long originalQuantity = itemIn.mQuantity;

        cItem itemAdded = null;
        
        if (itemIn.isUnique() == false)
        {
            itemAdded = entity.mInventory.addItem(itemIn.mItemData, itemIn.mQuantity, false);
            itemIn.mInventory_Linked.removeQuantity(itemIn, itemIn.mQuantity, syncGUI);
        }
        else
        {
            itemAdded = entity.mInventory.addItem(itemIn, true);
            itemIn.mInventory_Linked.removeQuantity(itemIn, itemIn.mQuantity, syncGUI);
        }

        // The notification fires only when the add returned an item.
        if (itemAdded != null)
        {
            item_NotifyJustReceived(entity.mInventory, itemAdded, originalQuantity, 0);
        }

    }

    /// <summary>
    /// Moves the whole stack from the entity's inventory into targetInventory. Quest items are
    /// refused for banks and for inventories with no owning entity, and an error goes to the
    /// controlling player.
    /// </summary>
    public static void item_RequestGiveToOtherInventoryGUI(cInventory targetInventory, cItem itemIn, cEntity entity_, bool syncGUI = true)
    {
        if (itemIn == null || itemIn.mPooled_IsActive == false || entity_ == null || entity_.mInventory == null) return;

        if (itemIn.mItemData.isQuestItem())
        {
            if (targetInventory.mBelongTo_Entity == null || targetInventory.mIsBank)
            {
                if (cWindow_Message.mSpecificClassInstance != null) cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(entity_.mControlledByPlayer, cLanguage.GUI_CANNOTTRANSFERQUESTITEMS);
                return;
            }
        }

        // Unique items are added as the instance, others by item data and quantity. The full
        // quantity is then removed from the entity's own inventory.
        if (itemIn.isUnique())
        {
            targetInventory.addItem(itemIn, true, syncGUI);

            entity_.mInventory.removeQuantity(itemIn, itemIn.mQuantity, syncGUI);
            return;
        }
        else
        {
            targetInventory.addItem(itemIn.mItemData, itemIn.mQuantity, false, syncGUI);

            entity_.mInventory.removeQuantity(itemIn, itemIn.mQuantity, syncGUI);

        }
    }

    #endregion

}
