/*
 * Fills the game-specific cutscene database and handles the numeric and named cutscene events that
 * dialogue raises. The constructor stores the instance in DBCutscene's static slot, loadDatabase
 * sizes the shared array, and crC fills single entries through DBCutscene.cr. specialCheck answers
 * numeric condition queries against the player's save data. doLogic_DialogueEventProcess_SimpleID
 * runs numeric steps; the two confront steps chain by giving the player an automove whose arrival
 * action requests the next ID. The string handler matches an event name against the static
 * constants and changes switches, quests, AI types, positions and inventories before dialogue
 * resumes.
 */
using UnityEngine;

/// <summary>
/// Holds only game-specific data and handlers; the storage and the cr helper it calls live in
/// DBCutscene.
/// </summary>
public class DBCutsceneTQ : DBCutscene
{
    /// <summary>
    /// Base-class static code reaches this subclass through DBCutscene.mInstance, so constructing
    /// it replaces whichever instance was stored before.
    /// </summary>
    public DBCutsceneTQ()
    {
        DBCutscene.mInstance = this;
    }

    /// <summary>
    /// Only sizes the shared static array to 20 slots and logs the total that DBCutscene now
    /// reports. It creates no entries; those are built through crC.
    /// </summary>
    public override void loadDatabase()
    {
        DBCutscene.setArraySize(20);
        cUtil.log("Database cutscene TQ loaded! Total=" + DBCutscene.mTotal);
    }

    /// <summary>
    /// Forwards to DBCutscene.cr with the fourth argument fixed to false and the fifth to true, so
    /// callers set only the fade and flow flags. The same object that cr wrote into refIn is also
    /// returned, so the call can be used inline.
    /// </summary>
    public cCutsceneData crC(ref cCutsceneData refIn, string IDNameIn, bool doScreenFadeOnLoad, bool dialogue_FlowPlayNextOnLoad = false)
    {
        DBCutscene.cr(ref refIn, ref IDNameIn, doScreenFadeOnLoad, false, true, dialogue_FlowPlayNextOnLoad);
        return refIn;
    }

    /// <summary>
    /// Resource folder string for this game's cutscene prefabs; it is a compile-time constant,
    /// unlike the event names below.
    /// </summary>
    public const string PREFAB_PATH = "Prefab/FlewfiesAdventure/Cutscene/";

    /// <summary>
    /// Event names are compared with == in the string handler, which is a value comparison, so the
    /// text must match the event name a dialogue raises exactly. The fields are static but not
    /// readonly, so reassigning one changes which name that branch answers to.
    /// </summary>
    public static string CUTSCENE_EVENT___ASHWICK_FLEIN_WALKTOELDER = "Ashwick_Flien_WalkToElder";

    public static string CUTSCENE_EVENT___ASHWICK_GHENRIL_SENTAWAY_CONFIDENT = "Ghenril_SentAway_Confident";

    public static string CUTSCENE_EVENT___ASHWICK_GHENRIL_SENTAWAY_RESERVED = "Ghenril_SentAway_Reserved";

    public static string CUTSCENE_EVENT___FIRLUN_ESTELENE_SENTAWAY_CONFIDENT = "Estelene_SentAway_Confident";

    public static string CUTSCENE_EVENT___FIRLUN_ESTELENE_SENTAWAY_RESERVED = "Estelene_SentAway_Reserved";

    public static string CUTSCENE_EVENT___SKINMORPHER_ACCESS = "SkinMorpherAccess";

    public static string CUTSCENE_EVENT___LOSTBROTHER_LEAVE = "LostBrother_Leave";

    public static string CUTSCENE_EVENT___LORWYCK_STEEPHCAT_MAX_FOLLOW = "SteephMax_Follow";

    public static string CUTSCENE_EVENT___LORWYCK_STEEPHCAT_MAX_STAY = "SteephMax_Stay";

    public static string CUTSCENE_EVENT___COULSTELL_WOLF_FOLLOW = "WolfHarry_Follow";

    public static string CUTSCENE_EVENT___COULSTELL_WOLF_STAY = "WolfHarry_Stay";

    public static string CUTSCENE_EVENT___KINGLORWYCK_ACCEPT_CONFIDENT = "KLowryck_SentAway_Confident";

    public static string CUTSCENE_EVENT___KINGLORWYCK_ACCEPT_RESERVED = "KLowryck_SentAway_Reserved";

    public static string CUTSCENE_EVENT___CARD_GAME = "CardGame";

    public static string CUTSCENE_EVENT___SHAODWGUILD_COMPLETE = "ShadowGuild_Complete";

    public static string CUTSCENE_EVENT___RESETATTRIBUTES = "ResetAttributes";

