/*
 * Holds the static operations that change game state for two-player join and leave, party
 * waypoints, regrouping players who leave the camera bounds, points of interest, quest progress,
 * the quest log, recipe unlocks, regeneration, pending rewards, character schedules and shop
 * trades. Most methods read or write shared static state:
 * cGameSaveManager.mPlayerEntitiesInGameSave, the cPlayer static container and
 * cPlayer.m2PlayerModeActive. Rewards move in two steps: reward_Give_AllPlayers queues a cReward
 * into each player's mRewardsPending, and reward_RequestProcessChoose later removes one and runs
 * the chosen action. Shop trades also run in order: a preconfirm method fills and opens the
 * confirm window, then a confirm method moves the currency and items.
 */
using System;
using UnityEngine;

//Used to modify game state.
//All logic in the game that changes the game state including the app state, save state, inventory, skills, etc. Must go in here somewhere.


public partial class cGameChanger
{
    /// <summary>
    /// Static reference that starts null. Every method in this part is static and none of them
    /// reads it.
    /// </summary>
    public static cGameChanger mInstance = null;

    /// <summary>
    /// Reacts to a lost joypad only while in game. Outside a game the disconnect is ignored here.
    /// </summary>
    public static void player_JoypadDisconnected(cJoypadDevice jp)
    {
        if ( cCore.mAppState_QuickBool_IsInGame )
        {
            // An open assign window is resynced directly, so the full forced resync below runs
            // only when that window is not showing.
            if ( cWindow_JoypadAssign.mSpecificClassInstance != null && cWindow_JoypadAssign.mSpecificClassInstance.mIsActive )
            {
                //This will have to guess which individual player changed in the window, cuz no devices are assigned yet. Which kinda sucks.
                cWindow_JoypadAssign.mSpecificClassInstance.sync(false);
            }
            else
            {
                // The argument is true on every platform that cUtil.isConsole does not report as a
                // console.
                player_FinalForceSyncAllJoypadAssignments(!cUtil.isConsole());
            }
        }
    }

    /// <summary>
    /// Brings the second player into the running game. It reuses the saved player entity of type 2,
    /// places it next to the main player's entity, refreshes visuals, camera and windows, and
    /// spawns its creature party. It returns early, before 2-player mode is switched on, if the
    /// main player is missing, if p is null, if p is the main player, or if the main player
    /// controls no entity.
    /// </summary>
    private static void player2_JoinGame(cPlayer p)
    {
        cUtil.log("Add player 2 to game");
        //Sanity checks
        cPlayer mainPlayer = cPlayer.getMainPlayer();
        if ( mainPlayer == null || p == null || p == mainPlayer ) return;
        // The main player's entity is the anchor for the new entity's spawn position and is
        // resynced later for name and HP bar.
        cEntity controlling = mainPlayer.mCurrentlyControllingEntity;
        if ( controlling == null ) return;

        //Do all steps needed to create the new player entity
        cPlayer.m2PlayerModeActive = true;
        //Find existing entity if possible
        cEntity newGuy = cGameSaveManager.playerEntity_GetFromPlayerType(2);
        cUtil.log("Found entity="+(newGuy!=null));
        // Player state 1 is the same state player_SetAllPlayerWaypoints checks for when it picks
        // which entities follow the party.
        newGuy.mPlayerData.setPlayerState(1);

        //Set references in player
        p.setCurrentlyControllingEntity(newGuy,false);

        //Set active
        newGuy.setActive(true);

        // Runs after the entity is linked and activated, so player setup sees the entity it now
        // controls.
        p.initFromEnterGame();

        //Should we auto generate fun name?
        bool autoName = false;
        // A stored name equal to the literal text "NULL" counts as never named. The placeholder
        // name set here leads to the appearance request near the end.
        if ( newGuy.mPlayerData.mPlayerName == "NULL" )
        {
            //Make up cute name
            autoName = true;
            newGuy.mPlayerData.mPlayerName = "Second Soul";
        }

        //Calc position
        cMapPosition targetPos = new cMapPosition( controlling.mMapPosition );
        // Tries one tile to one side of the main entity, then the other side, then falls back to
        // the main entity's exact position if neither tile is free.
        bool doneCalc = false;
        float mult = cUtil.randomFloat1orMinus1();
        // X is truncated to a whole tile before the offset is added. For example, X = 10.7 and
        // mult = 1 gives 11 first and 9 as the fallback. Y is always copied unchanged.
        targetPos.mX = (int)controlling.mMapPosition.mX + (1f*mult);
        targetPos.mY = controlling.mMapPosition.mY;
        // A candidate tile is rejected if the map reports it as line-of-sight black, a wall or
        // water.
        if ( !cMapManager.getTileSafe_IsLOSBlack_OR_Wall_OR_Water((int)targetPos.mX,(int)targetPos.mY) )
            doneCalc = true;
        else
        {
            // Same offset with the sign flipped, so the second try sits on the opposite side of
            // the main entity.
            targetPos.mX = (int)controlling.mMapPosition.mX + (1f*mult)*-1;
            targetPos.mY = controlling.mMapPosition.mY;
            if ( !cMapManager.getTileSafe_IsLOSBlack_OR_Wall_OR_Water((int)targetPos.mX,(int)targetPos.mY) )
                doneCalc = true;
        }
        if ( !doneCalc )//failed, just go with the players exact position...
        {
            // Fallback: both entities share one spot instead of risking a blocked tile.
            targetPos.set(controlling.mMapPosition);
        }

        //Set to calced position
        newGuy.mMapPosition.set(targetPos);
        //Manually set world pos, so the move entity that appears thing doesnt run.
        newGuy.transform.position = newGuy.mMapPosition.getUnityPosition_Vector3();
        // The spawn effect below is drawn one sorting order above the entity, so the sorting order
        // is reset here first.
        newGuy.setSortingOrder(0);
        if ( newGuy.mEntityData.mSpineAnim_OnInit != null )
            newGuy.mEntityData.mSpineAnim_OnInit.play ( newGuy.mSpineHelper_Current_Ref );

        //Force set back to up
        cGameChangerTQ.equip_SyncAllSpine_FromGameLoad(newGuy);

        //Recalc
        newGuy.recalc_Entity(false);

        //Visual effect
        cQuickEffect_TeleportNPC_Appear.request(newGuy.transform.position, newGuy.mSortingGroup.sortingOrder+1);

        //Syncs
        newGuy.syncPlayer_EntityNameAndHPBarFromChange();
        // Both nameplates are refreshed because the main player's nameplate also changes once a
        // second player is present.
        controlling.syncPlayer_EntityNameAndHPBarFromChange();
        newGuy.syncPlayer_AnimationDeadOrIdleFromEnterGame(true);
        // Camera targets are rebuilt so the view now frames both active entities.
        cCamera.followTargetEntity_ResyncAllActiveEntities(false);

        // Player windows are resynced only after m2PlayerModeActive and the entity link are both
        // set.
        cPlayerWindowCollection.staticContainer_FinalSyncEverythingNeeded_After2PlayerModeFullyChanged();

        // The creature party is spawned after the player is fully set up, because the call
        // receives p, which now controls newGuy.
        creatureParty_SpawnAllFromPlayer2JoinGame(p);

        //Window within window
        if ( cWindow_Minimap.mSpecificClassInstance != null )
            cWindow_Minimap.mSpecificClassInstance.notify_MoveTo2PlayerPosition();
        if ( cWindow_CardSelection.mSpecificClassInstance != null )
            cWindow_CardSelection.mSpecificClassInstance.sync(false);

        // The appearance request opens only for an entity that had no saved name, so first-time
        // joiners can set a look.
        if ( autoName )
            appearance_RequestChange(newGuy);

        // If the main player navigates menus by joypad, GUI navigation looks for a new focus
        // target after the window changes.
        if ( mainPlayer.mInputManager_Mem.mJoypadWrapper.mIsUsingJoypad )
            mainPlayer.mInputManager_Mem.mJoypadWrapper.guiNav_ProcessComeIntoScope_ForceLookForNew(false);
    }

