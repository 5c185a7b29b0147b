/*
 * Routes numbered game actions to the code that carries them out. Each cAction carries an index
 * plus custom int and float arguments; processAction rolls the action's probability, fills in a
 * missing source entity and player, runs any child action recursively, then matches the index
 * against the constants below in one else-if chain and calls the app state, window or manager that
 * owns that behaviour. Most matched branches return true even when an app-state or null check
 * skipped the work, while a few hand back the callee's own result. Indices with no branch here go
 * to processAction_GameSpecific on the static mInstance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Spine;

/// <summary>
/// Holds the action index table and the dispatcher. The dispatcher is static, but it ends by
/// calling the virtual processAction_GameSpecific through mInstance, so a subclass instance stored
/// there supplies handling for indices this class does not match.
/// </summary>
public class cActionManager
{		    
		//IF ANY OF THESE OR ACTIONNUMS CHANGE, THEY **MUST** BE UPDATED IN ADDITIONAL CONTENT!!!
        public const int ACTION_GAMESTATE_SPLASH_LOADRESOURCES = 10;
        public const int ACTION_GAMESTATE_SPLASH_COMPLETE = 11;

        /// <summary>
        /// Main-menu indices. Each of their branches acts only while the current app state is the
        /// main menu and otherwise does nothing but still returns true.
        /// </summary>
        public const int ACTION_GAMESTATE_MAINMENU_ENTERGAME = 20;
        public const int ACTION_GAMESTATE_MAINMENU_DELETECURRENTGAME = 21;
        public const int ACTION_GAMESTATE_MAINMENU_DELETECORRUPTEDGAMESAVE_ANDCREATENEW = 22;
        public const int ACTION_GAMESTATE_MAINMENU_RETURNTOCHOOSEGAMESAVE = 23;
        public const int ACTION_GAMESTATE_MAINMENU_PLAYERCREATION_SETNAME = 24;
        public const int ACTION_GAMESTATE_MAINMENU_RETURNTOPRESSSTART = 25;
        public const int action_ANDROID_REVIEW_LINK = 26;

        /// <summary>
        /// In-game state indices. The request and the permadeath variant both schedule index 41 as
        /// the follow-up of a fade, and 41 does the actual state switch.
        /// </summary>
        public const int ACTION_GAMESTATE_GAME_GOBACKTOMAINMENU_REQUEST = 40;
        public const int ACTION_GAMESTATE_GAME_GOBACKTOMAINMENU = 41;
        public const int ACTION_GAMESTATE_GAME_PLAYER2_LEAVE = 42;

        /// <summary>
        /// System button indices. The interact, inventory and settings branches use playerIn
        /// directly, so these actions need a player, either passed in or taken from the entity's
        /// controlling player.
        /// </summary>
        public const int ACTION_SYSTEMBUTTON_INTERACT = 100;
        public const int ACTION_SYSTEMBUTTON_INVENTORY = 101;
        public const int ACTION_SYSTEMBUTTON_SETTINGS = 102;
        public const int ACTION_SYSTEMBUTTON_FORCEKILLALLPLAYERS = 103;
        public const int ACTION_SYSTEMBUTTON_EXITGAME = 104;
        public const int ACTION_SYSTEMBUTTON_STEAM_RESTARTGAME = 105;
        public const int ACTION_SYSTEMBUTTON_JUMP = 106;
        public const int ACTION_SYSTEMBUTTON_CHARACTERTOGGLE = 107;

        /// <summary>
        /// Every value in this table must be unique. The dispatcher is a single else-if chain that
        /// stops at the first equal index, so a duplicate value would make the later branch
        /// unreachable.
        /// </summary>
        public const int GAME_RPG_CHANGEMAPREQUESTFULFIL = 500;
        public const int GAME_2DPLATFORMER_CHANGEMAPREQUESTFULFIL = 501;
        public const int GAME_PLAYER_RESPAWNALLPLAYERS_FROMDEATHSCREENFADE = 550;
        public const int GAME_SWITCH_PROCESSSWITCH = 551;
        public const int GAME_SLEEP_FULFIL = 552;
        public const int GAME_TELEPORT_SAMEMAP_FULFIL = 553;
        public const int GAME_MOUNT_EXIT_FINISHEDUAOTMOVE = 554;
        public const int GAME_PORTAL_CREATEPERSONAL = 555;
        public const int GAME_EXPERIENCE_GIVE = 556;
        public const int GAME_SKILL_EXPERIENCE_GIVE = 557;
        public const int GAME_ITEM_GIVE = 558;
        public const int GAME_ITEM_TAKE = 559;
        public const int GAME_RECIPE_UNLOCK = 560;

        /// <summary>
        /// HP, MP and SP modifiers scale mCustomFloat1 by strengthMultIn. The three HP variants
        /// also skip healing an entity that is already at full HP.
        /// </summary>
        public const int GAME_HPMOD = 564;
        public const int GAME_HPMOD_PERCENT = 565;
        public const int GAME_HPMOD_AMOUNT_AND_PERCENT = 566;
        public const int GAME_MPMOD = 567;
        public const int GAME_MPMOD_PERCENT = 568;
        public const int GAME_SPMOD = 569;
        public const int GAME_SPMOD_PERCENT = 570;
        public const int GAME_ELEMENT_HIT = 571;
        public const int GAME_ELEMENT_HIT_THP_PERCENT = 572;
        public const int GAME_MOVECREATUREPARTY_FROMPARTY_TOSTORAGE = 574;
        public const int GAME_CREATURE_ATTRIBUTEBOOST = 575;
        public const int GAME_CREATURE_MORPHSTONE_REQUESTUSEITEM = 576;
        public const int GAME_CREATURE_MORPHSTONE_PROMPTCONFIRMED = 577;

        public const int GAME_CREATURE_SETNAME = 578;
        public const int GAME_ABILITY_GIVECOIN = 580;
        public const int GAME_ABILITY_UNLOCKFULFIL = 581;
        public const int GAME_CHARACTER_FORCESPEAKTO = 585;
        public const int GAME_CHARACTER_RELATIONSHIP_MOD = 586;
        public const int GAME_SLOWMO_REQUEST = 598;
        public const int GAME_REVIVE = 599;
        public const int GAME_SWITCH_LEVELTEMP_PROCESS = 600;
        public const int GAME_DRAGONWING = 601;
        /// <summary>
        /// No branch in processAction tests this index, so an action carrying it falls through to
        /// processAction_GameSpecific.
        /// </summary>
        public const int GAME_CRYSTALBEAN_LABELONLY = 602;
        public const int GAME_ATTRIBUTE_GIVE = 603;
        public const int GAME_FISHING_GIVEUPCATCHING_FULFIL = 700;
        public const int GAME_ENCHANTING_FINALFULFIL = 710;
        public const int GAME_COMPANION_UNLOCK = 720;
        public const int GAME_APPEARANCE_EDIT_SETNAME = 730;
        public const int GAME_REQUEST_LITERATURE = 740;
        public const int GAME_QUEST_SET = 750;
        public const int GAME_QUEST_START = 751;
        public const int GAME_FASTTRAVEL_REQUESETSETUP = 760;
        public const int GAME_FASTTRAVEL_PROMPTFULFIL = 761;
        public const int GAME_CARDGAME_STARTFULFIL = 770;
        public const int GAME_CARDGAME_QUITREQUEST = 771;
        public const int GAME_CARDGAME_QUITFULFIL = 772;
        public const int GAME_CARDGAME_GIVESTARTERCARDS = 775;
        public const int GAME_CARDGAME_QUITFORFEIT = 776;
        public const int GAME_STATUS_GIVE = 800;
        public const int GAME_STATUS_GIVE_ALLPLAYERS = 801;
        public const int GAME_STATUS_REMOVE = 802;
        public const int GAME_INTERACTION_LOOKFORNEW = 810;

        public const int GAME_ACHIEVEMENT_UNLOCK = 820;

        public const int GAME_MOBILE_SMARTBOX_FASTTRAVELCONFIRM = 850;
        public const int GAME_MOBILE_SMARTBOX_USEITEM = 851;
        public const int GAME_MOBILE_SMARTBOX_UNLOCKABILITY = 852;

        public const int GAME_PERMADELETECREATUREPARTY = 860;
        public const int GAME_PERMADEATH_RETURN_TO_MAINMENU = 870;

        public const int ACTION_DIALOGUEMANAGER_CHANGESKINNOW = 890;

		public const int GAME_CUTSCENE_LOAD = 900;
        public const int GAME_CUTSCENE_CLOSE = 901;
        public const int GAME_CUTSCENE_REQUESTSIMPLEID = 902;

		public const int GAME_PATHFINDING_RETURNTOSPAWNPOINT = 1000;

        /// <summary>
        /// Handled by passing the on-screen keyboard's final string to the command manager.
        /// </summary>
        public const int ACTION_SYSTEM_COMMAND = 90000;

		/// <summary>
		/// Must be assigned before any action whose index is not matched in processAction is
		/// processed, because the final line of processAction calls through it without a null
		/// check.
		/// </summary>
		public static cActionManager mInstance;

        /// <summary>
        /// Runs one action and reports whether it took effect. Order: probability roll, defaulting
        /// of source entity and player, the child action, then this action's own branch. Because
        /// the child is processed before the parent's branch, a chain parent→child→grandchild
        /// applies the grandchild's effect first. Optional arguments let callers pass context such
        /// as a strength multiplier, the source item and its data; only some branches read each of
        /// them.
        /// </summary>
        public static bool processAction(cAction actionIn, cEntity entityIn,cPlayer playerIn = null, cCharacterData characterIn = null, float strengthMultIn = 1f, cEntity sourceEntityIn = null, cItem sourceItemIn = null, cItemData sourceItemDataIn = null)
        {
            if (actionIn == null) { return false; }
            // Index 0 means the action is empty. It returns before the child action is looked at,
            // so an empty parent never runs its child.
            if (actionIn.mActionIndex == 0) { return false; } //no action

            // Values of 1 or more skip the roll entirely. A failed roll returns false before the
            // child runs, so children inherit the parent's chance, and then roll their own.
            if (actionIn.mProbability_ < 1f)
            {
                if (cUtil.checkChance(actionIn.mProbability_) == false) { return false; }
            }

            if (sourceEntityIn == null)
            {
                // Only an explicit argument overrides the source entity stored on the action. The
                // resolved value is also what the child action receives.
                sourceEntityIn = actionIn.mSourceEntity;
            }

            if (playerIn == null && entityIn != null)
            {
                // Lets callers pass just an entity. When the entity is not player-controlled,
                // playerIn stays null and branches that use it need another source.
                playerIn = entityIn.mControlledByPlayer;
            }

            // lResult records only whether the child chain succeeded. It is returned only by the
            // three HP branches when they skip healing. Every other branch returns its own value
            // and ignores it.
            bool lResult = false;

            if (actionIn.mChildAction != null)
            {
                // Each child gets the same entity, player, multiplier and sources as the parent.
                // Recursion ends at an action whose mChildAction is null.
                if (cActionManager.processAction(actionIn.mChildAction, entityIn, playerIn, characterIn, strengthMultIn, sourceEntityIn, sourceItemIn, sourceItemDataIn) == true)
                {
                    lResult = true; //may need to look into class controlled by, only going up for now.
                }
            }

			//##################################
			//##CORE##
			if (actionIn.mActionIndex == ACTION_GAMESTATE_SPLASH_LOADRESOURCES)
			{
				// If the splash state is not current, the notification is skipped but the action
				// still counts as handled.
				if (cCore.mAppState_Current is cAppState_Splash == true)
				{
					(cCore.mAppState_Current as cAppState_Splash).notify_RequestLoadResources();
				}
				return true;
			}
            else if (actionIn.mActionIndex == ACTION_GAMESTATE_SPLASH_COMPLETE)
			{
				if (cCore.mAppState_Current is cAppState_Splash == true)
				{
					(cCore.mAppState_Current as cAppState_Splash).notify_Completed();
				}
				return true;
			}

			//##################################
			//##MAIN MENU##
			else if (actionIn.mActionIndex == ACTION_GAMESTATE_MAINMENU_ENTERGAME)
			{
				if (cCore.mAppState_Current is cAppState_MainMenu == true)
				{
					(cCore.mAppState_Current as cAppState_MainMenu).notify_EnterGame();
				}
				return true;
			}
			else if (actionIn.mActionIndex == ACTION_GAMESTATE_MAINMENU_DELETECURRENTGAME)
			{
				if (cCore.mAppState_Current is cAppState_MainMenu == true)
				{
					// Works through the static save-slot window instance rather than the app state
					// object.
					cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.currentGame_Delete();
				}
				return true;
			}
			else if (actionIn.mActionIndex == ACTION_GAMESTATE_MAINMENU_DELETECORRUPTEDGAMESAVE_ANDCREATENEW)
			{
				if (cCore.mAppState_Current is cAppState_MainMenu == true)
				{
					// Same delete call as the plain delete branch, with its flag set to true.
					cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.currentGame_Delete(true);
				}
				return true;
			}
			else if (actionIn.mActionIndex == ACTION_GAMESTATE_MAINMENU_RETURNTOCHOOSEGAMESAVE)
			{
				if (cCore.mAppState_Current is cAppState_MainMenu == true)
				{
					cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.state_Set(cWindow_MainMenu_GameSaveSlots.STATE_CHOOSEGAMESAVE);
				}
				return true;
			}
			else if (actionIn.mActionIndex == ACTION_GAMESTATE_MAINMENU_PLAYERCREATION_SETNAME)
			{
				if (cCore.mAppState_Current is cAppState_MainMenu == true)
				{
					// Reads whatever text the message window's on-screen keyboard currently holds,
					// so this action only makes sense after that keyboard has collected the name.
					cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.mPlayerCreationModule.setPlayerName(cWindow_Message.mSpecificClassInstance.mOnScreenKeyboardModule.getCurrentString_Final(), true); 
				}
				return true;
			}

            else if (actionIn.mActionIndex == action_ANDROID_REVIEW_LINK)
            {
                // On other platforms nothing happens, yet true is still returned.
                if (cUtil.isAndroid())
                {
                    cUtil.goToWebsite("https://play.google.com/store/apps/details?id=com.beltano.ninthdawniii");
                }
                return true;
            }

            //##################################
            //##GAME##
            else if (actionIn.mActionIndex == ACTION_GAMESTATE_GAME_GOBACKTOMAINMENU_REQUEST) //done in request, which ensures players can't spam this window quickly
			{
				// Order matters here. The game is saved before the timer is paused and the fade
				// starts, and the return to the menu itself is only handed to the fade as its
				// follow-up action.
				cGameSaveManager.saveCurrentGame(true);

				cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_APPSTATE_GOBACKTOMAINMENU, true);

				cFadeManager.request_FadeToBlack(1f, new cAction(ACTION_GAMESTATE_GAME_GOBACKTOMAINMENU));
				return true;
			}
            else if (actionIn.mActionIndex == GAME_PERMADEATH_RETURN_TO_MAINMENU)
            {
                cGameSaveManager.saveCurrentGame(true);

                cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_APPSTATE_GOBACKTOMAINMENU, true);

                // This is the same path as the normal return to the main menu, but with a slower
                // fade (speed 0.34 against 1).
                cFadeManager.request_FadeToBlack(0.34f, new cAction(ACTION_GAMESTATE_GAME_GOBACKTOMAINMENU));
                return true;
            }
            else if (actionIn.mActionIndex == ACTION_GAMESTATE_GAME_GOBACKTOMAINMENU)
            {
                // This is the step that actually leaves the game. It is reached as the fade
                // follow-up queued by the request branches above.
                cASyncManager.setState(cASyncManager.STATE_GOBACKTOMAINMENU);
                return true;
            }
            else if (actionIn.mActionIndex == ACTION_GAMESTATE_GAME_PLAYER2_LEAVE)
            {
                cGameChanger.player_ForcePlayer2LeaveGame_FromDropOut();
                return true;
            }

			//##################################
			//##SYSTEM BUTTON##
            else if (actionIn.mActionIndex == ACTION_SYSTEMBUTTON_INTERACT)
            {
                //custom player version
                cInteractionManager lIManager = playerIn.getInteractionManager();
                // A player without an interaction manager makes this a no-op that still returns
                // true.
                if (lIManager != null) { lIManager.interaction_RequestProcess(true); }
                return true;
            }
            else if (actionIn.mActionIndex == ACTION_SYSTEMBUTTON_INVENTORY)
            {
                //custom player version
                playerIn.mPlayerWindow.requestWindow_PlayerMenu();
                return true;
            }
			else if (actionIn.mActionIndex == ACTION_SYSTEMBUTTON_SETTINGS)
			{
				//custom player version
				cWindow_Options.mSpecificClassInstance.setActive_OverrideLinkedPlayer_ONLY_FOR_SHARED_WINDOWS(true, playerIn);
				return true;
			}
			else if (actionIn.mActionIndex == ACTION_SYSTEMBUTTON_JUMP)
			{
				if (entityIn != null && entityIn.mControlledByPlayer != null)
				{
					// The roll direction comes from the controlling player's stored movement
					// vector, not from playerIn. A zero vector, meaning no stick or key input,
					// produces no roll.
					if (entityIn.mControlledByPlayer.mInputManager_Mem.mMovementVector.magnitude > 0f)
					{
						entityIn.roll_Player_RequestRoll(entityIn.mControlledByPlayer.mInputManager_Mem.mMovementVector);
					}
                }
				return true;
			}
			else if (actionIn.mActionIndex == ACTION_SYSTEMBUTTON_CHARACTERTOGGLE)
			{
				if (entityIn != null && entityIn.mControlledByPlayer != null)
				{
					// The guard checks entityIn, but the toggle itself is applied to playerIn.
					cGameChanger.companion_ToggleControlling(playerIn);
				}
				return true;
			}
			else if (actionIn.mActionIndex == ACTION_SYSTEMBUTTON_FORCEKILLALLPLAYERS)
			{
				// This scans every player slot in the save. Every active party member that passes
				// the check takes full-THP damage itself, so each pass targets that slot's entity.
				for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
				{
					// A slot qualifies only if it is filled, active, has player data and is in the
					// current party. Inactive or benched characters are left alone.
					if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null
					&& cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsActive == true
					&& cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null
					&& cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.isInCurrentParty() == true)
					{
						// The caller check runs for each qualifying slot. With a player, that
						// player must currently control an entity; without one, an entity must
						// have been passed. If both are null, no slot is damaged.
						if (playerIn != null)
						{
							if (playerIn.mCurrentlyControllingEntity != null)
							{
								// The damage equals the slot's own total HP. For example, an
								// entity with mStatTHP 120 receives -120, however much HP it
								// currently has.
								cGameChanger.modifyHP(cGameSaveManager.mPlayerEntitiesInGameSave[i], -cGameSaveManager.mPlayerEntitiesInGameSave[i].mStatTHP);
							}
						}
						else
						{
							if (entityIn != null)
							{
								cGameChanger.modifyHP(cGameSaveManager.mPlayerEntitiesInGameSave[i], -cGameSaveManager.mPlayerEntitiesInGameSave[i].mStatTHP);
							}
						}
					}
				}
				return true;
			}
			else if (actionIn.mActionIndex == ACTION_SYSTEMBUTTON_EXITGAME)
			{
                cCore.closeApplication_Request();
                return true;
			}
            else if(actionIn.mActionIndex == ACTION_SYSTEMBUTTON_STEAM_RESTARTGAME)
            {
                cSteamPlatform.restartIfNecessary();
            }

            //##################################
            //##CUSTOM##
            else if (actionIn.mActionIndex == GAME_RPG_CHANGEMAPREQUESTFULFIL)
            {
                // Finishes a map change that an earlier request with a fade set up. Only the
                // completion step happens here.
                cMapManager.loadMap_RequestWithFade_Fulfil();
                return true;
            }
			else if (actionIn.mActionIndex == GAME_2DPLATFORMER_CHANGEMAPREQUESTFULFIL)
			{
                cLevelManager.loadLevel_RequestWithFade_Fulfil();
                return true;
			}

			else if (actionIn.mActionIndex == GAME_PLAYER_RESPAWNALLPLAYERS_FROMDEATHSCREENFADE)
            {
                cGameChanger.death_RespawnAllPlayerEntities(true, true);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_SWITCH_PROCESSSWITCH)
            {
                // mCustomInt1 selects the switch, and the resolved source entity is passed along
                // with it.
                cGameChanger.switch_Process_AsToggle(actionIn.mCustomInt1, sourceEntityIn, false);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_SLEEP_FULFIL)
            {
                cGameChanger.sleep_Fulfil();
                return true;
            }
            else if (actionIn.mActionIndex == GAME_MOUNT_EXIT_FINISHEDUAOTMOVE)
            {
                cGameChanger.mount_RequestExit_FinishedAutoMove(entityIn);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_TELEPORT_SAMEMAP_FULFIL)
            {
                // Only the exact value 1 turns the flag on. 0, 2 or any other value turn it off.
                cGameChanger.teleport_SendAllPlayerEntitiesTo_SAMEMAP_FULFIL(actionIn.mCustomInt1 == 1 ? true : false);
                return true;
            }

            else if (actionIn.mActionIndex == GAME_PORTAL_CREATEPERSONAL)
            {
                cGameChanger.ladder_Portal_CreatePersonal(entityIn);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_EXPERIENCE_GIVE)
            {
                // strengthMultIn is not applied here; the multiplier is fixed at 1. mCustomFloat1
                // is the amount, and the last two flags come from mCustomInt2 == 1 and mCustomInt1
                // == 1.
                cGameChanger.exp_Give(entityIn, actionIn.mCustomFloat1, 1f, actionIn.mCustomInt2 == 1, actionIn.mCustomInt1 == 1);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_SKILL_EXPERIENCE_GIVE)
            {
                cGameChanger.skill_GiveExp(entityIn, DBSkill.getSafe(actionIn.mCustomInt1), actionIn.mCustomFloat1, 1f, actionIn.mCustomInt2 == 1);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_ITEM_GIVE)
            {
                if (entityIn != null)
                {
                    if (entityIn.mInventory != null)
                    {
                        // mCustomInt1 is the item index and mCustomInt2 the quantity. The
                        // notification reports the requested quantity together with the item
                        // returned by addItem.
                        cItem lItem = entityIn.mInventory.addItem(DBItem.getSafe(actionIn.mCustomInt1), actionIn.mCustomInt2, false, true);
                        cGameChanger.item_NotifyJustReceived(entityIn.mInventory, lItem, actionIn.mCustomInt2);
                    }
                }
                return true;
            }
            else if (actionIn.mActionIndex == GAME_ITEM_TAKE)
            {
                if (entityIn != null)
                {
                    if (entityIn.mInventory != null)
                    {
                        // An entity with no inventory, or a null entity, is skipped silently, and
                        // true is still returned.
                        entityIn.mInventory.removeQuantity(DBItem.getSafe(actionIn.mCustomInt1), actionIn.mCustomInt2);
                    }
                }
                return true;
            }
			else if (actionIn.mActionIndex == GAME_RECIPE_UNLOCK)
			{
				cGameChanger.recipe_Unlock_FromAction(actionIn.mCustomInt1);
				return true;
			}

			else if (actionIn.mActionIndex == GAME_HPMOD)
            {
                //MODIFY HP...IF WE GIVE HP AND ARE ALREADY FULL, USE THIS AS AN INDICATOR WE SHOULD CHANGE ANIMATIONS ETC LATER :-)
                if (actionIn.mCustomFloat1 > 0f && strengthMultIn > 0f && entityIn.mStatHP_ >= entityIn.mStatTHP)
                {
                    // Returns the child chain's result, so a full-health heal counts as success
                    // only if a child action succeeded.
                    return lResult;
                }

                // The final flag is on when mCustomInt2 is 0, so actions that leave that field at
                // 0 get it.
                cGameChanger.modifyHP(entityIn, actionIn.mCustomFloat1 * strengthMultIn, null, true, actionIn.mCustomInt2 == 0);
                return true;
            }
			else if (actionIn.mActionIndex == GAME_HPMOD_PERCENT)
            {
                //MODIFY HP...IF WE GIVE HP AND ARE ALREADY FULL, USE THIS AS AN INDICATOR WE SHOULD CHANGE ANIMATIONS ETC LATER :-)
                if (actionIn.mCustomFloat1 > 0f && strengthMultIn > 0f && entityIn.mStatHP_ >= entityIn.mStatTHP)
                {
                    return lResult;
                }

                // Same early-out and flag rule as the flat HP branch, but mCustomFloat1 is handed
                // to the percent variant.
                cGameChanger.modifyHP_Percent(entityIn, actionIn.mCustomFloat1 * strengthMultIn, null, true, actionIn.mCustomInt2 == 0);
                return true;
            }
			else if (actionIn.mActionIndex == GAME_HPMOD_AMOUNT_AND_PERCENT)
			{
                //MODIFY HP...IF WE GIVE HP AND ARE ALREADY FULL, USE THIS AS AN INDICATOR WE SHOULD CHANGE ANIMATIONS ETC LATER :-)
                if (actionIn.mCustomFloat1 > 0f && strengthMultIn > 0f && entityIn.mStatHP_ >= entityIn.mStatTHP)
                {
                    return lResult;
                }

                // Combines a flat part and a share of total HP. Example: mCustomInt1 500 gives 5,
                // mCustomFloat1 0.1 with THP 200 gives 20, so 25 HP is applied at multiplier 1.
                // The int part is scaled by 0.01, so 500 stands for 5.
                cGameChanger.modifyHP(entityIn, ((actionIn.mCustomInt1 * 0.01f) + (actionIn.mCustomFloat1 * entityIn.mStatTHP)) * strengthMultIn, null, true, actionIn.mCustomInt2 == 0);
                return true;
            }
			else if (actionIn.mActionIndex == GAME_MPMOD)
            {
                cGameChanger.modifyMP(entityIn, actionIn.mCustomFloat1 * strengthMultIn);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_MPMOD_PERCENT)
            {
                cGameChanger.modifyMP_Percent(entityIn, actionIn.mCustomFloat1 * strengthMultIn, null, true);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_SPMOD)
            {
                cGameChanger.modifySP(entityIn, actionIn.mCustomFloat1 * strengthMultIn);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_SPMOD_PERCENT)
            {
                cGameChanger.modifySP_Percent(entityIn, actionIn.mCustomFloat1 * strengthMultIn);
                return true;
            }
			else if (actionIn.mActionIndex == GAME_ELEMENT_HIT)
			{
                // mCustomInt1 selects the element through DBElement.getSafe. The hit is credited
                // to the resolved source entity, and mCustomInt2 == 0 sets the final flag.
                cGameChanger.element_DoHit(entityIn, DBElement.getSafe(actionIn.mCustomInt1), actionIn.mCustomFloat1 * strengthMultIn, sourceEntityIn, actionIn.mCustomInt2 == 0);
                return true;
            }
			else if (actionIn.mActionIndex == GAME_ELEMENT_HIT_THP_PERCENT)
            {
                cGameChanger.element_DoHit_THP_Percent(entityIn, DBElement.getSafe(actionIn.mCustomInt1), actionIn.mCustomFloat1 * strengthMultIn, sourceEntityIn, actionIn.mCustomInt2 == 0);
                return true;
            }

			else if (actionIn.mActionIndex == GAME_SWITCH_LEVELTEMP_PROCESS)
			{
                cGameChanger.switch_LEVELTEMPORARY_Process_AsToggle(actionIn.mCustomInt1);
                return true;
			}

            else if (actionIn.mActionIndex == GAME_MOVECREATUREPARTY_FROMPARTY_TOSTORAGE)
            {
                // Acts on the party currently being managed by playerIn, so no entity or custom
                // argument is read.
                cGameChanger.creatureParty_RequestRemoveFromParty_Fulfil(playerIn);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_CREATURE_ATTRIBUTEBOOST)
            {
                // One of the few branches that returns the callee's own result, so a rejected
                // boost reports false.
                return cGameChanger.creatureParty_RequestItem_AttributeBoost(entityIn, actionIn.mCustomInt1);
            }
			else if (actionIn.mActionIndex == GAME_CREATURE_MORPHSTONE_REQUESTUSEITEM)
			{
				// Passes the source item and its data, which only callers that supply them will
				// have. The confirmed prompt finishes through index 577.
				return cGameChanger.creatureParty_RequestItem_MorphStone(entityIn, actionIn.mCustomFloat1, sourceItemIn, sourceItemDataIn);
			}
			else if (actionIn.mActionIndex == GAME_CREATURE_MORPHSTONE_PROMPTCONFIRMED)
			{
				cGameChanger.creatureParty_RequestItem_MorphStone_Fulfil();
				return true;
			}

			else if (actionIn.mActionIndex == GAME_CREATURE_SETNAME)
			{
                if (cCore.mAppState_Current is cAppState_Game == true)
                {
                    // The new name comes from the on-screen keyboard, as in the other set-name
                    // branches, and is only applied during the game state.
                    cGameChanger.creatureParty_SetName_CurrentlyManaged(playerIn, cWindow_Message.mSpecificClassInstance.mOnScreenKeyboardModule.getCurrentString_Final());
                }
                return true;
			}
			else if (actionIn.mActionIndex == GAME_ABILITY_GIVECOIN)
            {
                // The coin goes to the player behind the resolved source entity, not behind
                // entityIn.
                cGameChanger.ability_GiveCoin_SpecificPlayer(actionIn.mCustomInt1, sourceEntityIn, true);
                return true;
            }
            else if (actionIn.mActionIndex == GAME_ABILITY_UNLOCKFULFIL)
            {
                cGameChanger.ability_RequestUnlock_Fulfil(actionIn.mCustomInt1, sourceEntityIn);
                return true;
            }
			else if (actionIn.mActionIndex == GAME_CHARACTER_FORCESPEAKTO)
			{
				// The final flag comes from mCustomInt2 == 1.
				cGameChanger.character_ForceSpeakTo(DBCharacter.getSafe(actionIn.mCustomInt1), sourceEntityIn, actionIn.mCustomInt2 == 1);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_CHARACTER_RELATIONSHIP_MOD)
			{
				cGameChanger.character_RelationshipWithPlayer_Modify(DBCharacter.getSafe(actionIn.mCustomInt1), actionIn.mCustomFloat1);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_REVIVE)
			{
				// mCustomFloat1 is forwarded to the respawn, and strengthMultIn is not applied to
				// it.
				cGameChanger.death_RespawnEntity_FromSpell(entityIn, actionIn.mCustomFloat1);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_SLOWMO_REQUEST)
			{
				// Both int arguments are scaled by 0.001, so mCustomInt1 1500 becomes 1.5. The
				// setter's result is returned as is.
				return cGameTimer.setSlowMo(actionIn.mCustomInt1 * 0.001f, actionIn.mCustomInt2 * 0.001f, actionIn.mCustomFloat1);
			}
			else if (actionIn.mActionIndex == GAME_DRAGONWING)
			{
				// One index serves both steps: mCustomInt1 1 performs the effect, and any other
				// value only makes the request.
				if (actionIn.mCustomInt1 == 1)
				{
                    cGameChanger.dragonWing_Fulfil(sourceEntityIn, sourceItemIn);
				}
				else
				{
                    cGameChanger.dragonWing_Request(sourceEntityIn, sourceItemIn);
				}
				return false;
			}
			else if (actionIn.mActionIndex == GAME_ATTRIBUTE_GIVE)
			{
				// mCustomInt1 and mCustomInt2 are passed straight through, and the attribute
				// call's result becomes the return value.
				return cGameChanger.attributes_Give(entityIn, actionIn.mCustomInt1, actionIn.mCustomInt2, true, true);
			}
			else if (actionIn.mActionIndex == GAME_FISHING_GIVEUPCATCHING_FULFIL)
			{
				// The fishing, enchanting and companion branches below act on playerIn alone and
				// read no custom arguments.
				cFishingGameManager.request_GiveUpCatchingFish_Fulfil(playerIn);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_ENCHANTING_FINALFULFIL)
			{
				cGameChanger.enchant_RequestFinallyPerform(playerIn);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_COMPANION_UNLOCK)
			{
				cGameChanger.companion_UnlockNext(playerIn);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_APPEARANCE_EDIT_SETNAME)
			{
				if (cCore.mAppState_Current is cAppState_Game == true)
				{
					// Same keyboard-string pattern as player creation, but it targets the
					// appearance editor window.
					cWindow_AppearanceEdit.mSpecificClassInstance.mPlayerCreationModule.setPlayerName(cWindow_Message.mSpecificClassInstance.mOnScreenKeyboardModule.getCurrentString_Final(), true);
				}
				return true;
			}
            else if (actionIn.mActionIndex == GAME_REQUEST_LITERATURE)
			{
                cGameChanger.literature_Request(playerIn, actionIn.mCustomInt1);
                return true;
            }
			else if (actionIn.mActionIndex == GAME_QUEST_SET)
			{
                if (sourceEntityIn != null)
                {
                    // The resolved source entity takes precedence over the target entity. The
                    // stage is mCustomFloat1 cast to int, which truncates, so 2.9 sets stage 2.
                    cGameChanger.questSet(DBQuest.getSafe(actionIn.mCustomInt1), (int)actionIn.mCustomFloat1, sourceEntityIn);
                }
                else
                {
                    cGameChanger.questSet(DBQuest.getSafe(actionIn.mCustomInt1), (int)actionIn.mCustomFloat1, entityIn);
                }
                return true;
			}
            else if (actionIn.mActionIndex == GAME_QUEST_START)
            {
                // Same preference as quest set: the source entity if present, otherwise entityIn.
                if (sourceEntityIn != null)
                {
                    cGameChanger.questStart(DBQuest.getSafe(actionIn.mCustomInt1), sourceEntityIn);
                }
                else
                {
                    cGameChanger.questStart(DBQuest.getSafe(actionIn.mCustomInt1), entityIn);
                }
                return true;
            }
			else if (actionIn.mActionIndex == GAME_FASTTRAVEL_REQUESETSETUP)
			{
				cGameChanger.fastTravel_Setup(playerIn);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_FASTTRAVEL_PROMPTFULFIL)
			{
				// The player is taken from the source entity's controller, not from playerIn. With
				// no source entity, null is passed.
				cGameChanger.fastTravel_DoubleCheckIfWantToGoToPOI_Fulfil(sourceEntityIn != null ? sourceEntityIn.mControlledByPlayer : null, actionIn.mCustomInt1);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_CARDGAME_STARTFULFIL)
			{
				// The card game branches below call the card game manager or the game changer and
				// always return true.
				cCardGameManager.request_Start_Fulfil();
				return true;
			}
			else if (actionIn.mActionIndex == GAME_CARDGAME_QUITREQUEST)
			{
				cCardGameManager.request_Quit();
				return true;
			}
			else if (actionIn.mActionIndex == GAME_CARDGAME_QUITFULFIL)
			{
				cCardGameManager.request_Quit_Fulfil();
				return true;
			}
			else if (actionIn.mActionIndex == GAME_CARDGAME_GIVESTARTERCARDS)
			{
				cGameChanger.cardGame_GiveStarterCards(sourceEntityIn);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_CARDGAME_QUITFORFEIT)
            {
                cCardGameManager.request_ForfeitFulful(playerIn);
                return true;
            }
			else if (actionIn.mActionIndex == GAME_STATUS_GIVE)
			{
				bool lCardSummon = false;
				// status_Add sets the card-summon flag by reference, but this local is not read
				// afterwards. Duration or strength comes from mCustomFloat1 scaled by
				// strengthMultIn.
				cGameChanger.status_Add(entityIn, DBStatus.getSafe(actionIn.mCustomInt1), ref lCardSummon, actionIn.mCustomFloat1 * strengthMultIn, true, sourceEntityIn, actionIn.mCustomInt2 == 1);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_STATUS_GIVE_ALLPLAYERS)
			{
				// Applies the same status to every player, so entityIn and sourceEntityIn are not
				// used.
				cGameChanger.status_Add_AllPlayers(DBStatus.getSafe(actionIn.mCustomInt1), actionIn.mCustomFloat1 * strengthMultIn, true, actionIn.mCustomInt2 == 1);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_STATUS_REMOVE)
			{
				cGameChanger.status_Remove(entityIn, DBStatus.getSafe(actionIn.mCustomInt1));
				return true;
			}
			else if (actionIn.mActionIndex == GAME_INTERACTION_LOOKFORNEW)
			{
				if (entityIn != null)
				{
					if (entityIn.mPlayerData != null)
					{
						// Goes through the entity's player data rather than playerIn, so entities
						// without player data are skipped.
						entityIn.mPlayerData.mInteractionManager.resetAndLookForNew();
					}
				}
				return true;
			}

			else if (actionIn.mActionIndex == GAME_ACHIEVEMENT_UNLOCK)
			{
                // mCustomInt1 selects the achievement through DBAchievement.getSafe.
                DBAchievement.processAchievement(DBAchievement.getSafe(actionIn.mCustomInt1));
                return true;
			}

			else if (actionIn.mActionIndex == GAME_MOBILE_SMARTBOX_FASTTRAVELCONFIRM)
			{
				// The smart-box branches read the player's smart box state, such as the linked
				// point of interest, item or ability. They therefore need a non-null playerIn with
				// its window set up.
				cGameChanger.fastTravel_DoubleCheckIfWantToGoToPOI(playerIn, playerIn.mPlayerWindow.mWindow_SmartBoxMain.mCurrentlyLinked_POI);
				return true;
			}
			else if (actionIn.mActionIndex == GAME_MOBILE_SMARTBOX_USEITEM)
			{
				cUtil.log("2222");
				// The item action depends on which window the smart box is hovering. A window that
				// is neither inventory nor equipment does nothing.
				if (playerIn.mPlayerWindow.mWindow_SmartBoxMain.mCurrentHoverOnWindow is cWindow_Inventory == true)
				{
					cGameChanger.item_ClickContext_FromInventoryOnly_RequestProcess(playerIn.mPlayerWindow.mWindow_SmartBoxMain.mCurrentHoverOnWindow as cWindow_Inventory, playerIn.mPlayerWindow.mWindow_SmartBoxMain.mCurrentlyLinked_Item, playerIn, false);
				}
				else if (playerIn.mPlayerWindow.mWindow_SmartBoxMain.mCurrentHoverOnWindow is cWindow_Equipment == true)
				{
					cGameChanger.item_ClickContext_FromInventoryOnly_RequestProcess(playerIn.mPlayerWindow.mWindow_SmartBoxMain.mCurrentHoverOnWindow as cWindow_Equipment, playerIn.mPlayerWindow.mWindow_SmartBoxMain.mCurrentlyLinked_Item, playerIn, false);
				}
				return true;
			}
			else if (actionIn.mActionIndex == GAME_MOBILE_SMARTBOX_UNLOCKABILITY)
			{
				cGameChanger.ability_ClickContext_FromAbilitySmartbox_RequestUnlock(playerIn.mPlayerWindow.mWindow_SmartBoxMain.mCurrentlyLinked_Ability, playerIn);
				return true;
			}

			else if (actionIn.mActionIndex == GAME_PERMADELETECREATUREPARTY)
			{
				cGameChanger.creatureParty_RequestPermaDeleteFromStorage_Fulfil(playerIn);
				return true;
			}

			else if (actionIn.mActionIndex == ACTION_DIALOGUEMANAGER_CHANGESKINNOW)
			{
				// A missing dialogue window is tolerated. mCustomInt1 names the skin to switch to.
				if (cWindow_Dialogue.mSpecificClassInstance != null)
				{
					cWindow_Dialogue.mSpecificClassInstance.skin_ChangeNow(actionIn.mCustomInt1, false);
				}
			}

			else if (actionIn.mActionIndex == GAME_CUTSCENE_LOAD)
			{
				// These cutscene branches only finish steps that were requested elsewhere.
				// mCustomInt1 is read only by the simple-ID variant.
				cGameChanger.cutscene_LoadFulfil();
			}
            else if (actionIn.mActionIndex == GAME_CUTSCENE_CLOSE)
			{
				cGameChanger.cutscene_CloseFulfil();
			}
            else if (actionIn.mActionIndex == GAME_CUTSCENE_REQUESTSIMPLEID)
			{
                cUtil.log("actionmgr GOT EVENT ID=" + actionIn.mCustomInt1);
				// Passes the target entity and mCustomInt1, which was just logged as the event id,
				// to the cutscene data layer.
				DBCutsceneTQ.doLogic_DialogueEventProcess_SimpleID(entityIn, actionIn.mCustomInt1);
			}
			else if (actionIn.mActionIndex == GAME_PATHFINDING_RETURNTOSPAWNPOINT)
			{
				// mCustomFloat1 and the mCustomInt1 == 1 flag go to the pathfinding return
				// together with entityIn.
				cGameChanger.pathFinding_ReturnToSpawnPoint(entityIn, actionIn.mCustomFloat1, actionIn.mCustomInt1 == 1);
				return true;
			}
			else if (actionIn.mActionIndex == ACTION_SYSTEM_COMMAND)
			{
				// The command text is the keyboard's current final string, so this runs after
				// keyboard input has been confirmed.
				cCommandManager.requestProcess(playerIn, cWindow_Message.mSpecificClassInstance.mOnScreenKeyboardModule.getCurrentString_Final());
				return true;
			}

			//##########################
			//##GAME SPECIFIC##
			return mInstance.processAction_GameSpecific(actionIn, entityIn, playerIn);
		}

        /// <summary>
        /// Base version used when nothing above matched. It reports false, so an index no class
        /// handles counts as not processed. Overrides receive only the action, entity and player,
        /// not the multiplier or source arguments, and their result replaces anything the child
        /// chain produced.
        /// </summary>
        public virtual bool processAction_GameSpecific(cAction actionIn, cEntity entityIn, cPlayer playerIn = null)
        {
            return false;
        }
}