    public static string CUTSCENE_EVENT___LORWYCKTURN_1 = "LorwyckTurn_1";

    public static string CUTSCENE_EVENT___LORWYCKTURN_2 = "LorwyckTurn_2";

    public static string CUTSCENE_EVENT___LORWYCKTURN_3 = "LorwyckTurn_3";

    public static string CUTSCENE_EVENT___LORWYCKTURN_4 = "LorwyckTurn_4";

    public static string CUTSCENE_EVENT___GAME_COMPLETE = "Game_Complete";

    /// <summary>
    /// Simple IDs come in groups. Confront starts the scene, WalkedUp is requested when the
    /// player's automove arrives, Start_Fight hands the boss back to combat AI, and Killed sets the
    /// end switches.
    /// </summary>
    public const int CUTSCENE_SIMPLEID_ERTHIL_CONFRONT = 3;

    public const int CUTSCENE_SIMPLEID_ERTHIL_CONFRONT_WALKEDUP = 4;

    public const int CUTSCENE_SIMPLEID_ERTHIL_CONFRONT_START_FIGHT = 5;

    public const int CUTSCENE_SIMPLEID_ERTHIL_KILLED = 10;

    public const int CUTSCENE_SIMPLEID_LORWYCK_AFTER_ERTHIL_DIE = 11;

    public const int CUTSCENE_SIMPLEID_SIREOFDEATH_CONFRONT = 20;

    public const int CUTSCENE_SIMPLEID_SIREOFDEATH_CONFRONT_WALKEDUP = 21;

    public const int CUTSCENE_SIMPLEID_SIREOFDEATH_CONFRONT_START_FIGHT = 22;

    public const int CUTSCENE_SIMPLEID_SIREOFDEATH_KILLED = 25;

    public const int CUTSCENE_SIMPLEID_FREEDEMO_SNAKEPIT = 30;

    public const int CUTSCENE_SIMPLEID_FREEDEMO_END = 31;

    public const int CUTSCENE_SIMPLEID_FREEDEMO_WELCOME = 32;

    public static cCutsceneData mAshwick_Flien_WalkToElder_NOTUSEDANYMORE = new cCutsceneData();

    /// <summary>
    /// Returns false for any param without a case, and for case 11 when the entity, its player data
    /// or its soul-bind array is null.
    /// </summary>
    public static bool specialCheck(cEntity sourceEntity, int param)
    {
        switch (param)
        {
            // True only when every item in the index range that has a soul-bound reward has had
            // that reward given. Items with a null mSoulBound_Reward are skipped, so a range
            // holding no such items returns true.
            case CUTSCENE_SIMPLEID_LORWYCK_AFTER_ERTHIL_DIE:
                if (sourceEntity == null || sourceEntity.mPlayerData == null || sourceEntity.mPlayerData.mSoulBindData == null)
                    return false;

                // The upper bound is exclusive, so rStoryOfOurDawn itself is not checked. With
                // indexes 100 and 105, for example, items 100 to 104 are tested.
                for (int i = DBItemTQ.rLeisure_Book.mIndexInDatabase; i < DBItemTQ.rStoryOfOurDawn.mIndexInDatabase; i++)
                {
                    if (DBItem.mData[i].mSoulBound_Reward != null && !sourceEntity.mPlayerData.mSoulBindData[DBItem.mData[i].mSoulBound_IndexInArray].mHasGivenReward)
                        return false;
                }

                return true;

            // Case 13 is the reverse test: it returns true as soon as one ability in the inclusive
            // range is unlocked for this player, and false if all are locked.
            case 13:
                if (sourceEntity == null)
                    return false;

                // This bound is inclusive (<=), unlike the soul-bind loop, so
                // mCreatureDefenceBoostAll3 itself is tested.
                for (int i = DBAbilityTQ.mMagicAttackBuff1.mIndexInDatabase; i <= DBAbilityTQ.mCreatureDefenceBoostAll3.mIndexInDatabase; i++)
                {
                    if (!DBAbility.mData[i].isLocked(sourceEntity.mPlayerData))
                        return true;
                }
                return false;

            default:
                return false;
        }

    }

    public static void doLogic_JustLoaded(cCutsceneData c)
    {
    }