    /// <summary>
    /// Removes the second player. It turns 2-player mode off, retires the type 2 entity, and frees
    /// the type 3 entity if p controlled it. It then resyncs nameplates, windows, the card game,
    /// the minimap and the camera, and finally requests an autosave. It does nothing unless p is
    /// active and controls an entity.
    /// </summary>
    private static void player2_LeaveGame(cPlayer p)
    {
        if ( p == null || !p.mIsActive_ || p.mCurrentlyControllingEntity == null ) return;
        cUtil.log("Remove player 2 from game");
        cPlayer.m2PlayerModeActive = false;

        //Deactivate playerwindow2
        if ( p.mPlayerWindow != null )
            p.mPlayerWindow.setActive_(false);


        //Delete existing entity
        cEntity entityOfRemovingPlayer = cGameSaveManager.playerEntity_GetFromPlayerType(2);
        // Player state 2 marks the retired entity. It differs from state 1, which
        // player_SetAllPlayerWaypoints requires for party followers.
        entityOfRemovingPlayer.mPlayerData.setPlayerState(2);

        //Takeaway waypoint units
        creatureParty_DeactivateAllFromPlayer2LeftGame(p);


        //Remove states
        entityOfRemovingPlayer.resetFromJustTeleported(false);
        // Mount and fishing states are dropped at once, with no animation, because the entity is
        // deactivated right after.
        mount_ExitIMMEDIATELY_NoAnimation(entityOfRemovingPlayer);
        if ( entityOfRemovingPlayer.isFishing() )
            cFishingGameManager.deactivate_Now(entityOfRemovingPlayer.mPlayerData.mFishingGameData,null);

        //Deactivate and assing to other player
        entityOfRemovingPlayer.setActive(false);

        //Entity is maybe playing as player 2 that is currently quitting game...
        cEntity entity2Player = cGameSaveManager.playerEntity_GetFromPlayerType(3);
        // The entity of player type 3 is handled only when the leaving player is the one
        // controlling it.
        if ( entity2Player != null && entity2Player.mControlledByPlayer == p )
        {
            //Remove controlling player
            entity2Player.player_RemoveControllingPlayer(p);


            // Only an entity that is still active gets player state 1 back, so it counts as a
            // follower again.
            if ( entity2Player.mIsActive )
                entity2Player.mPlayerData.setPlayerState(1);
            entity2Player.resetFromJustTeleported(false);
            entity2Player.syncPlayer_EntityNameAndHPBarFromChange();
            // Unlike the retired entity, this one stays in play, so it leaves its mount through
            // the normal exit request.
            mount_RequestExit(entity2Player,null,true);
            if ( entity2Player.isFishing() )
                cFishingGameManager.deactivate_Now(entity2Player.mPlayerData.mFishingGameData,null);
        }
        // The player is deactivated and unlinked only after both entities are cleaned up, because
        // those steps used p and its entity.
        p.setPlayerActive(false);
        p.mCurrentlyControllingEntity = null;

        //Resync nameplates
        for ( int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++ )
        {
            // Each active saved player entity redraws its nameplate and HP bar, because the name
            // layout depends on how many players are present.
            if ( cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsActive )
                cGameSaveManager.mPlayerEntitiesInGameSave[i].syncPlayer_EntityNameAndHPBarFromChange();
        }

        //Notify GUIManager
        cGUIManager.notifyPlayer2LeftGame(p);

        cPlayerWindowCollection.staticContainer_FinalSyncEverythingNeeded_After2PlayerModeFullyChanged();
        // After resyncing, the window container is switched between full-screen and small layout
        // to match one remaining player.
        cPlayerWindowCollection.staticContainer_SetFullscreenOrSmall();

        if ( cCardGameManager.isActive() )
        {
            // The card game is ended only if the leaving entity's player data is one of its two
            // seats. Otherwise it keeps running.
            if ( cCardGameManager.mPlayer1.mBelongTo_Player == entityOfRemovingPlayer.mPlayerData ||
                 cCardGameManager.mPlayer2.mBelongTo_Player == entityOfRemovingPlayer.mPlayerData )
            {
                //Force end the game...
                cCardGameManager.request_Quit(true);
            }
        }

        //Window within window
        if ( cWindow_Minimap.mSpecificClassInstance != null )
            cWindow_Minimap.mSpecificClassInstance.notify_MoveToOriginalPosition();



        //Camera transition to 1 vip player or just 1 guy
        cPlayer p1 = null;
        // Searches the static player array for any active player whose entity is active and alive,
        // and stops at the first match.
        bool foundSinglePlayerButStillOneGuyAlive = false;
        for ( int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++ )
        {
            p1 = cPlayer.mStaticContainer_Array[i];
            if ( p1 != null && p1.mIsActive_ && p1.mCurrentlyControllingEntity != null && p1.mCurrentlyControllingEntity.mIsActive && !p1.mCurrentlyControllingEntity.mIsDead )
            {
                foundSinglePlayerButStillOneGuyAlive = true;
                break;
            }
        }
        // With at least one live player the camera just retargets. With none, the screen fades to
        // black and all camera targets are cleared.
        if ( foundSinglePlayerButStillOneGuyAlive )
        {
            //Found a valid remainder
            //Re-calc target positions
            cCamera.followTargetEntity_ResyncAllActiveEntities(false);
        }
        else
        {
            //Fade to black
            cFadeManager.request_FadeToBlack(0.44f,new cAction(550, 0, 0f, null, 0, 1f, null),null,false);
            cCamera.followTargetEntity_ClearAll();
        }

        //Autosave
        cGameSaveManager.autoSave_Request(true);
    }

