/*
 * Static gameplay mutations grouped by topic: attributes, footsteps, battery saver, bank, the card
 * game, a gate cheat, character dialogue and the creature party. Most methods first walk a
 * null-guarded chain from an entity to its player data or player windows. They then change that
 * data, call recalc_Entity or recalcAsCreature so derived stats catch up, and resync any window
 * that is currently active. The morph stone is a two-step flow that shares state.
 * creatureParty_RequestItem_MorphStone fills the static mCreature_MorphData holder and opens a
 * yes/no prompt. creatureParty_RequestItem_MorphStone_Fulfil later reads that holder, so the
 * request must run first and the holder must not be overwritten in between.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Tilemaps;
using UnityEngine.Rendering;
using SpineInstance = Spine.Unity.SkeletonAnimation;
using SpinedataInstance = Spine.Unity.SkeletonDataAsset;

//   ||= Changer. (Tower of Mysteries) <=========================
//   |	What met player. STATIC.
//   ||= Changer. (Tower of Mysteries) =========================>
public partial class cGameChanger
{
    //[]-----------------------------<]|R|[>-[v]
    //[]-----[ ATTRIBUTES ]------------------[v]
    public static bool attributes_Give(cEntity eIn, int attributeType, int amount, bool showMessage, bool syncGUI)
    {
        // Only attribute slots 0 to 4 are accepted; a null entity or an index out of range returns
        // false and changes nothing. A negative amount is allowed and subtracts.
        if (eIn == null || attributeType < 0 || attributeType >= 5) return false;
        // Gains go into the map-found bucket, not mAttribute_ManuallyAdded, so attributes_Reset
        // below leaves them in place.
        eIn.mPlayerData.mAttribute_FoundByMap[attributeType] += amount;

        // Recalculates before the message and GUI sync, so the attributes window shows the new
        // totals.
        eIn.recalc_Entity();

        if (showMessage)
        {
            string attributeMessage = cLanguage.attribute_GetTextFromGain(attributeType, amount);
            // An empty text from cLanguage suppresses both the log entry and the popup.
            if (attributeMessage != "")
            {
                cVisualLogManager.addGeneric(attributeMessage);
                // The popup goes to the entity's controlling player, or to the main player when
                // the entity has no controller.
                cWindow_Message.mSpecificClassInstance.reqNew_OK(
                        (eIn.mControlledByPlayer != null ? eIn.mControlledByPlayer : cPlayer.getMainPlayer()), attributeMessage, null,
                    cLanguage.ATTRIBUTE_GAINED);
            }
        }

        // Syncs only when the attributes window exists and is active; a closed window is left
        // alone.
        if (syncGUI && eIn.mControlledByPlayer != null && eIn.mControlledByPlayer.mPlayerWindow != null && eIn.mControlledByPlayer.mPlayerWindow.mWindow_Attributes != null &&
                eIn.mControlledByPlayer.mPlayerWindow.mWindow_Attributes.mIsActive) eIn.mControlledByPlayer.mPlayerWindow.mWindow_Attributes.syncToPlayer();

        // Returns true even when the message was suppressed or the text was empty.
        return true;
    }
    public static void attributes_Reset(cEntity e, bool openAttributesWindowWhenDone)
    {
        if (e == null || e.mPlayerData == null) return;
        cPlayerData p = e.mPlayerData;

        // The loop length comes from mAttribute_ManuallyAdded, so ATTRIBUTE_NEWGAMEVAL must be at
        // least as long.
        for (int i = 0; i < p.mAttribute_ManuallyAdded.Length; i++)
        {
            // Refunds whatever sits above the new-game value. For example, 12 manually added with
            // a new-game value of 5 returns 7 points, and the slot goes back to 5.
            p.mAttribute_PointsToSpend += (p.mAttribute_ManuallyAdded[i] - cGameSettings.ATTRIBUTE_NEWGAMEVAL[i]);
            p.mAttribute_ManuallyAdded[i] = cGameSettings.ATTRIBUTE_NEWGAMEVAL[i];
        }

        // Recalculates once, after every slot has been reset.
        e.recalc_Entity();

        // The attributes window opens only when the caller asks for it and a player window exists.
        if (openAttributesWindowWhenDone && e.mControlledByPlayer != null && e.mControlledByPlayer.mPlayerWindow != null) e.mControlledByPlayer.mPlayerWindow.requestWindow_Attributes();
    }

    //[]-----------------------------<]|R|[>-[v]
    //[]---------[ Audio ]----------------------[v]
    public static void audio_PlayFootstep(cEntity e, float volMult, cAudioClipGroup overrideIn)
    {
        // The map position is truncated to int tile coordinates. If there is no tile or no terrain
        // data, no sound plays.
        cTile t = cMapManager.getTileSafe((int)e.mMapPosition.mX, (int)e.mMapPosition.mY);
        if (t == null || t.mTerrainData == null) return;

        // Player entities and mounts being ridden play the clip at full, non-positional volume.
        // Other entities play from their position, only when very near, scaled by
        // AUDIO_FOOTSTEP_VOLUMEMULT_NON_PLAYER. On both paths an override clip replaces the
        // terrain clip.
        if (e.mPlayerData != null || e.mIsMountAndBeingRiddenOn)
        {
            cAudioSFX.play(overrideIn != null ? overrideIn : t.mTerrainData.mSFX_FootstepAudioClip, volMult);
        }
        else cAudioSFX.playFromDistance_OnlyIfVeryNear(overrideIn != null ? overrideIn : t.mTerrainData.mSFX_FootstepAudioClip, e.mMapPosition, cGameSettings.AUDIO_FOOTSTEP_VOLUMEMULT_NON_PLAYER * volMult);
    }

    //[]-----------------------------<]|R|[>-[v]
    //[]---------[ Batter save ]----------------------[v]
    public static void batterSaver_Set(bool valIn)
    {
        // The flag is stored on every platform, but only mobile applies it.
        cGameSettings.RULE_BATTERYSAVER_ENABLED_MOBILEONLY = valIn;

        if (cUtil.isMobile())
        {
            // On mobile, battery saver caps the frame rate at 30, and turning it off restores 60.
            Application.targetFrameRate = valIn ? 30 : 60;
        }
    }

    //[]-----------------------------<]|R|[>-[v]
    //[]---------[ bank ]----------------------[v]
    public static void bank_Request(cEntity e)
    {
        // Any missing link, from entity through bank inventory to the other-inventory window,
        // aborts silently.
        if (e == null || e.mPlayerData == null || e.mPlayerData.mInventoryBank == null ||
                e.mControlledByPlayer == null || e.mControlledByPlayer.mPlayerWindow == null || e.mControlledByPlayer.mPlayerWindow.mWindow_Inventory_Other == null) return;

        // The bank reuses the generic other-inventory window, titled with GUI_BANK_TITLE.
        e.mControlledByPlayer.mPlayerWindow.mWindow_Inventory_Other.syncToInventory(e.mPlayerData.mInventoryBank, true, cLanguage.GUI_BANK_TITLE, null);
    }

    //[]-----------------------------<]|R|[>-[v]
    //[]---------[ Card Game ]----------------------[v]
    public static void cardGame_Request(cPlayer sourcePlayer, cCharacterData c)
    {
        // Starts a game between the source player's controlled entity data and character c.
        cCardGameManager.request_Play(sourcePlayer.mCurrentlyControllingEntity.mPlayerData, c);

        //Close all windows. The card game will get the cards from their data.
        sourcePlayer.mPlayerWindow.closeAll_FromCardGameEnter();

        // The second player's windows are also closed, but only when that player exists, is active
        // and has a window collection.
        cPlayer otherP = cPlayer.getOtherPlayer(sourcePlayer);
        if (otherP != null && otherP.mIsActive_ && otherP.mPlayerWindow != null) otherP.mPlayerWindow.closeAll_FromCardGameEnter();
    }
    public static void cardGame_Request2Player()
    {
        // Only runs in two-player mode; player 0 plays against player 1.
        if (!cPlayer.m2PlayerModeActive) return;
        cCardGameManager.request_Play(cPlayer.getPlayer(0).mCurrentlyControllingEntity.mPlayerData, cPlayer.getPlayer(1).mCurrentlyControllingEntity.mPlayerData);

        //Close all windows. The card game will get the cards from their data.
        cPlayer.getPlayer(0).mPlayerWindow.closeAll_FromCardGameEnter();

        // Finds player 1 through getOtherPlayer of player 0, then applies the same guarded close.
        cPlayer otherP = cPlayer.getOtherPlayer(cPlayer.getPlayer(0));
        if (otherP != null && otherP.mIsActive_ && otherP.mPlayerWindow != null) otherP.mPlayerWindow.closeAll_FromCardGameEnter();
    }
    public static void cardGame_ShowCardMenuFromPlayerMenu(cPlayer sourcePlayer)
    {
        cWindow_CardSelection.mSpecificClassInstance.setActive_FromPlayerMenu(sourcePlayer);
    }

    public static bool cardGame_GiveCard(cCardInventory cardInventory, cCardData cardIn)
    {
        if (cardInventory == null) return false;
        // Returns whether the add succeeded. Only player card inventories notify achievements.
        if (cardInventory.modify_AddCard(cardIn))
        {
            if (cardInventory is cCardInventory_Player) DBAchievementTQ.notify_CardGameGotCard(cardInventory as cCardInventory_Player);
            return true;
        }

        return false;
    }
    public static bool cardGame_RemoveCard(cCardInventory cardInventory, cCardData cardIn)
    {
        if (cardInventory == null) return false;
        // Mirrors cardGame_GiveCard but sends no achievement notification.
        if (cardInventory.modify_RemoveCard(cardIn))
        {
            return true;
        }

        return false;
    }

    public static void cardGame_GiveStarterCards(cEntity e)
    {
        if (e == null || e.mPlayerData == null || e.mPlayerData.mCardInventory == null) return;
        cCardInventory_Player pInv = e.mPlayerData.mCardInventory;

        // Tops the count reported by getTotalCards_UpTo(9) up to 13. For example, a count of 10
        // adds 3 cards, and a count of 13 or more adds none.
        int numCardTotal = pInv.getTotalCards_UpTo(9);
        int numCardMax = 13;

        if (numCardTotal >= numCardMax) return;

        for (int i = numCardTotal; i < numCardMax; i++)
        {
            // Every starter card comes from the first no-shiny generic level group. The result of
            // modify_AddCard is not checked.
            cCardData cardToGive = cardGame_GiveStarterCards_GetARandomLowLevelCard(DBCard.mCardInventory_GenericLevelGroups_NoShinies[0]);
            pInv.modify_AddCard(cardToGive);
        }
    }
    private static cCardData cardGame_GiveStarterCards_GetARandomLowLevelCard(cCardInventory_GenericLevelGroup c)
    {
        // Starts at a random index and wraps around, so each card is examined at most once per
        // call.
        int numTries = cUtil.randomInt(c.mContainer_Card.Length);
        for (int i = 0; i < c.mContainer_Card.Length; i++)
        {
            // A rarity 0 card is taken at once, a rarity 1 card with a 34% chance, and any other
            // rarity is skipped. For example, with 6 cards starting at 4: card 4 (rarity 2) is
            // skipped, card 5 (rarity 1) fails its roll, and the index wraps to card 0 (rarity 0),
            // which is returned.
            if (c.mContainer_Card[numTries].mBaseRarity == 0)
            {
                return c.mContainer_Card[numTries];
            }
            else if (c.mContainer_Card[numTries].mBaseRarity == 1)
            {
                if (cUtil.randomChance(0.34f)) return c.mContainer_Card[numTries];
            }

            if (++numTries >= c.mContainer_Card.Length) numTries = 0;
        }
        // Reached when a full pass picks nothing, such as when there is no rarity 0 card and every
        // rarity 1 roll failed; it returns any card at random.
        return c.mContainer_Card[cUtil.randomInt(c.mContainer_Card.Length)];    //Failsafe
    }
    public static void cardGame_Stat_NumberGamesPlayedIncrease(cCardGamePlayer c)
    {
        // Each stat counter silently ignores a missing player link or card inventory.
        if (c != null && c.mBelongTo_Player != null && c.mBelongTo_Player.mCardInventory != null) c.mBelongTo_Player.mCardInventory.mStat_NumberOfGamesPlayed++;
    }
    public static void cardGame_Stat_GamesWonIncrease(cCardGamePlayer c)
    {
        if (c != null && c.mBelongTo_Player != null && c.mBelongTo_Player.mCardInventory != null)
        {
            c.mBelongTo_Player.mCardInventory.mStat_TotalGamesWon++;
            // Only wins notify achievements.
            DBAchievementTQ.notify_CardGameWon(c.mBelongTo_Player.mCardInventory);
        }
    }
    public static void cardGame_Stat_GamesLostIncrease(cCardGamePlayer c)
    {
        if (c != null && c.mBelongTo_Player != null && c.mBelongTo_Player.mCardInventory != null) c.mBelongTo_Player.mCardInventory.mStat_TotalGamesLost++;
    }
    public static void cardGame_Stat_GamesDrawIncrease(cCardGamePlayer c)
    {
        if (c != null && c.mBelongTo_Player != null && c.mBelongTo_Player.mCardInventory != null) c.mBelongTo_Player.mCardInventory.mStat_TotalGamesDrawn++;
    }

    //[]-----------------------------<]|R|[>-[v]
    //[]---------[ CHEATS ]----------------------[v]
    public static void cheat_ForceOpenNearestGate(cEntity e)
    {
        if (e == null) return;
        cMapPosition ePos = e.mMapPosition;
        cMapObjectPlaceholder mObj = null;
        cMapObject nearestGate = null;
        // Scans every chunk in the MAPPING_CHUNKSINMAP by MAPPING_CHUNKSINMAP grid, including each
        // chunk's placeholders.
        for (int i = 0; i < cGameSettings.MAPPING_CHUNKSINMAP; i++)
        {
            for (int ii = 0; ii < cGameSettings.MAPPING_CHUNKSINMAP; ii++)
            {
                cChunk c = cChunkManager.mChunkData[i, ii];
                for (int placeholderIdx = 0; placeholderIdx < c.mMapObjectPlaceholderTotal; placeholderIdx++)
                {
                    mObj = c.mMapObjectPlaceholderData[placeholderIdx];
                    // Only placeholders with a linked live object count.
                    if (mObj.mLinkedMapObject != null && mObj.mLinkedMapObject.mMapObjectData.mBaseType == DBMapObject.BASETYPE_GATE)
                    {
                        if (nearestGate == null)
                        {
                            nearestGate = mObj.mLinkedMapObject;
                        }
                        else if (nearestGate.mMapPosition.calcDistance_NOSQUAREROOT(ePos) > mObj.mMapPosition.calcDistance_NOSQUAREROOT(ePos))
                        {
                            nearestGate = mObj.mLinkedMapObject;
                        }
                    }
                }
            }
        }

        if (nearestGate != null)
        {
            // The gate's placeholder flag mInt1 serves as the switch id passed to
            // switch_Process_AsToggle, along with the requesting entity.
            switch_Process_AsToggle(nearestGate.mLinkedPlaceholder.mFlag.mInt1, e);
        }
    }

    //[]-----------------------------<]|R|[>-[v]
    //[]---------[ Character ]-----------------------------[v]
    public static void character_ForceSpeakTo(cCharacterData c, cEntity sourceEntity, bool doAsCardDialogue = false)
    {
        // A character without a placeholder cannot be spoken to.
        if (c == null || c.mLinkedPlaceholder == null) return;
        // In speedrun mode this one character is skipped entirely.
        if (cGameSettings.MODE_SPEEDRUN && c == DBCharacterTQ.rAshwick_Blonir)
        {
            return;
        }

        cEntity linkedEntity = c.mLinkedPlaceholder.mLinkedEntity;
        // The card path always uses the rCardGame dialogue; the normal path needs c.mDialogue and
        // does nothing without it.
        if (doAsCardDialogue)
        {
            cDia cardDia = DBDialogueTQ.rCardGame;
            if (linkedEntity != null && sourceEntity != null)
            {
                // Turns both entities to face each other: each flips when the other lies at a
                // smaller x.
                linkedEntity.flip_Set(sourceEntity.transform.position.x < linkedEntity.transform.position.x);
                sourceEntity.flip_Set(linkedEntity.transform.position.x < sourceEntity.transform.position.x);
            }
            // The main player is used only when there is no source entity. A source entity with no
            // controller passes null.
            cPlayer p1 = sourceEntity != null ? sourceEntity.mControlledByPlayer : cPlayer.getMainPlayer();
            cDialogueManager.dia_Request(cardDia, p1, c);
        }
        else
        {
            if (c.mDialogue != null)
            {
                if (linkedEntity != null && sourceEntity != null)
                {
                    linkedEntity.flip_Set(sourceEntity.transform.position.x < linkedEntity.transform.position.x);
                    sourceEntity.flip_Set(linkedEntity.transform.position.x < sourceEntity.transform.position.x);
                }
                cPlayer p1 = sourceEntity != null ? sourceEntity.mControlledByPlayer : cPlayer.getMainPlayer();
                cDialogueManager.dia_Request(c.mDialogue, p1, c);
            }
        }
    }

    public static void character_RelationshipWithPlayer_Modify(cCharacterData c, float amountIn)
    {
        if (c == null || amountIn == 0) return;
        // A zero change returns early, and the result is clamped to 0 to 1. For example, 0.9 plus
        // 0.3 gives 1.
        c.mRelationship_WithPlayer_Current = Mathf.Clamp((c.mRelationship_WithPlayer_Current + amountIn), 0, 1);
    }

    //[]-----------------------------<]|R|[>-[v]
    //[]------[ CREATURE PARTY ]---------------------------[v]
    public static bool creatureParty_RequestItem_AttributeBoost(cEntity leaderEntityIn, int attribtueIndexIn)
    {
        // Returns false when the chain to the creature-manage window is missing.
        if (leaderEntityIn == null || leaderEntityIn.mControlledByPlayer == null || leaderEntityIn.mControlledByPlayer.mPlayerWindow == null || leaderEntityIn.mControlledByPlayer.mPlayerWindow.mWindow_CreatureManage == null) return false;
        cPlayerWindowCollection mWindows = leaderEntityIn.mControlledByPlayer.mPlayerWindow;

        // An inactive manage window means no creature is selected. The player gets an error, the
        // party window opens, and the method returns false.
        if (!mWindows.mWindow_CreatureManage.mIsActive)
        {
            cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(leaderEntityIn.mControlledByPlayer, cLanguage.CREATURE_CANTUSEITEM_NOCREATURESELECTED_WARN, null);
            mWindows.requestWindow_CreatureParty();
        }
        else return creatureParty_RequestItem_AttributeBoost_Fulfil(leaderEntityIn.mControlledByPlayer,
                mWindows.mWindow_CreatureManage.mCurrentlySyncedEntity != null ? mWindows.mWindow_CreatureManage.mCurrentlySyncedEntity.mCreaturePartyData : 
                mWindows.mWindow_CreatureManage.mCurrentlySyncedCreatureStorage, attribtueIndexIn);

        // Reached only from the error branch.
        return false;
    }
    /// <summary>
    /// c can be either an on-map party member's data or a storage record; the attribute index is
    /// not range-checked here.
    /// </summary>
    public static bool creatureParty_RequestItem_AttributeBoost_Fulfil(cPlayer p, cCreatureParty c, int attribtueIndexIn)
    {
        if (c == null) return false;
        c.mAttribute_FoundByMap[attribtueIndexIn]++;
        // A creature on the map recalculates through its entity; a stored creature recalculates
        // itself.
        if (c.mLinkedEntity)
        {
            c.mLinkedEntity.recalc_Entity(false);
            creatureParty_SyncGUI(c.mLinkedEntity);
        }
        else
        {
            c.recalcAsCreature();
            creatureParty_SyncGUI(null, c);
        }

        string log = "";
        // Confirms the point gain with a quick message.
        cWindow_QuickMessage.request(cLanguage.creature_AddAttributePointFromItem(c, attribtueIndexIn, ref log));
        return true;
    }
    public static bool creatureParty_RequestItem_MorphStone(cEntity leaderEntityIn, float potency, cItem sourceItem, cItemData sourceItemData)
    {
        if (leaderEntityIn == null || leaderEntityIn.mControlledByPlayer == null || leaderEntityIn.mControlledByPlayer.mPlayerWindow == null || leaderEntityIn.mControlledByPlayer.mPlayerWindow.mWindow_CreatureManage == null) return false;
        cPlayerWindowCollection mWindows = leaderEntityIn.mControlledByPlayer.mPlayerWindow;

        if (!mWindows.mWindow_CreatureManage.mIsActive)
        {
            cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(leaderEntityIn.mControlledByPlayer, cLanguage.CREATURE_CANTUSEITEM_NOCREATURESELECTED_WARN, null);
            mWindows.requestWindow_CreatureParty();
        }
        else
        {
            cCreatureParty c = mWindows.mWindow_CreatureManage.mCurrentlySyncedEntity != null ? mWindows.mWindow_CreatureManage.mCurrentlySyncedEntity.mCreaturePartyData :
                mWindows.mWindow_CreatureManage.mCurrentlySyncedCreatureStorage;
            // Morphing requires level 90 or higher, unless CHEAT_IMMORTAL is set.
            if (c.mLevel < 90 && !cGameSettings.CHEAT_IMMORTAL)
            {
                cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(leaderEntityIn.mControlledByPlayer, cLanguage.creature_UseMorphStoneMinLevelNotMet(), null);
                return false;
            }

            // The creature, item, potency and leader are stored here because the confirm step runs
            // later and reads them back.
            mCreature_MorphData.mCreature = c;
            mCreature_MorphData.mItem = sourceItem;
            mCreature_MorphData.mItemData = sourceItemData;
            // When only the item is given, its item data is taken from the item.
            if (mCreature_MorphData.mItem != null && mCreature_MorphData.mItemData == null) mCreature_MorphData.mItemData = mCreature_MorphData.mItem.mItemData;
            mCreature_MorphData.mPotency = potency;
            mCreature_MorphData.mLeader = leaderEntityIn.mPlayerData;

            //Create a prompt!
            string subBox = "";
            // The prompt shows the leader's bonus multiplier. subBox is filled by ref and passed
            // as the prompt's sub text.
            cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(leaderEntityIn.mControlledByPlayer, cLanguage.creature_UseMorphStonePrompt(mCreature_MorphData.mCreature, mCreature_MorphData.mItemData, potency,
                        cFormulaManagerTQ.creature_Morph_GetBonusMultFromLeader(c), ref subBox), cAction.crCreature_MorphStone_Confirm(null), null, subBox);
        }

        // Returns false on both branches; the morph itself happens only in the fulfil step.
        return false;
    }
    public static void creatureParty_RequestItem_MorphStone_Fulfil()
    {
        cCreatureParty c = mCreature_MorphData.mCreature;
        // A null holder creature aborts the fulfil step.
        if (c == null) return;

        // The old level is kept for the experience reward below, since the level is reset to 1.
        int oldLevel = c.mLevel;

        //This is based on stats of the leader, and can be changed/boosted!
        float bonusMult = cFormulaManagerTQ.creature_Morph_GetBonusMultFromLeader(c);

        //Grab all its stats!
        c.mMorphGeneration++;
        // Morphing resets the level to 1 and raises the morph generation.
        c.mLevel = 1;
        // Potency is multiplied by the leader bonus and clamped to 0.02 to 0.7, then hard mode
        // scales it by 0.6. For example, 0.5 × 1.2 = 0.6 (0.36 in hard mode), while 2 × 1 clamps
        // to 0.7 (0.42 in hard mode).
        float diminishingReturnsMult = mCreature_MorphData.mPotency * bonusMult;
        diminishingReturnsMult = Mathf.Clamp(diminishingReturnsMult, 0.02f, 0.7f);
        if (cGameSettings.MODE_HARDMODE) diminishingReturnsMult *= 0.6f;

        //Store all, at that percentage. This can stack, for enhanced individual strengths for different creatures/breeds.
        for (int i = 0; i < 5; i++)
        {
            // Each manually added attribute keeps only that fraction, truncated. For example, 40 ×
            // 0.6 gives 24.
            c.mAttribute_ManuallyAdded[i] = (int)(c.mAttribute_ManuallyAdded[i] * diminishingReturnsMult);
        }
        // Only the combat power above the genetic part is scaled and banked into genetics. For
        // example, with a total of 500, genetics of 100 and a fraction of 0.6, genetics becomes
        // 100 + 240 = 340. The total is then zeroed so the recalc below rebuilds it.
        c.mCombatPower_FromGenetics += (int)((c.mCombatPower_CalculatedTotal - c.mCombatPower_FromGenetics) * diminishingReturnsMult);
        c.mCombatPower_CalculatedTotal = 0;

        //Remove item!
        if (mCreature_MorphData.mItem != null) mCreature_MorphData.mLeader.mLinkedEntity.mInventory.removeQuantity(mCreature_MorphData.mItem, 1);
        else mCreature_MorphData.mLeader.mLinkedEntity.mInventory.removeQuantity(mCreature_MorphData.mItemData, 1);

        //Recalc all
        if (c.mLinkedEntity != null)
        {
            // Recalculates and resyncs, like the attribute boost: the entity path for an on-map
            // creature, the storage path otherwise.
            c.mLinkedEntity.recalc_Entity(false);
            creatureParty_SyncGUI(c.mLinkedEntity);
        }
        else
        {
            c.recalcAsCreature();
            creatureParty_SyncGUI(null, c);
        }

        string subBox = "";
        // The completion message appears only when the party leader has a controlling player.
        if (c.mCreatureParty_BelongToPartyLeader.mControlledByPlayer != null) cWindow_Message.mSpecificClassInstance.reqNew_OK(c.mCreatureParty_BelongToPartyLeader.mControlledByPlayer, cLanguage.creature_UseMorphStoneComplete(c, ref subBox), null, subBox);

        // Monster rearing experience is the pre-morph level × 15 × a random 0.9 to 1.1. For
        // example, level 95 gives about 1425.
        skill_GiveExp(c.mCreatureParty_BelongToPartyLeader, DBSkillTQ.rMonster_Rearing, ((float)oldLevel) * 15f, cUtil.randomFloat(0.9f, 1.1f));
        DBAchievementTQ.notify_CreatureMorphed(c);
    }
    public static void creatureParty_SyncGUI(cEntity e, cCreatureParty specialAction_ResyncManageAsEntityInsteadOfStorage = null)
    {
        // Without a creature entity that has a leader with a player window, nothing is synced.
        if (e == null || e.mCreaturePartyData == null || e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader == null ||
                e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mControlledByPlayer == null || e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mControlledByPlayer.mPlayerWindow == null) return;
        cPlayerWindowCollection w = e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mControlledByPlayer.mPlayerWindow;
        // The party list resyncs only while its window is active.
        if (w.mWindow_CreatureParty != null && w.mWindow_CreatureParty.mIsActive) w.mWindow_CreatureParty.sync();

        if (w.mWindow_CreatureManage != null && w.mWindow_CreatureManage.mIsActive)
        {
            // When the manage window is showing the storage record that was just passed in, it
            // switches to that record's new entity, or plain-syncs if there is none. Otherwise it
            // syncs only if it is already showing e.
            if (specialAction_ResyncManageAsEntityInsteadOfStorage != null && w.mWindow_CreatureManage.mCurrentlySyncedCreatureStorage == specialAction_ResyncManageAsEntityInsteadOfStorage)
            {
                if (specialAction_ResyncManageAsEntityInsteadOfStorage.mLinkedEntity != null)
                {
                    w.mWindow_CreatureManage.setSyncedEntity(specialAction_ResyncManageAsEntityInsteadOfStorage.mLinkedEntity, false);
                }
                else
                {
                    w.mWindow_CreatureManage.sync();
                }
            }
            else if (w.mWindow_CreatureManage.mCurrentlySyncedEntity == e) w.mWindow_CreatureManage.sync();
        }
    }
    public static void creatureParty_PromoteEntityToFullPartyMember(cEntity e, cEntity playerEntity)
    {
        //[1] Required stuff to be added.
        //>>> mEntityData
        //>>> mCreaturePartyData, mCreatureParty_BelongToPartyLeader
        //>>> mPosition
        //[2] Spawn something to 'copy'
        cEntity newPFull = cEntity.container_SpawnNew(e.mEntityData.mUniquePrefabData);
        newPFull.mEntityData = e.mEntityData;
        newPFull.setAsCreatureParty(newPFull.mEntityData, DBFactionTQ.rCreatureSameTeam);
        newPFull.mCreaturePartyData.mName = "Pet " + e.mEntityData.mName;
        newPFull.mMapPosition.set(e.mMapPosition);
        newPFull.mCreaturePartyData.mCreatureParty_BelongToPartyLeader = playerEntity;
        // Initialisation runs only after the data, position and leader are set.
        newPFull.initFromNewData(null, true, true);

        //No attributes or anything. beginer monster.
        cGameChangerTQ.creature_SetupAsNewlyCaptured(newPFull);

        //Toggle entities, and add to party!
        playerEntity.mPlayerData.creatureParty_Add(newPFull);
        // The original wild entity is deactivated and its placeholder state set to 0.
        e.setActive(false);
        if (e.mLinkedPlaceholder != null) e.mLinkedPlaceholder.mCurrentState = 0;
        // The new creature is placed on the map at full HP.
        creatureParty_FinallyPutCreatureOnMap(newPFull, true);

        DBAchievementTQ.notify_CreatureAddedToParty(playerEntity.mPlayerData, newPFull.mCreaturePartyData);

        // A party of more than 10 sends the newcomer straight to storage and uses the message
        // variant that says so.
        if (playerEntity.mPlayerData.mCreatureParty_EntityList_Total > 10)
        {
            creatureParty_RequestRemoveFromParty_Fulfil(playerEntity.mControlledByPlayer, newPFull);
            string subBox = "";
            if (playerEntity.mControlledByPlayer != null) cWindow_Message.mSpecificClassInstance.reqNew_OK(playerEntity.mControlledByPlayer, cLanguage.creature_CapturedFully_AndAddedToParty(newPFull, ref subBox, true), null, subBox);
        }
        else
        {
            string subBox = "";
            if (playerEntity.mControlledByPlayer != null) cWindow_Message.mSpecificClassInstance.reqNew_OK(playerEntity.mControlledByPlayer, cLanguage.creature_CapturedFully_AndAddedToParty(newPFull, ref subBox, false), null, subBox);
        }
    }

    public static void creatureParty_RespawnParty(cPlayerData p, bool showMessage)
    {
        // A missing player or an empty party does nothing.
        if (p == null || p.mCreatureParty_EntityList_Total <= 0) return;
        bool wasDead = false;

        for (int i = 0; i < p.mCreatureParty_EntityList_Total; i++)
        {
            // A member counts as dead when flagged dead or at 0 HP or below.
            if (p.mCreatureParty_EntityList[i].mIsDead || p.mCreatureParty_EntityList[i].mStatHP_ <= 0)
            {
                death_RespawnCreatureParty(p.mCreatureParty_EntityList[i].mCreaturePartyData, false);
                wasDead = true;
            }
        }

        // The static flag keeps the revive message to once while it stays set. The
        // non-short-circuit & gives the same result here, because all operands are plain bools.
        if (!mCreature_Respawn_HasShownMessageThisFrame & showMessage & wasDead)
        {
            cVisualLogManager.addGeneric(cLanguage.creature_Revived_All());
            mCreature_Respawn_HasShownMessageThisFrame = true;
        }
    }
    public static void creatureParty_KillAllParty(cPlayerData p)
    {
        if (p == null || p.mCreatureParty_EntityList_Total <= 0) return;

        for (int i = 0; i < p.mCreatureParty_EntityList_Total; i++)
        {
            if (!p.mCreatureParty_EntityList[i].mIsDead)
            {
                // Damage of 1.2 × total HP makes sure HP reaches zero or below.
                modifyHP(p.mCreatureParty_EntityList[i], -p.mCreatureParty_EntityList[i].mStatTHP * 1.2f, null, false, true);
            }
        }
    }

    public static void creatureParty_FinallyPutCreatureOnMap(cEntity e,  bool setAsFullHP)
    {
        e.recalc_Entity();
        // Without setAsFullHP, the HP already set on the entity is kept, so a stored HP of 0
        // places a dead creature.
        if (setAsFullHP) e.mStatHP_ = e.mStatTHP;

        if (e.mStatHP_ == 0)
        {
            if (e.mCreaturePartyData != null)
            {
                // A dead placement sets state 3 and suppresses the death message; a live one sets
                // state 1 and shows the HP bar.
                e.mCreaturePartyData.mEntityState_Current = 3;
                e.mCreaturePartyData.mTemporariliyDisableDeathMessage = true;
            }

            e.mIsDead = true;
            e.animation_SetDead(true, true);
            e.entityName_Remove();
            e.mapHPBar_Remove();
        }
        else
        {
            e.mIsDead = false;
            e.mapHPBar_Get().set(e.mStatHP_, e.mStatTHP);
            if (e.mCreaturePartyData != null) e.mCreaturePartyData.mEntityState_Current = 1;
        }

        // Requests a map presenter sync so the placement shows.
        cMapPresenter.sync_Request();
    }

    public static void creatureParty_RequestAddToParty(cCreatureParty c, bool showVisualMessage = true)
    {
        if (c == null) return;
        // A storage record without a leader who has player data cannot join the party.
        cPlayerData p = c.mCreatureParty_BelongToPartyLeader != null ? c.mCreatureParty_BelongToPartyLeader.mPlayerData : null;
        if (p == null) return;

        // Spawns a new entity for the stored creature at the leader's position.
        cEntity e = cEntity.container_SpawnNew(c.mEntityData.mUniquePrefabData);
        e.setAsCreatureParty(c.mEntityData, DBFactionTQ.rCreatureSameTeam, c);
        e.mMapPosition.set(p.mLinkedEntity.mMapPosition);
        e.mEntityData = c.mEntityData;
        e.initFromNewData(null, true, true);

        // Restores the stored HP; a creature stored while dead comes back with 0 and is placed
        // dead.
        e.mStatHP_ = c.mStatHP_Stored;

        p.creatureParty_Add(e);
        // Leaves storage only after joining the party.
        p.creatureParty_Storage_RemoveAndBump_FromGameChangerOnly(c);

        creatureParty_FinallyPutCreatureOnMap(e, false);

        // Passing c lets a manage window that shows this storage record switch over to the new
        // entity.
        creatureParty_SyncGUI(e, c);

        if (showVisualMessage && p.mLinkedEntity.mControlledByPlayer != null)
        {
            string log = "";
            cWindow_QuickMessage.request(cLanguage.creature_AddToPartyConfirmed(c, ref log));
        }

        DBAchievementTQ.notify_CreatureAddedToParty(p, c);
    }

    public static void creatureParty_RequestRemoveFromParty_All(cEntity sourceEntity)
    {
        if (sourceEntity == null || sourceEntity.mPlayerData == null) return;
        cPlayerData p = sourceEntity.mPlayerData;
        cEntity e;
        // Always removes slot 0, up to 100 times. Each removal bumps the rest down, and empty
        // slots return null and are skipped.
        for (int i = 0; i < 100; i++)
        {
            e = p.creatureParty_GetSafe(0);
            if (e != null)
            {
                creatureParty_RequestRemoveFromParty_Fulfil(sourceEntity.mControlledByPlayer, e);
            }
        }
    }
    public static void creatureParty_RequestRemoveFromParty(cEntity e, bool isFromCreatureManageWindow)
    {
        if (e == null || e.mCreaturePartyData == null || e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader == null || e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mControlledByPlayer == null) return;

        string subMessage = "";
        // The yes/no prompt carries action 574; the removal itself happens only on confirm.
        cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mControlledByPlayer, cLanguage.creature_RemoveFromParty(e, ref subMessage),
                new cAction(574, 0, 0f, null, 0, 1f, null), null, subMessage);
    }
    public static void creatureParty_RequestRemoveFromParty_Fulfil(cPlayer p, cEntity overrideEntityIn = null)
    {
        // Without an override entity, the manage window must be showing an entity.
        if (overrideEntityIn == null && (p == null || p.mPlayerWindow == null || p.mPlayerWindow.mWindow_CreatureManage == null ||
                p.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedEntity == null)) return;

        cEntity e = overrideEntityIn != null ? overrideEntityIn : p.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedEntity;
        if (e.mCreaturePartyData == null) return;

        //Store information into the storage. When we call death.respawn and relogin... it will regain it's original party.
        cCreatureParty c = e.mCreaturePartyData;
        // Clears the party link before storing, so the entity no longer counts as a party
        // creature.
        e.mCreaturePartyData = null;

        cPlayerData pd = c.mCreatureParty_BelongToPartyLeader != null ? c.mCreatureParty_BelongToPartyLeader.mPlayerData : null;
        if (pd == null) return;

        bool wasSyncedToWindow = false;
        // An open manage window is closed, then replaced by the party window further below.
        if (p != null && p.mPlayerWindow != null && p.mPlayerWindow.mWindow_CreatureManage != null && p.mPlayerWindow.mWindow_CreatureManage.mIsActive)
        {
            p.mPlayerWindow.mWindow_CreatureManage.setActive(false);
            wasSyncedToWindow = true;
        }

        //Store custom informations
        c.mStatHP_Stored = e.mIsDead ? 0 : e.mStatHP_;
        c.mLinkedEntity = null;

        // The record is added to storage before the entity leaves the party and is deactivated.
        pd.creatureParty_Storage_Add(c);

        pd.creatureParty_RemoveAndBump_FromGameChangerOnly(e);
        e.setActive(false);

        // wasSyncedToWindow can only be true when p and its window collection exist.
        if (wasSyncedToWindow && p.mPlayerWindow.mWindow_CreatureParty != null)
        {
            p.mPlayerWindow.mWindow_CreatureParty.setActive(true);
            p.mPlayerWindow.mWindow_CreatureParty.sync();
        }
    }
    public static void creatureParty_RequestPermaDeleteFromStorage(cCreatureParty c, bool isFromCreatureManageWindow)
    {
        if (c == null || c.mCreatureParty_BelongToPartyLeader == null || c.mCreatureParty_BelongToPartyLeader.mControlledByPlayer == null) return;

        string subMessage = "";
        // Permanent deletion also goes through a yes/no prompt, here carrying action 860.
        cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(c.mCreatureParty_BelongToPartyLeader.mControlledByPlayer,  cLanguage.creature_PermaDelete(c, ref subMessage),
                new cAction(860, 0, 0f, null, 0, 1f, null), null, subMessage);
    }
}