    /// <summary>
    /// Runs the numeric cutscene step idIn for sourceEntity. IDs without a case do nothing.
    /// </summary>
    public static void doLogic_DialogueEventProcess_SimpleID(cEntity sourceEntity, int idIn)
    {
        switch (idIn)
        {
            // While switch 648 is inactive, this requests the companion dialogue and moves the
            // player toward a point built from its own map position with the arguments 0 and 2.
            // Once the switch is active, the dialogue is requested only when the first companion
            // entity exists and its mPlayerState is 4, and the player is not moved.
            case 1:
                if (!DBSwitch.mData[648].mIsActive)
                {
                    cDialogueManager.dia_Request(DBDialogueTQ.rCompanion, sourceEntity.mControlledByPlayer, null);
                    sourceEntity.automove_Get(true).set(0, sourceEntity.mMapPosition.getUnityPosition_Vector3(0f, 2f), 0.9f, 3f, null, true, null);
                    break;
                }
                else
                {
                    cEntity firstCompanionEntity = cGameSaveManager.playerEntity_GetFirstCompanionEntity(false, false, false);
                    if (firstCompanionEntity != null && firstCompanionEntity.mPlayerData.mPlayerState == 4)
                        cDialogueManager.dia_Request(DBDialogueTQ.rCompanion, sourceEntity.mControlledByPlayer, null);
                    break;
                }
            
            // Same pattern as the first branch of case 1, with a different dialogue and the
            // arguments 0 and 1.7 for the move target.
            case 2:
                cDialogueManager.dia_Request(DBDialogueTQ.rLorwyck_Rehtu, sourceEntity.mControlledByPlayer, null);
                sourceEntity.automove_Get(true).set(0, sourceEntity.mMapPosition.getUnityPosition_Vector3(0f, 1.7f), 0.9f, 3f, null, true, null);
                break;
            
            case 3:
                {
                    // Skips the confrontation once the main quest has reached child node 8 or 9 or
                    // is complete. Those are the states that the Erthil kill and the final turn
                    // events set later, so replaying this step after the fight does nothing.
                    if (DBQuestTQ.rMainQuest.isCurrentlyAtChildNode_FromSubIDIn(8) || DBQuestTQ.rMainQuest.isCurrentlyAtChildNode_FromSubIDIn(9) || DBQuestTQ.rMainQuest.isComplete_CallOnMainNodeOnly())
                        return;

                    cCharacterData rErthil = DBCharacterTQ.rErthil;

                    if (rErthil.isDead())
                        return;

                    // The character may have no spawned entity. The scene then works on the
                    // character data alone, through the out-of-scope teleport and the
                    // placeholder's HP.
                    cEntity linkedEntity = (rErthil.mLinkedPlaceholder != null) ? rErthil.mLinkedPlaceholder.mLinkedEntity : null;

                    // When spawned, Erthil is moved back to his new-game default position and
                    // healed to full HP. AI subroutine 500 and AI type 303 are set; case 5 later
                    // resets these to 0 and 201 to start the fight.
                    if (linkedEntity)
                    {
                        cGameChanger.teleport_SendEntityTo(linkedEntity, rErthil.mMapPosition_NewGameDefault.mX, rErthil.mMapPosition_NewGameDefault.mY, -1, true);
                        linkedEntity.mStatHP_ = linkedEntity.mStatTHP;
                        linkedEntity.mAI_SubRoutine = 500;
                        rErthil.mResolvedAIType = 303;
                    }
                    else
                    {
                        // When not spawned, the character record is moved instead, and the
                        // placeholder's HP is set to full so that the entity spawns healed.
                        cGameChanger.teleport_SendOutOfScopeCharacterTo(rErthil, rErthil.mMapPosition_NewGameDefault.mX, rErthil.mMapPosition_NewGameDefault.mY, 46);

                        if (rErthil.mLinkedPlaceholder != null)
                        {
                            rErthil.mLinkedPlaceholder.mCurrentHP = rErthil.mEntityData.mStatTHP;
                        }

                        rErthil.mResolvedAIType = 303;
                    }

                    // Switch 603 is set on while the walk-up plays, and case 4 turns it off again.
                    cGameChanger.switch_Process_SetState_(603, true, null);

                    // The arrival action requests simple ID 4 (WalkedUp), which continues the
                    // scene once the player reaches 238.5, 547.5. The final false argument differs
                    // from the companions' true.
                    sourceEntity.automove_Get(true).set(0, cMapPosition.convertMapPositionToUnityPosition(238.5f, 547.5f), 0.7f, 3f, cAction.crCutsceneRequestSimpleID(CUTSCENE_SIMPLEID_ERTHIL_CONFRONT_WALKEDUP, null), false, null);

                    cEntity entity = null;
                    int num = 0;

                    // Every other valid player entity is first teleported onto the player, then
                    // walks to a point beside the confront spot.
                    for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
                    {
                        entity = cGameSaveManager.mPlayerEntitiesInGameSave[i];

                        if (entity != sourceEntity && entity != null && entity.isOK(true))
                        {
                            cGameChanger.teleport_SendEntityTo(entity, sourceEntity.mMapPosition.mX, sourceEntity.mMapPosition.mY, -1, true);
                            // The automove is set on each companion entity, so the player's
                            // walk-up target is kept.
                            entity.automove_Get(true).set(0, cMapPosition.convertMapPositionToUnityPosition((num == 0) ? 237.5f : 239.5f, 547.5f), 0.7f, 3f, null, true, null);
                            num++;
                        }
                    }
                    break;
                }
            // Reached through the automove arrival action set in case 3. It clears switch 603 and
            // makes Erthil start talking to the player.
            case 4:
                cGameChanger.switch_Process_SetState_(603, false, null);
                cGameChanger.character_ForceSpeakTo(DBCharacterTQ.rErthil, sourceEntity, false);
                break;

            // Resets the AI subroutine and AI type that case 3 set, so Erthil resumes combat
            // behaviour.
            case 5:
                {
                    cCharacterData rErthil2 = DBCharacterTQ.rErthil;
                    cEntity linkedEntity2 = (rErthil2.mLinkedPlaceholder != null) ? rErthil2.mLinkedPlaceholder.mLinkedEntity : null;
                    linkedEntity2.mAI_SubRoutine = 0;
                    rErthil2.mResolvedAIType = 201;
                    break;
                }
            // Sets switches 603 and 602 and moves the main quest to child node 8. That node makes
            // case 3 return early and lets case 11 make the king speak.
            case CUTSCENE_SIMPLEID_ERTHIL_KILLED:
                cGameChanger.switch_Process_SetState_(603, true, null);
                cGameChanger.switch_Process_SetState_(602, true, null);
                cGameChanger.questSet(DBQuestTQ.rMainQuest, 8, sourceEntity);
                // Erthil's commander is moved out of play to map position 1, 1. The log then
                // prints the position the character data now records.
                cGameChanger.teleport_SendOutOfScopeCharacterTo(DBCharacterTQ.rErthilsCommander, 1f, 1f, -100);
                cUtil.log("Characters new position=" + DBCharacterTQ.rErthilsCommander.mMapPosition_Current_.toString());
                break;
            
            // Only makes the king speak while the main quest is at child node 8, the node that the
            // Erthil kill sets.
            case CUTSCENE_SIMPLEID_LORWYCK_AFTER_ERTHIL_DIE:
                if (DBQuestTQ.rMainQuest.isCurrentlyAtChildNode_FromSubIDIn(8))
                {
                    cGameChanger.character_ForceSpeakTo(DBCharacterTQ.rLorwyck_KingLorwyck, sourceEntity, false);
                }
                break;
            
            // Mirrors case 3 for the Sire of Death, with fixed coordinates and switch 625. It
            // returns early only when the main quest is complete or the Sire is dead.
            case CUTSCENE_SIMPLEID_SIREOFDEATH_CONFRONT:
                {
                    if (DBQuestTQ.rMainQuest.isComplete_CallOnMainNodeOnly())
                        return;

                    cCharacterData rSireOfDeath = DBCharacterTQ.rSireOfDeath;

                    if (rSireOfDeath.isDead())
                        return;

                    cEntity linkedEntity = (rSireOfDeath.mLinkedPlaceholder != null) ? rSireOfDeath.mLinkedPlaceholder.mLinkedEntity : null;

                    if (linkedEntity != null)
                    {
                        cGameChanger.teleport_SendEntityTo(linkedEntity, 459.5f, 268.5f, -1, true);
                        linkedEntity.mStatHP_ = linkedEntity.mStatTHP;
                        linkedEntity.mAI_SubRoutine = 500;
                        rSireOfDeath.mResolvedAIType = 303;
                    }
                    else
                    {
                        cGameChanger.teleport_SendOutOfScopeCharacterTo(rSireOfDeath, 459.5f, 268.5f, 48);

                        if (rSireOfDeath.mLinkedPlaceholder != null)
                        {
                            rSireOfDeath.mLinkedPlaceholder.mCurrentHP = rSireOfDeath.mEntityData.mStatTHP;
                        }

                        rSireOfDeath.mResolvedAIType = 303;
                    }

                    // Switch 625 is on during the walk-up and is cleared in case 21.
                    cGameChanger.switch_Process_SetState_(625, true, null);

                    // The player stops at 459.5, 269.5, one unit from the Sire's 268.5. Arrival
                    // requests simple ID 21.
                    sourceEntity.automove_Get(true).set(0, cMapPosition.convertMapPositionToUnityPosition(459.5f, 269.5f), 0.7f, 3f, cAction.crCutsceneRequestSimpleID(CUTSCENE_SIMPLEID_SIREOFDEATH_CONFRONT_WALKEDUP, null), false, null);

                    cEntity entity = null;
                    int num = 0;

                    for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
                    {
                        entity = cGameSaveManager.mPlayerEntitiesInGameSave[i];

                        if (entity != sourceEntity && entity != null && entity.isOK(true))
                        {
                            cGameChanger.teleport_SendEntityTo(entity, sourceEntity.mMapPosition.mX, sourceEntity.mMapPosition.mY, -1, true);
                            // The first companion goes to x 458.5 and every later one to 460.5,
                            // one on each side of the player's 459.5.
                            entity.automove_Get(true).set(0, cMapPosition.convertMapPositionToUnityPosition((num == 0) ? 458.5f : 460.5f, 269.5f), 0.7f, 3f, null, true, null);
                            num++;
                        }
                    }
                    break;
                }
            
            case CUTSCENE_SIMPLEID_SIREOFDEATH_CONFRONT_WALKEDUP:
                cGameChanger.switch_Process_SetState_(625, false, null);
                cGameChanger.character_ForceSpeakTo(DBCharacterTQ.rSireOfDeath, sourceEntity, false);
                break;
            
            // Starts the moving animation at 0.1 and then resets the same AI fields as case 5.
            case CUTSCENE_SIMPLEID_SIREOFDEATH_CONFRONT_START_FIGHT:
                {
                    cCharacterData rSireOfDeath2 = DBCharacterTQ.rSireOfDeath;
                    cEntity linkedEntity2 = (rSireOfDeath2.mLinkedPlaceholder != null) ? rSireOfDeath2.mLinkedPlaceholder.mLinkedEntity : null;
                    linkedEntity2.animation_SetMoving(0.1f);
                    
                    linkedEntity2.mAI_SubRoutine = 0;
                    rSireOfDeath2.mResolvedAIType = 201;
                    break;
                }
            // Unlike the Erthil kill, this sets only the two switches and does not change the
            // quest.
            case CUTSCENE_SIMPLEID_SIREOFDEATH_KILLED:
                cGameChanger.switch_Process_SetState_(625, true, null);
                cGameChanger.switch_Process_SetState_(624, true, null);
                break;
        }
    }