    /// <summary>
    /// Runs over every saved player entity, active or not. It discards any waypoint being followed
    /// and, if asked, sets the moving animation to 0.
    /// </summary>
    public static void player_ClearAllPlayerWaypoints(bool setAsStopMovingToo)
    {
        cEntity e = null;
        for ( int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++ )
        {
            e = cGameSaveManager.mPlayerEntitiesInGameSave[i];
            if ( e != null )
            {
                if ( e.mWaypoint_Following != null )
                    e.waypoint_Discard();

                if ( setAsStopMovingToo )
                    e.animation_SetMoving(0);
            }
        }
    }

    /// <summary>
    /// Sends the whole party along one waypoint. The main entity follows it directly. Every other
    /// saved player entity that is alive, has player data and is in state 1 is first teleported
    /// onto the main entity's map position, then follows the same waypoint. Null input, or a main
    /// entity without player data, does nothing.
    /// </summary>
    public static void player_SetAllPlayerWaypoints(cEntity mainEntityIn, cWaypointData w, float speedMult, bool headTowardsEnd = true,
        bool followShortcut = false)
    {
        if ( mainEntityIn == null || mainEntityIn.mPlayerData == null )
            return;

        //Main entity
        mainEntityIn.waypoint_Get(true).setWaypoint( ref mainEntityIn.mWaypoint_Following.mCurrent_Override, w, true, speedMult, true );
        
        //All other entities
        int cur = 0;
        // cur counts followers only, so their staggered values do not depend on where the main
        // entity sits in the array.
        cEntity e = null;
        for ( int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++ )
        {
            e = cGameSaveManager.mPlayerEntitiesInGameSave[i];
            if ( e != null && e != mainEntityIn && !e.mIsDead && e.mPlayerData != null && e.mPlayerData.mPlayerState == 1 )
            {
                //Set map pos
                teleport_SendEntityTo(cGameSaveManager.mPlayerEntitiesInGameSave[i],
                    mainEntityIn.mMapPosition.mX,mainEntityIn.mMapPosition.mY,
                    -1,false);

                //Set animation follower roll state
                e.waypoint_Get(true).setWaypoint( ref e.mWaypoint_Following.mCurrent_Override, w, true, speedMult, true, 0.5f*(cur+1), false );
                // Each follower gets 0.5 times its order. For example, the first follower gets
                // 0.5, the second 1.0 and the third 1.5.
                cur++;
            }
        }
    }

    /// <summary>
    /// Regroups players when one leaves the camera bounds. In 1-player mode it only logs. In
    /// 2-player mode it picks an anchor player and teleports every other live player to the
    /// anchor's map position.
    /// </summary>
    public static void player_HandlePlayerOutOfCameraBounds(cPlayer playerIn)
    {
        if ( !cPlayer.m2PlayerModeActive )
        {
            if ( playerIn.mCurrentlyControllingEntity != null ) cUtil.log("ERROR - player out of bounds in 1player mode! "+playerIn.mCurrentlyControllingEntity.getName_CharacterNameIfPossible());
            else cUtil.log("ERROR - player out of bounds in 1player mode! ");
        }
        else
        {
            //If a player is busy marking shit (fishing is fitting I think) move this other guy to him
            cPlayer toMoveInto = null;
            // First pass: the anchor is the first live player who is busy, meaning a player window
            // is open, the active dialogue window is linked to that player, or its entity is
            // fishing.
            cPlayer loopP = null;
            for ( int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++ )
            {
                loopP = cPlayer.mStaticContainer_Array[i];
                if ( loopP != null && loopP.mIsActive_ &&
                    loopP.mCurrentlyControllingEntity != null && loopP.mCurrentlyControllingEntity.mIsActive && !loopP.mCurrentlyControllingEntity.mIsDead )
                {
                    if ( (loopP.mPlayerWindow != null && loopP.mPlayerWindow.mAreAnyPlayerWindowsOpen) ||
                          (cWindow_Dialogue.mSpecificClassInstance != null && cWindow_Dialogue.mSpecificClassInstance.mIsActive && cWindow_Dialogue.mSpecificClassInstance.mLinkedPlayer == loopP) ||
                          loopP.mCurrentlyControllingEntity.isFishing() )
                    {
                        toMoveInto = loopP;
                        break;
                    }
                }    
            }

            //2nd pass loosen up the search parameters to NOT request if the player is moving around
            if ( toMoveInto == null )
            {
                // Second pass: if a live player has not moved for more than 5 in
                // mTimeSinceLastMoved, the anchor becomes the other player. The idle one is then
                // moved to that other player.
                for ( int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++ )
                {
                    loopP = cPlayer.mStaticContainer_Array[i];
                    if ( loopP != null && loopP.mIsActive_ &&
                        loopP.mCurrentlyControllingEntity != null && loopP.mCurrentlyControllingEntity.mIsActive && !loopP.mCurrentlyControllingEntity.mIsDead )
                    {
                        //Check last move timer
                        if ( loopP.mCurrentlyControllingEntity.mPlayerData.mTimeSinceLastMoved > 5 )
                        {
                            //Try to find the opposite player
                            cPlayer otherP = cPlayer.getOtherPlayer(loopP);
                            // The other player also has to be active with a live entity before it
                            // can be chosen.
                            if ( otherP != null && otherP.mIsActive_ &&
                                otherP.mCurrentlyControllingEntity != null && otherP.mCurrentlyControllingEntity.mIsActive && !otherP.mCurrentlyControllingEntity.mIsDead )
                            {
                                toMoveInto = otherP;
                                break;
                            }
                        }
                    }
                }
            }
            
            //Final choice, just be the main player...?
            if ( toMoveInto == null ) 
                toMoveInto = cPlayer.getMainPlayer();

            //Move em to the center
            if ( toMoveInto != null )
            {
                // Every live player except the anchor is teleported to the anchor's X, Y and map
                // index. The anchor itself stays put.
                for ( int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++ )
                {
                    loopP = cPlayer.mStaticContainer_Array[i];
                    if ( loopP != null && loopP != toMoveInto &&
                        loopP.mIsActive_ && loopP.mCurrentlyControllingEntity != null && loopP.mCurrentlyControllingEntity.mIsActive && !loopP.mCurrentlyControllingEntity.mIsDead )
                    {
                        //Create teleport effect on em
                        teleport_SendEntityTo(loopP.mCurrentlyControllingEntity,
                                         toMoveInto.mCurrentlyControllingEntity.mMapPosition.mX,
                                         toMoveInto.mCurrentlyControllingEntity.mMapPosition.mY,
                                         toMoveInto.mCurrentlyControllingEntity.mMapPosition.mMapIndex,
                                         false);
                    }
                }

                //Teleport me
                cQuickEffect_TeleportNPC_Appear.request( toMoveInto.mCurrentlyControllingEntity.transform.position,
                    toMoveInto.mCurrentlyControllingEntity.mSortingGroup.sortingOrder+1 );
            }
        }
    }
    
    /// <summary>
    /// Marks a POI discovered. It stops for an unknown index or when canBeDiscovered is false. A
    /// message and sound play only if the POI asks for them, and the achievement database is
    /// notified whenever discovery succeeds.
    /// </summary>
    public static void poi_RequestDiscover(int poiIndexIn)
    {
        cPOIData p = DBPOI.getSafe(poiIndexIn);
        if ( p == null ) return;
        if ( !p.canBeDiscovered() ) return;
        p.mDiscovery_HasDiscovered = true;
        if ( p.mDiscovery_ShowMessageOnDiscovery )
        {
            cVisualLogManager.addGeneric( cLanguage.poi_Discover(p) );
            cAudioSFX.play(cAudioSFXTQ.sPOI_Discovered);
        }
        if ( DBAchievement.mInstance != null )
            DBAchievement.mInstance.notify_LocationFound(p);
    }
    /// <summary>
    /// Recalculates the prosperity of p. The character argument c is not read in this method.
    /// </summary>
    public static void poi_NotifyCharacterStateChanged(cCharacterData c, cPOIData p)
    {
        if ( p == null || p.mProsperityData == null ) return; //technically unneeded...
        p.mProsperityData.recalcProsperity();
    }
    /// <summary>
    /// The guard flag means the completion reward is given at most once per POI. The achievement
    /// notice, however, is sent on every call.
    /// </summary>
    public static void poi_MarkAsComplete(cPOIData p)
    {
        if ( p == null || p.mProsperityData == null ) return; //TECHNICALLY UNNEEDED
        if ( !p.mProsperityData.mHasBeenMarkedAsComplete ) 
        {
            p.mProsperityData.mHasBeenMarkedAsComplete = true;
            // The reward is given to all saved players and the GUI is synced. It is also queued as
            // pending, so each player must still claim it.
            reward_Give_AllPlayers(p.mRewardOnComplete,true,true);
        }
        if ( DBAchievement.mInstance != null )
            DBAchievement.mInstance.notify_POIComplete(p);
    }