    /// <summary>
    /// Handles a named dialogue event and returns whether dialogue goes on. Every branch returns
    /// true, and so does the fallback for unknown names, so the result never stops dialogue.
    /// eventName is taken by ref but is never reassigned here.
    /// </summary>
    public static bool doLogic_DialogueEventProcess_ReturnTrueToContinueWithDialogue(cEntity sourceEntity, ref string eventName)
    {
        // Toggles switch 650 and removes 10000 of the currency item. No balance check is made here
        // before the removal.
        if (eventName == CUTSCENE_EVENT___SKINMORPHER_ACCESS)
        {
            cGameChanger.switch_Process_AsToggle(650, sourceEntity, false);
            sourceEntity.mInventory.removeQuantity(DBItem.mCurrencyItemData, 10000L, true, false);
            return true;
        }

        // A spawned brother gets the appear effect at his current position before he is teleported
        // to 1, 1, so the effect plays where he stood. Only that path sets his AI type to 0.
        if (eventName == CUTSCENE_EVENT___LOSTBROTHER_LEAVE)
        {
            cCharacterData rLostBrother = DBCharacterTQ.rLostBrother;

            if (rLostBrother.mLinkedPlaceholder != null && rLostBrother.mLinkedPlaceholder.mLinkedEntity != null)
            {
                cQuickEffect_TeleportNPC_Appear.request(rLostBrother.mLinkedPlaceholder.mLinkedEntity.transform.position, rLostBrother.mLinkedPlaceholder.mLinkedEntity.mSortingGroup.sortingOrder);
                cGameChanger.teleport_SendEntityTo(rLostBrother.mLinkedPlaceholder.mLinkedEntity, 1, 1, -1, true);
                rLostBrother.mResolvedAIType = 0;
            }
            else
            {
                cGameChanger.teleport_SendOutOfScopeCharacterTo(rLostBrother, 1, 1, -100);
            }
            return true;
        }

        // This name has no constant; it matches the literal string only and does nothing but
        // continue.
        if (eventName == "endOfDemo_Restart")
        {
            return true;
        }

        // Starts Flein's intro waypoint route and moves every player along the matching player
        // route. Speedrun mode raises the speeds from 0.49 to 1 and from 0.31 to 0.9.
        if (eventName == CUTSCENE_EVENT___ASHWICK_FLEIN_WALKTOELDER)
        {
            cEntity flein = DBCharacterTQ.rAshwick_Flein.mLinkedPlaceholder.mLinkedEntity;

            if (flein != null)
            {
                flein.mLinkedPlaceholder.mCharacterData.GetWaypointCurrentlyFollowing(true).setWaypoint(ref flein.mLinkedPlaceholder.mCharacterData.mWaypointCurrentlyFollowing.mCurrent_Override, DBWaypointTQ.rAshwick_Flien_Intro, true, (cGameSettings.MODE_SPEEDRUN) ? 1f : 0.49f, true, 0f, true);
            }

            cGameChanger.player_SetAllPlayerWaypoints(sourceEntity, DBWaypointTQ.rAshwick_Flien_Intro_PlayerRoute, (cGameSettings.MODE_SPEEDRUN) ? 0.9f : 0.31f, true, true);

            return true;
        }

        // Both outcomes clear Flein's schedule-ignore flag. The item gifts are wrapped in
        // itemNotification_Begin and End, each checked for a null window, so the gifts are
        // reported together.
        if (eventName == CUTSCENE_EVENT___ASHWICK_GHENRIL_SENTAWAY_CONFIDENT || eventName == CUTSCENE_EVENT___ASHWICK_GHENRIL_SENTAWAY_RESERVED)
        {
            DBCharacterTQ.rAshwick_Flein.mSchedule_Ignore = false;

            if (cWindow_Message.mSpecificClassInstance != null)
                cWindow_Message.mSpecificClassInstance.itemNotification_Begin();

            if (eventName == CUTSCENE_EVENT___ASHWICK_GHENRIL_SENTAWAY_RESERVED)
            {
                // Nested crItemGive calls form one chain that is processed as a single action. The
                // reserved choice gives 23 gold, 3 small health items and a kite shield; the
                // confident one gives 350 gold and 3 small health items.
                cActionManager.processAction(cAction.crItemGive(DBItemTQ.rGold, 23, cAction.crItemGive(DBItemTQ.rHealth_S, 3, cAction.crItemGive(DBItemTQ.rWood_KiteShield, 1, null))), sourceEntity, null, null, 1f, null, null, null);
            }
            else
            {
                cActionManager.processAction(cAction.crItemGive(DBItemTQ.rGold, 350, cAction.crItemGive(DBItemTQ.rHealth_S, 3, null)), sourceEntity, null, null, 1f, null, null, null);
            }

            if (cWindow_Message.mSpecificClassInstance != null)
                cWindow_Message.mSpecificClassInstance.itemNotification_End(sourceEntity.mControlledByPlayer);

            return true;
        }

        if (eventName == CUTSCENE_EVENT___FIRLUN_ESTELENE_SENTAWAY_CONFIDENT || eventName == CUTSCENE_EVENT___FIRLUN_ESTELENE_SENTAWAY_RESERVED)
        {
            if (cWindow_Message.mSpecificClassInstance != null)
                cWindow_Message.mSpecificClassInstance.itemNotification_Begin();

            if (eventName == CUTSCENE_EVENT___FIRLUN_ESTELENE_SENTAWAY_RESERVED)
            {
                // The health quantity is the value of CUTSCENE_SIMPLEID_ERTHIL_KILLED, which is
                // 10, so the reserved choice yields 30 gold and 10 small health items.
                cActionManager.processAction(cAction.crItemGive(DBItemTQ.rGold, 30, cAction.crItemGive(DBItemTQ.rHealth_S, CUTSCENE_SIMPLEID_ERTHIL_KILLED, null)), sourceEntity, null, null, 1f, null, null, null);
            }
            else
            {
                cActionManager.processAction(cAction.crItemGive(DBItemTQ.rCrudeWood_ShortBow, 1, cAction.crItemGive(DBItemTQ.rWoodenArrow, 40, null)), sourceEntity, null, null, 1f, null, null, null);
            }

            if (cWindow_Message.mSpecificClassInstance != null)
                cWindow_Message.mSpecificClassInstance.itemNotification_End(sourceEntity.mControlledByPlayer);

            return true;
        }

        // Both pet choices set an AI type and a quest stage. Following uses 900 and stage 1;
        // staying uses 401 and stage 2.
        if (eventName == CUTSCENE_EVENT___LORWYCK_STEEPHCAT_MAX_FOLLOW)
        {
            DBCharacterTQ.rPet_Cat_Max.mResolvedAIType = 900;
            cGameChanger.questSet(DBQuestTQ.rLorwyck_Steeph, 1, sourceEntity);

            return true;
        }

        if (eventName == CUTSCENE_EVENT___LORWYCK_STEEPHCAT_MAX_STAY)
        {
            DBCharacterTQ.rPet_Cat_Max.mResolvedAIType = 401;
            cGameChanger.questSet(DBQuestTQ.rLorwyck_Steeph, 2, sourceEntity);

            return true;
        }

        // Both answers move the main quest to node 4 and toggle switch 663 before any items are
        // given. Only the reward chain differs between them.
        if (eventName == CUTSCENE_EVENT___KINGLORWYCK_ACCEPT_CONFIDENT || eventName == CUTSCENE_EVENT___KINGLORWYCK_ACCEPT_RESERVED)
        {
            cGameChanger.questSet(DBQuestTQ.rMainQuest, 4, sourceEntity);

            cGameChanger.switch_Process_AsToggle(663, sourceEntity, false);

            if (cWindow_Message.mSpecificClassInstance != null)
                cWindow_Message.mSpecificClassInstance.itemNotification_Begin();

            if (eventName == CUTSCENE_EVENT___KINGLORWYCK_ACCEPT_RESERVED)
            {
                // The elixir quantity is the value of CUTSCENE_SIMPLEID_SIREOFDEATH_CONFRONT,
                // which is 20, so the reserved chain gives 2 crystal beans, 100 large health
                // items, 20 large elixirs and 3 of each of two scrolls.
                cActionManager.processAction(cAction.crItemGive(DBItem.mDefaultItemCrystalBean, 2, cAction.crItemGive(DBItemTQ.rHealth_L, 100, cAction.crItemGive(DBItemTQ.rElixer_L, CUTSCENE_SIMPLEID_SIREOFDEATH_CONFRONT, cAction.crItemGive(DBItemTQ.rScroll_End, 3, cAction.crItemGive(DBItemTQ.rScroll_Wis, 3, null))))), sourceEntity, null, null, 1f, null, null, null);
            }
            else
            {
                cActionManager.processAction(cAction.crItemGive(DBItem.mDefaultItemCrystalBean, 1, cAction.crItemGive(DBItemTQ.rSpawnPortalStone, 3, cAction.crItemGive(DBItemTQ.rWarriorsHeart, 1, cAction.crItemGive(DBItemTQ.rScroll_Str, 3, cAction.crItemGive(DBItemTQ.rScroll_Itl, 3, null))))), sourceEntity, null, null, 1f, null, null, null);
            }

            if (cWindow_Message.mSpecificClassInstance != null)
                cWindow_Message.mSpecificClassInstance.itemNotification_End(sourceEntity.mControlledByPlayer);

            return true;
        }

        if (eventName == CUTSCENE_EVENT___COULSTELL_WOLF_FOLLOW)
        {
            DBCharacterTQ.rPet_Wolf_Harry.mResolvedAIType = 900;
            cGameChanger.questSet(DBQuestTQ.rCoulstell_Flundy, 1, sourceEntity);

            return true;
        }

        if (eventName == CUTSCENE_EVENT___COULSTELL_WOLF_STAY)
        {
            DBCharacterTQ.rPet_Wolf_Harry.mResolvedAIType = 401;
            cGameChanger.questSet(DBQuestTQ.rCoulstell_Flundy, 2, sourceEntity);

            return true;
        }

        if (eventName == CUTSCENE_EVENT___CARD_GAME)
        {
            // The opponent is whichever character the dialogue manager records as the current talk
            // partner.
            cGameChanger.cardGame_Request(sourceEntity.mControlledByPlayer, cDialogueManager.mSource_TalkingToCharacter);
            return true;
        }

        // Kills Shadow Heron only if an entity is spawned, but toggles switch 697 in either case.
        if (eventName == CUTSCENE_EVENT___SHAODWGUILD_COMPLETE)
        {
            cCharacterData shadowHeron = DBCharacterTQ.rShadowHeron;
            cEntity linkedEntity = (shadowHeron.mLinkedPlaceholder != null) ? shadowHeron.mLinkedPlaceholder.mLinkedEntity : null;

            if (linkedEntity != null)
            {
                cGameChanger.death_ForceKill_UsuallyForEnemyOnly(linkedEntity, true);
            }

            cGameChanger.switch_Process_AsToggle(697, sourceEntity, false);

            return true;
        }

        if (eventName == CUTSCENE_EVENT___RESETATTRIBUTES)
        {
            // The appear effect is drawn at the player's own position, using its sorting order,
            // after the attributes are reset.
            cGameChanger.attributes_Reset(sourceEntity, true);
            cQuickEffect_TeleportNPC_Appear.request(sourceEntity.transform.position, sourceEntity.mSortingGroup.sortingOrder);

            return true;
        }

        // The LorwyckTurn events run as a sequence: 1 shows blood, 2 swaps the king for the Sire,
        // 3 turns characters into ghosts, and 4 removes the Sire and advances the quest.
        if (eventName == CUTSCENE_EVENT___LORWYCKTURN_1)
        {
            cQuickEffect_LorwyckBlood.request(DBCharacterTQ.rLorwyck_KingLorwyck.mLinkedPlaceholder.mLinkedEntity.transform.position, 1);

            return true;
        }

        if (eventName == CUTSCENE_EVENT___LORWYCKTURN_2)
        {
            cEntity entity = DBCharacterTQ.rLorwyck_KingLorwyck.mLinkedPlaceholder.mLinkedEntity;
            cQuickEffect_TeleportNPC_Appear.request(entity.transform.position, 1);

            // The Sire is placed using the king's position before the king is sent to 1, 1. In the
            // opposite order he would land at 1, 2 instead of one unit above where the king stood.
            cGameChanger.teleport_SendOutOfScopeCharacterTo(DBCharacterTQ.rSireOfDeath, entity.mMapPosition.mX, entity.mMapPosition.mY + 1f, 0);
            cGameChanger.teleport_SendEntityTo(entity, 1, 1, -1, true);

            // Sets the same AI type 303 and subroutine 500 that the confront case uses.
            DBCharacterTQ.rSireOfDeath.mResolvedAIType = 303;
            cEntity linkedEntity = DBCharacterTQ.rSireOfDeath.mLinkedPlaceholder.mLinkedEntity;

            if (linkedEntity)
                linkedEntity.mAI_SubRoutine = 500;

            return true;
        }

        if (eventName == CUTSCENE_EVENT___LORWYCKTURN_3)
        {
            cCharacterData rSireOfDeath = DBCharacterTQ.rSireOfDeath;
            cQuickEffect_LorwyckBloodWave.request(rSireOfDeath.mLinkedPlaceholder.mLinkedEntity.transform.position, 1);
            // Sets the ghost flag, deactivates every character entity except the Sire's, and gives
            // their placeholders the ghost entity data. entity_SpawnAllNearby then respawns nearby
            // entities with that data.
            cGameChangerTQ.mGameBool_CharactersShouldBeGhosts = true;
            DBCharacter.setAllCharacterEntitesInactive(rSireOfDeath);
            DBCharacter.setAllCharacterLinkedPlaceholders_EntityData(DBEntityTQ.de_Ghost_Rena, rSireOfDeath);
            
            cMapPresenter.entity_SpawnAllNearby();
            return true;
        }

        if (eventName == CUTSCENE_EVENT___LORWYCKTURN_4)
        {
            // Hides any spawned Sire entity, then moves his character record to 459.5, 268.5, the
            // spot used by the confrontation.
            cCharacterData rSireOfDeath = DBCharacterTQ.rSireOfDeath;

            cEntity ent = (rSireOfDeath.mLinkedPlaceholder != null) ? rSireOfDeath.mLinkedPlaceholder.mLinkedEntity : null;

            if (ent != null)
            {
                cGameChanger.teleport_SendEntityTo(ent, 1, 1, -1, true);
                ent.setActive(false);
            }

            cGameChanger.teleport_SendOutOfScopeCharacterTo(rSireOfDeath, 459.5f, 268.5f, 48);

            // Quest node 9 is also one of the states that makes case 3 skip the Erthil
            // confrontation.
            cGameChanger.questSet(DBQuestTQ.rMainQuest, 9, sourceEntity);
            cGameChanger.switch_Process_SetState_(710, true, sourceEntity);

            return true;
        }

        if (eventName == CUTSCENE_EVENT___GAME_COMPLETE)
        {
            // Clearing the ghost flag undoes the flag that LorwyckTurn_3 set.
            cGameChangerTQ.mGameBool_CharactersShouldBeGhosts = false;
            cCharacterData erthil = DBCharacterTQ.rErthil_Spirit_GhostAtEndgame;
            cEntity linkedEntity = erthil.mLinkedPlaceholder.mLinkedEntity;

            if (linkedEntity != null)
            {
                cQuickEffect_TeleportNPC_Appear.request(linkedEntity.transform.position, 1);
                cGameChanger.teleport_SendEntityTo(linkedEntity, 1, 1, -1, true);
            }
            else
            {
                cGameChanger.teleport_SendOutOfScopeCharacterTo(erthil, 1, 1, -100);
            }

            // The quest node is the value of CUTSCENE_SIMPLEID_ERTHIL_KILLED, which is 10.
            cGameChanger.questSet(DBQuestTQ.rMainQuest, CUTSCENE_SIMPLEID_ERTHIL_KILLED, sourceEntity);
            cWindow_Message.mSpecificClassInstance.reqNew_OK(sourceEntity.mControlledByPlayer, "You have completed 9th Dawn III!\nThank you so much for playing!", null, null);

            return true;
        }

        // Unmatched event names also return true, so dialogue continues with no state change.
        return true;
    }
}