    /// <summary>
    /// Starts a quest that must still be in the inactive state. It sets the quest to checked, makes
    /// the quest its own current node, and runs its on-checked action for sourceEntity's
    /// controlling player. It dereferences sourceEntity without a null check, so callers must pass
    /// one. It returns false on a null quest or a quest that has already started.
    /// </summary>
    public static bool questStart(cQuestData q, cEntity sourceEntity)
    {
        if ( q == null ) { cUtil.log("ERROR - cGameChanger.questStart(...) Quest is invalid"); return false; }
        if ( q.mState != DBQuest.STATE_INACTIVE ) { cUtil.log("ERROR - cGameChanger.questStart(...) Quest has already started. Quest="+q.mTitle); return false; }

        q.mState = DBQuest.STATE_CHECKED;

        // The top node is the start of the chain that quest_ShowAsQuestLog walks up through
        // mParentQuestData.
        q.mQuestCurrentlyAtNode = q;

        // The action runs between itemNotification_Begin and itemNotification_End, so item
        // messages it triggers are held and shown together.
        cVisualLogManager.addQuestStarted(q);

        //Show message window out of circulation from actions being completed...
        if ( cWindow_Message.mSpecificClassInstance != null )
            cWindow_Message.mSpecificClassInstance.itemNotification_Begin();

        //Always OK to also allow certain quests to add to stats if they want
        cActionManager.processAction(q.mAction_OnChecked,sourceEntity,sourceEntity.mControlledByPlayer,null,1f,sourceEntity);

        //Close message window out of circulation from actions being completed...
        if ( cWindow_Message.mSpecificClassInstance != null )
            cWindow_Message.mSpecificClassInstance.itemNotification_End(sourceEntity.mControlledByPlayer);

        //Return that we did successfully check a quest with this codeword
        return true;
    }

    /// <summary>
    /// Advances a quest to the child with childSubIDIn. The child must exist and be inactive. Both
    /// the child and the top quest become checked, and the child becomes the current node. A null
    /// sourceEntity falls back to the main player for the action and the message window.
    /// </summary>
    public static void questSet(cQuestData q, int childSubIDIn, cEntity sourceEntity)
    {
        if ( q == null ) return;
        cUtil.log("Setting quest ID=" +q.mIndexInArray+ ", to="+childSubIDIn);

        //Find child based on ID.
        cQuestData qChild = q.findChild(childSubIDIn);
        if ( qChild == null ) { cUtil.log("ERROR - cGameChanger.questSet(...) Cant find child quest data. childSubIDIn="+childSubIDIn); return; }
        if ( qChild.mState != DBQuest.STATE_INACTIVE ) { cUtil.log("ERROR - cGameChanger.questSet(...) Quest child is already checked! childSubIDIn="+childSubIDIn); return; }

        cUtil.log("Success! questChild=" + qChild.mTitle );

        //Quest Child set as checked.
        qChild.mState = DBQuest.STATE_CHECKED;

        //Parent too
        q.mState = DBQuest.STATE_CHECKED;

        // The current node points at the child, so the quest log and map target now show this
        // step.
        q.mQuestCurrentlyAtNode = qChild;

        //Mark parent as complete?
        if ( qChild.mSetQuestCompleteIfThisIsReached ) questSetAsComplete(q,qChild);

        //Show message window out of circulation from actions being completed...
        if ( cWindow_Message.mSpecificClassInstance != null )
            cWindow_Message.mSpecificClassInstance.itemNotification_Begin();

        //Always OK to also allow certain quests to add to stats if they want
        cActionManager.processAction(qChild.mAction_OnChecked,sourceEntity,sourceEntity!=null ? sourceEntity.mControlledByPlayer : cPlayer.getMainPlayer(),
            null,1f,sourceEntity);

        //Close message window out of circulation from actions being completed...
        if ( cWindow_Message.mSpecificClassInstance != null )
            cWindow_Message.mSpecificClassInstance.itemNotification_End(sourceEntity!=null ? sourceEntity.mControlledByPlayer : cPlayer.getMainPlayer());
    }

    /// <summary>
    /// Only the top node gets the complete state. Child states are left as they are. Region
    /// prosperity is then recalculated, if the quest has a region.
    /// </summary>
    private static void questSetAsComplete(cQuestData mainQuestData, cQuestData childQuestData)
    {
        mainQuestData.mState = DBQuest.STATE_QUESTCOMPLETE_TOPNODEONLY;

        //Recalc region discovery %
        if ( mainQuestData.mBelongsToRegion != null && mainQuestData.mBelongsToRegion.mProsperityData != null )
            mainQuestData.mBelongsToRegion.mProsperityData.recalcProsperity();

        cUtil.log("Quest complete!");
    }

    /// <summary>
    /// Writes qNode and then all its children, depth first, into consecutive slots of
    /// massiveString, and increments massiveStringTotal for each node. The caller must size the
    /// array for the whole tree. The root entry holds only its help text, and child entries put the
    /// title before it.
    /// </summary>
    private static void quest_ShowAsQuestLog__DEBUG_SHOWALLFUNCTION(ref string[] massiveString, ref int massiveStringTotal, cQuestData qNode)
    {
        if ( qNode.mParentQuestData == null )
            massiveString[massiveStringTotal] = qNode.mHelpDescription;
        else
            massiveString[massiveStringTotal] = qNode.mTitle + "\n\n" + qNode.mHelpDescription;
        massiveStringTotal++;

        //Loop children
        for ( int i = 0; i < qNode.mChildQuestTotal; i++ )
        {
            // Recursion passes the same counter by ref, so every child writes after everything
            // written before it.
            quest_ShowAsQuestLog__DEBUG_SHOWALLFUNCTION(ref massiveString, ref massiveStringTotal, qNode.mChildQuestData[i]);
        }
    }

    /// <summary>
    /// Shows the path from the quest's root down to its current node as pages in the literature
    /// window. It reuses the one shared rQuestLogConstruct object, so each call overwrites its
    /// title and text.
    /// </summary>
    public static void quest_ShowAsQuestLog(cPlayer sourcePlayer, cQuestData q)
    {
        //Open in litearute window
        cLiteratureData literature = DBLiteratureTQ.rQuestLogConstruct;
        literature.mTitle = q.mTitle;
        // The first walk climbs from the current node through each parent only to count the pages.
        cQuestData it = q.mQuestCurrentlyAtNode;
        int total = 0;
        cUtil.log("q="+q.mTitle+", currently at=" + (q.mQuestCurrentlyAtNode!=null ? "#"+q.mQuestCurrentlyAtNode.mQuestID_ChildOnly+" "+q.mQuestCurrentlyAtNode.mTitle : "null"));

        //Need to know total to construct string array to feed the literature window
        while ( it != null )
        {
            total++;
            it = it.mParentQuestData;
        }

        // A quest with no current node gives a total of 0 and no array, so no window opens.
        literature.mText_Array = total > 0 ? 
            new string[ total ] : null;

        if ( literature.mText_Array == null ) 
        { cUtil.log("Cannot open quest log, no text to display!"); return; }


        it = q.mQuestCurrentlyAtNode;
        // Pages are filled from the back while climbing, so the root lands at index 0. For
        // example, root to child to grandchild gives total 3: the grandchild goes to 2, the child
        // to 1 and the root to 0.
        int x = total - 1;
        while ( it != null )
        {
            if ( it.mParentQuestData == null )
                literature.mText_Array[x] = it.mHelpDescription;
            else
                literature.mText_Array[x] = it.mTitle + "\n\n" + it.mHelpDescription;
            it = it.mParentQuestData;
            x--;
        }

    
        literature_Request(sourcePlayer,literature,true);
    }

    /// <summary>
    /// Opens the full map with the quest's region and the current node's target POI marked. The
    /// target is null when the quest has no current node.
    /// </summary>
    public static void quest_ShowAsMapTarget(cPlayer sourcePlayer, cQuestData q)
    {
        cQuestData qNode = q.mQuestCurrentlyAtNode;
        cPOIData region = q.mBelongsToRegion;
        cPOIData poiNode = qNode != null ? qNode.mTargetPOILoc : null;

        cWindow_Fullmap.mSpecificClassInstance.setActive_Context_QuestMarker(sourcePlayer,region,poiNode);
    }

    /// <summary>
    /// Unknown indexes are ignored. A valid index clears the recipe's lock flag.
    /// </summary>
    public static void recipe_Unlock_FromAction(int indexIn)
    {
        cRecipeData r = DBRecipe.getSafe(indexIn);
        if ( r == null ) return;
        r.mLock.mIsLocked = false;
        cUtil.log("RECIPE UNLOCKED! name is "+r.mName+", "+r.mResult.mItemName);
    }

    /// <summary>
    /// Heals a flat base amount plus a multiplier times the entity's mStatTHP. For example, base 2,
    /// multiplier 0.1 and mStatTHP 50 heal 7.
    /// </summary>
    public static void regen_Process_Player_HP(cEntity e)
    {
        modifyHP(e,cGameSettings.PLAYER_REGEN_BASEHP + cGameSettings.PLAYER_REGEN_THPMULT*e.mStatTHP,null);
    }

    /// <summary>
    /// Entities without player data get no regeneration here. Stamina recovers only while the
    /// player is not sprinting.
    /// </summary>
    public static void regen_Process_Player_MP_SP(cEntity e)
    {
        if ( e.mPlayerData != null )
        {
            modifyMP(e,cGameSettings.PLAYER_REGEN_BASEMP + cGameSettings.PLAYER_REGEN_TMPMULT*e.mPlayerData.mStatMP);

            if ( !e.mPlayerData.mSprint_Active ) modifySP_Percent(e,cGameSettings.PLAYER_REGEN_SPMULT);
        }
    }

    /// <summary>
    /// Queues the same cReward for every saved player entity that has player data. Only the first
    /// of them gets the quick message. The reward sound plays once, and only if at least one player
    /// got the reward.
    /// </summary>
    public static void reward_Give_AllPlayers(cReward r, bool showMessage = true, bool autoSyncGUI = true)
    {
        //Test on both players
        bool calcedFirstPlayerSFX = false;
        for ( int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++ )
        {
            if ( cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null )
            {
                // calcedFirstPlayerSFX is still false only on the first player that gets the
                // reward, so only that player sees the message.
                reward_Give__DontCallOutisdeAllPlayers(cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData,r,showMessage && !calcedFirstPlayerSFX,autoSyncGUI);
                calcedFirstPlayerSFX = true;
            }
        }

        //Show message?
        if ( calcedFirstPlayerSFX )
            cAudioSFX.play(cAudioSFXTQ.sEntity_RewardGet);
    }

    /// <summary>
    /// Appends r to the player's pending list and grows the array when it is full. For example,
    /// length 4 with 4 pending grows to 9. An open player menu is resynced, and the quick message
    /// is shown when showMessage is set and the entity has a controlling player.
    /// </summary>
    private static void reward_Give__DontCallOutisdeAllPlayers(cPlayerData p, cReward r, bool showMessage = true, bool autoSyncGUI = true)
    {
        if ( p == null || r == null ) return;

        //Resize if needed.
        if ( p.mRewardsPending_Total >= p.mRewardsPending.Length )
            Array.Resize(ref p.mRewardsPending,p.mRewardsPending_Total + 5); //Get bigger to hold 5 more...

        //Add to pending now
        p.mRewardsPending[p.mRewardsPending_Total] = r;
        //Notify not empty
        p.mRewardsPending_Total++;

        //Send messages if warranted
        if ( autoSyncGUI && p.mLinkedEntity != null && p.mLinkedEntity.mControlledByPlayer != null && 
            p.mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerMenu != null && p.mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerMenu.mIsActive )
        {
            // The menu is synced only when it exists and is active, so a closed menu is left
            // alone.
            p.mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerMenu.sync();
        }

        //player message
        if ( showMessage && p.mLinkedEntity.mControlledByPlayer != null )
            cWindow_QuickMessage.request( cLanguage.reward_GetShort(r), true);
    }

    /// <summary>
    /// Claims one pending reward. It removes window.mCurrentlySyncedReward from the player's list
    /// by shifting later entries left, then runs the action at the chosen option's index. With no
    /// active option or no synced reward, it shows an error and stops.
    /// </summary>
    public static void reward_RequestProcessChoose(cWindow_Rewards_Option rewardOption, cWindow_Rewards window, cPlayerData playerData)
    {
        if ( rewardOption == null || !rewardOption.mIsActive || window.mCurrentlySyncedReward == null )
        {
            cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(window.mLinkedPlayer, cLanguage.REWARD_PLEASE_SELECT_A_REWARD, null);
            return;
        }

        //Get reward
        cReward r = window.mCurrentlySyncedReward;

        //Remove from pending
        for ( int i = 0; i < playerData.mRewardsPending_Total; i++ )
        {
            if ( playerData.mRewardsPending[i] == r )
            {
                //Found
                playerData.mRewardsPending[i] = null;
                // Later entries are shifted down over the removed slot. For example, [A,B,C] with
                // B removed becomes A,C with a total of 2.
                for ( int o = i; o < playerData.mRewardsPending_Total-1; o++ )
                    playerData.mRewardsPending[o] = playerData.mRewardsPending[o+1];
                playerData.mRewardsPending_Total--;
                break;
            }
        }

        //Execute the action
        cActionManager.processAction(r.mRewardActionArray[rewardOption.indexInArray],playerData.mLinkedEntity,playerData.mLinkedEntity.mControlledByPlayer,
            null,1f
            );

        //Sync reward window
        window.sync(false,true);

        //Special sync call since not part of the standard update updown loop
        if ( window.mLinkedPlayer != null && window.mLinkedPlayer.mPlayerWindow.mWindow_PlayerMenu != null ) window.mLinkedPlayer.mPlayerWindow.mWindow_PlayerMenu.sync();
    }

    /// <summary>
    /// Sets a character's schedule state. When cIn is null it is taken from the entity's linked
    /// placeholder. If that link is missing, the call does nothing.
    /// </summary>
    public static void schedule_SetState(cEntity eIn, cCharacterData cIn, int stateIn)
    {
        if ( cIn == null )
        {
            if ( eIn == null || eIn.mLinkedPlaceholder == null ) return;
            if ( eIn.mLinkedPlaceholder.mCharacterData == null ) return;
            cIn = eIn.mLinkedPlaceholder.mCharacterData;
        }

        // After the state change, any stored wander position on the linked entity is cleared.
        cIn.schedule_SetState(stateIn);

        //St wasnder position to null
        if ( cIn.mLinkedPlaceholder.mLinkedEntity != null )
            cIn.mLinkedPlaceholder.mLinkedEntity.mAI_WanderPosition = null;
    }

    /// <summary>
    /// Opens the shop window only when setShopIndex accepts the shop. A null shop or a missing shop
    /// window is logged and ignored.
    /// </summary>
    public static void shop_Request(cShopData shopDataIn, cPlayer player, cCharacterData sourcedFromCharacter = null)
    {
        if ( shopDataIn == null ) { cUtil.log("ERROR! shop_Request failed! shopDataIn == null"); return; }
        if ( player == null || player.mPlayerWindow.mWindow_Shop == null ) { cUtil.log("ERROR! shop_Request failed! player == null or player shop window == null. Player=" + (player!=null)); return; }
        if ( player.mPlayerWindow.mWindow_Shop.setShopIndex(shopDataIn.mIndexInDatabase,sourcedFromCharacter) )
            player.mPlayerWindow.requestWindow_Shop();
    }

    /// <summary>
    /// Only player-controlled entities can open a shop this way. The source character is null.
    /// </summary>
    public static void shop_Request(cEntity eIn, int shopIndexIn)
    {
        if ( eIn.mControlledByPlayer == null ) return;
        if ( eIn.mControlledByPlayer.mPlayerWindow.mWindow_Shop.setShopIndex(shopIndexIn,null) )
            eIn.mControlledByPlayer.mPlayerWindow.requestWindow_Shop();
    }

    /// <summary>
    /// Prepares a purchase. A locked item gives an error to the player and returns false. If
    /// setData_Buy accepts the item, the confirm window opens on top and the method returns true.
    /// Otherwise a cannot-afford message shows and it returns false.
    /// </summary>
    public static bool shop_Request_Preconfirm_Buy(cEntity eIn, cShopData shopDataIn, cItem shopItemIn, cCharacterData sourceShopCharacterIn, int targetInventorySlotIndexIn = -1)
    {
        if ( shopDataIn == null || shopItemIn == null ) return false;
        if ( shopDataIn.isShopItemLocked(shopItemIn) && eIn.mControlledByPlayer != null )
        {
            cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(eIn.mControlledByPlayer, cLanguage.GUI_SHOP_ITEMISLOCKED_LONG, null);
            return false;
        }
        if ( eIn.mControlledByPlayer.mPlayerWindow.mWindow_ShopConfirm.setData_Buy(eIn,shopDataIn,shopItemIn,targetInventorySlotIndexIn,sourceShopCharacterIn) )
        {
            eIn.mControlledByPlayer.mPlayerWindow.requestWindow_ShopConfirm();
            cGUIManager.window_PushToTop(eIn.mControlledByPlayer.mPlayerWindow.mWindow_ShopConfirm);
            return true;
        }
        else
        {
            cWindow_QuickMessage.request( cLanguage.GUI_SHOP_SELL_CANNOTAFFORD, true );
        }
        return false;
    }

    /// <summary>
    /// Prepares a sale. Equipped items, where the slot is 0 or more, and items of base type 4 are
    /// refused. The matching message shows only when its text is not empty and the entity is
    /// player-controlled. Otherwise the confirm window is filled, opened and pushed to the top.
    /// </summary>
    public static void shop_Request_Preconfirm_Sell(cEntity eIn, cItem entityItemToBeSold, cCharacterData sourceShopCharacterIn)
    {
        if ( entityItemToBeSold == null ) return;
        if ( entityItemToBeSold.mEquippedToSlot >= 0 )
        {
            if ( cLanguage.GUI_SHOP_SELL_CANNOTSELLEQUIPPED != "" && eIn.mControlledByPlayer != null )
                cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(eIn.mControlledByPlayer, cLanguage.GUI_SHOP_SELL_CANNOTSELLEQUIPPED, null);
            return;
        }
        if ( entityItemToBeSold.mItemData.mBaseType == 4 )
        {
            if ( cLanguage.GUI_SHOP_SELL_CANNOTSELLQUESTITEMS != "" && eIn.mControlledByPlayer != null )
                cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(eIn.mControlledByPlayer, cLanguage.GUI_SHOP_SELL_CANNOTSELLQUESTITEMS, null);
            return;
        }
        eIn.mControlledByPlayer.mPlayerWindow.mWindow_ShopConfirm.setData_Sell(eIn,entityItemToBeSold,sourceShopCharacterIn);
        eIn.mControlledByPlayer.mPlayerWindow.requestWindow_ShopConfirm();
        cGUIManager.window_PushToTop(eIn.mControlledByPlayer.mPlayerWindow.mWindow_ShopConfirm);
    }

    /// <summary>
    /// Completes a purchase. The price for the quantity is taken in currency, then the item is
    /// added to the given slot, or to any slot when the slot is negative. Bartering XP is based on
    /// the price with a factor of 2.8.
    /// </summary>
    public static void shop_Request_Confirm_Buy(cEntity eIn, cShopData shopDataIn, cItem shopItemIn, long quantityIn, int targetSlotIn, cCharacterData sourceShopCharacterIn)
    {
        long price = shop_GetBuyPrice(eIn.mPlayerData,shopItemIn.mItemData,quantityIn,sourceShopCharacterIn);
        eIn.mInventory.removeQuantity(DBItem.mCurrencyItemData, price, false, false);
        if ( targetSlotIn >= 0)
            eIn.mInventory.addItem_AtSpecificSlot(shopItemIn.mItemData, quantityIn, targetSlotIn);
        else
            eIn.mInventory.addItem(shopItemIn.mItemData, quantityIn);

        //Also give XP
        skill_GiveExp(eIn,DBSkillTQ.rBartering,(float)price,2.8f,false);

        if ( DBAchievement.mInstance != null )
            DBAchievement.mInstance.notify_ShopBuy(shopDataIn);
    }

    /// <summary>
    /// Completes a sale. The sold quantity is removed, the sell price is added in currency, and
    /// bartering XP uses a factor of 0.9.
    /// </summary>
    public static void shop_Request_Confirm_Sell(cEntity eIn, cItem itemIn, long quantityIn, cCharacterData sourceShopCharacterIn)
    {
        long sellPrice = shop_GetSellPrice(eIn.mPlayerData,itemIn.mItemData,quantityIn,sourceShopCharacterIn);
        eIn.mInventory.removeQuantity(itemIn, quantityIn, false, true);
        eIn.mInventory.addItem(DBItem.mCurrencyItemData, sellPrice);

        //Also give XP
        skill_GiveExp(eIn,DBSkillTQ.rBartering,(float)sellPrice,0.9f,false);

        if ( DBAchievement.mInstance != null )
            DBAchievement.mInstance.notify_ShopSell();
    }



    //Specifics
    private static float getPriceMultFrom01RelationshipValue(float valIn)
    {
        // This quadratic falls steadily across 0 to 1. For example, 0 gives 2.0, 0.5 gives 1.0 and
        // 1 gives 0.5, so a higher relationship value gives a smaller multiplier.
        return valIn*valIn + -2.5f*valIn + 2f;
    }
}
