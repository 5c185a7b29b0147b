/*
 * Applies hit point, mana and stamina changes to entities, and runs the ability economy: coin
 * grants and removals, unlock confirmation, ability use and attribute spending. Every HP change
 * ends in the ref overload of modifyHP. That overload clamps the change, handles death, gives
 * feedback, refreshes interfaces and reports the amount it actually applied through
 * amountModifiedRef. The two shorter overloads send that report into the shared static field
 * mWorking_ModifyHP_AmoundModifiedRef. ability_ProcessUse runs a fixed chain of gates, resolves
 * targets and effects, then pays costs through modifyMP and modifySP and sets the cooldown.
 * Attribute edits build up in a pending array until they are confirmed.
 */
#pragma warning disable 108, 114
using UnityEngine;

public partial class cGameChanger
{
	public const int ITEM_GOT_NOTIFY_CONTEXT_NONE = 0;
	public const int ITEM_GOT_NOTIFY_CONTEXT_PICKEDUP = 1;

	/// <summary>
	/// percIn is a fraction of maximum HP. On an entity with mStatTHP 400, 0.25 asks for +100 and
	/// -0.1 asks for -40. This method reads e before the null check in the main overload, so e must
	/// not be null here.
	/// </summary>
	public static bool modifyHP_Percent(
		cEntity e,
		float percIn,
		cEntity sourceEntityIn = null,
		bool createMapTextIn = true,
		bool hideGUIFromHit = true)
	{
		return modifyHP(e, percIn * e.mStatTHP, ref mWorking_ModifyHP_AmoundModifiedRef, sourceEntityIn, createMapTextIn, hideGUIFromHit);
	}
	/// <summary>
	/// Same as the ref overload, but the applied amount goes to the shared scratch field and the
	/// caller never sees it.
	/// </summary>
	public static bool modifyHP(
		cEntity e,
		float amountIn,
		cEntity sourceEntityIn = null,
		bool createMapTextIn = true,
		bool hideGUIFromHit = true)
	{
		return modifyHP(e, amountIn, ref mWorking_ModifyHP_AmoundModifiedRef, sourceEntityIn, createMapTextIn, hideGUIFromHit);
	}
	/// <summary>
	/// Returns false and changes nothing when the entity is missing or not OK, the amount is zero,
	/// the game is paused, a heal targets an entity already at full HP, or immortality blocks
	/// damage. Otherwise it applies the change and returns true. amountModifiedRef is written only
	/// on the immortal-cheat path (set to 0) and once the change is applied. The other early
	/// returns leave the caller's value as it was.
	/// </summary>
	public static bool modifyHP(
		cEntity e,
		float amountIn,
		ref float amountModifiedRef, // out
		cEntity sourceEntityIn = null,
		bool createMapTextIn = true,
		bool hideGUIFromHit = true)
	{
		if (e == null)
		{
			return false;
		}
		if (!e.isOK())
		{
			return false;
		}
		if (amountIn == 0)
		{
			return false;
		}
		// While the overall game timer is paused, no healing or damage lands at all.
		if (cGameTimer.mIsPausedOverall)
		{
			return false;
		}
		if (amountIn > 0)
		{
			// incrementing
			if (e.mStatHP_ >= e.mStatTHP)
			{
				// A heal never starts from full HP; an entity at or above its maximum is left
				// untouched.
				return false;
			}

			// HOTFIX to protect awful hp regen stat in xml
			if (e.mPlayerData == null && e.mCreaturePartyData == null)
			{
				// Only entities with neither player data nor creature party data get this cap, so
				// a requested heal of 200000 becomes 150000. The clamp to mStatTHP further down
				// still applies on top of it.
				const float NON_PARTY_NON_PLAYER_HARD_CAP = 150000f;
				if (amountIn > NON_PARTY_NON_PLAYER_HARD_CAP)
				{
					amountIn = NON_PARTY_NON_PLAYER_HARD_CAP;
				}
			}
		}
		else
		{
			// decrementing
			if (e.mPlayerData != null)
			{
				// With the immortal cheat on, damage to any player-data entity is dropped and
				// reported as 0 applied.
				if (cGameSettings.CHEAT_IMMORTAL)
				{
					amountModifiedRef = 0;
					return false;
				}
			}
			else
			{

				// Entities without player data consult isImmortal instead. On this path
				// amountModifiedRef is not written.
				if (e.isImmortal())
				{
					return false;
				}
			}
		}

		// The HP before the change is kept so a killing blow can report only the HP the entity
		// actually had.
		mWorking_ModifyHP_PrevHPBackup = e.mStatHP_;
		// Provisional report of the applied change. It is trimmed below on a kill or on heal
		// overflow.
		amountModifiedRef = amountIn;

		e.mStatHP_ += amountIn;

		if (amountIn < 0)
		{

			// did this damage come from a player?  Because if it did, update the combatTarget field
			if (sourceEntityIn != null)
			{
				// A player-data attacker records whom it last hit and restarts its timer since
				// that hit.
				if (sourceEntityIn.mPlayerData != null)
				{
					sourceEntityIn.mPlayerData.mAI_TimeSinceLastHitCombatTarget = 0;
					sourceEntityIn.mPlayerData.mAI_LastHitEntity = e;
				}
				else
				{
					// Covers damage from a non-player source onto a user-controlled player entity.
					// On 20% of such hits, each save-slot entity that qualifies is told to attack
					// the source. It qualifies if it is active, alive, AI-controlled, friendly
					// (state 1), has no combat target yet, and passes isCombatTargetValid for that
					// source.
					if (e.mPlayerData != null)
					{
						if (e.mControlledByPlayer != null) // any user player
						{
							if (cUtil.randomChance(0.2f))
							{
								// let other players help
								for (int otherIdx = 0; otherIdx < cGameSaveManager.mPlayerEntitiesInGameSave.Length; otherIdx++)
								{
									if (cGameSaveManager.mPlayerEntitiesInGameSave[otherIdx] != null &&
										cGameSaveManager.mPlayerEntitiesInGameSave[otherIdx].mIsActive &&
										!cGameSaveManager.mPlayerEntitiesInGameSave[otherIdx].mIsDead && // alive

										// not a user controlled one
										cGameSaveManager.mPlayerEntitiesInGameSave[otherIdx].mControlledByPlayer == null &&
										// friendly
										cGameSaveManager.mPlayerEntitiesInGameSave[otherIdx].mPlayerData.mPlayerState == 1 &&
										// no target yet
										cGameSaveManager.mPlayerEntitiesInGameSave[otherIdx].mAI_CombatTarget == null &&
										// is this idea valid?
										cAIManagerTQ.isCombatTargetValid(cGameSaveManager.mPlayerEntitiesInGameSave[otherIdx], sourceEntityIn, true))
									{
										cAIManagerTQ.setCombatTarget(cGameSaveManager.mPlayerEntitiesInGameSave[otherIdx], sourceEntityIn);
									}
								}
							}
						}
					}
				}
			}

			if (e.mStatHP_ <= 0)
			{
				// this hit can KILL.
				amountModifiedRef = -mWorking_ModifyHP_PrevHPBackup;
				death_HandleDeath(e, sourceEntityIn, true);
			}
			else
			{
				// this is not dead.

				// player?
				if (e.mControlledByPlayer != null)
				{
					// hide if we're doing fishing
					cFishingGameManager.deactivate_IfEntity(e);

					// vibrate and hurt sound
					e.mControlledByPlayer.mInputManager_Mem.mJoypadWrapper.vibration_Request(
						0.12f,
						0.5f);

					// Feedback strength follows the share of max HP lost: 0.2 + |damage| /
					// mStatTHP × 7, capped at 1. On THP 200, a 10-damage hit gives 0.2 + 0.35 =
					// 0.55, and about 23 damage or more saturates at 1. The same value sets the
					// hurt volume, the camera shake and the blood corners.
					mWorking_ModifyHP_PlayerMultiplyerMod = Mathf.Min(0.2f + Mathf.Abs(amountModifiedRef) / e.mStatTHP * 7f, 1f);
					cAudioSFX.play(e.mEntityData.mAudioCollection.mHurt, mWorking_ModifyHP_PlayerMultiplyerMod);

					// screen shake
					cCamera.shake_Request(mWorking_ModifyHP_PlayerMultiplyerMod);

					// set the different hp bars on main windows
					e.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.syncHP(e);

					// blood corner request
					cWindow_Corners_Blood.STATICrequest(mWorking_ModifyHP_PlayerMultiplyerMod);

					// chance of making the player react
					if (cUtil.randomChance(0.05f) &&
						cAudioSFXTQ.mVoiceArray_Pain != null &&
						e.mPlayerData.mVoiceIndex < cAudioSFXTQ.mVoiceArray_Pain.Length)
					{
						// There is a 5% chance of a pain voice line, and only when the player's
						// voice index lies inside the pain voice array.
						cAudioSFX.play(
							cAudioSFXTQ.mVoiceArray_Pain[e.mPlayerData.mVoiceIndex],
							cUtil.randomFloat(0.66f, 1f));
					}
				}
				else
				{
					// no vibration, but if a sound if exists play it
					cAudioSFX.playFromDistance(e.mEntityData.mAudioCollection.mHurt, e.mMapPosition, 1f);

					// no blood corner effect, no camera shake
				}


				// Applies to every player-data entity, user-controlled or not. A mounted one plays
				// the mount's hit animation, and any non-lethal damage breaks stealth.
				if (e.mPlayerData != null)
				{

					if (e.isInMount())
					{
						// mount hit
						DBMountTQ.animExtra_PlayHit(e.mExtension_Mount.mCurrentMount.mMountData, e.mExtension_Mount.mCurrentMount.mSpineHelper);
					}

					ability_RemoveStealthIfHaveIt(e);
				}

			}
		}
		else
		{
			// if we're healing, cap the amount at our health
			if (e.mStatHP_ > e.mStatTHP)
			{
				// Heal overflow is trimmed from both HP and the report. HP 90/100 healed by 25
				// reaches 115, so the report becomes 25 − 15 = 10 and HP is set to 100.
				amountModifiedRef = amountModifiedRef - (e.mStatHP_ - e.mStatTHP);
				e.mStatHP_ = e.mStatTHP;
			}


			// player?
			if (e.mControlledByPlayer != null)
			{
				// set the different hp bars on main windows
				e.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.syncHP(e);
			}
		}



		// Handles entities not driven by a user. Companions with player data refresh their HP
		// readout on the main player's stats window. All others refresh their map HP bar, and
		// mapHPBar_Get is told whether this change was damage.
		if (e.mControlledByPlayer == null)
		{
			if (e.mPlayerData != null)
			{

				cPlayer player = cPlayer.getMainPlayer();
				if (player != null && player.mPlayerWindow != null &&
					player.mPlayerWindow.mWindow_PlayerStats != null)
				{
					player.mPlayerWindow.mWindow_PlayerStats.syncCompanion_HPOnly(e, false);
				}
			}
			else
			{



				cMapHPBar mhp = e.mapHPBar_Get(amountIn < 0);
				if (mhp != null)
				{
					mhp.set(e.mStatHP_, e.mStatTHP);
				}
			}
		}



		// A party creature whose leader is user-controlled refreshes the leader's creature window,
		// but only while that window is showing this very creature.
		if (e.mCreaturePartyData != null &&
			e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader != null &&
			e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mControlledByPlayer != null)
		{

			if (e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mControlledByPlayer.mPlayerWindow != null &&
				e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mControlledByPlayer.mPlayerWindow.mWindow_CreatureManage != null &&
				e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mControlledByPlayer.mPlayerWindow.mWindow_CreatureManage.mCurrentlySyncedEntity == e)
			{

				e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mControlledByPlayer.mPlayerWindow.mWindow_CreatureManage.sync();
			}
		}



		// text
		if (createMapTextIn)
		{
			// Text appears only when the applied change, truncated to int, is nonzero, so -0.6
			// shows nothing. The number shown is the requested |amountIn| truncated, not the
			// trimmed amount. The colour follows the sign of the applied change.
			if ((int)amountModifiedRef != 0)
			{
				cMapText t = cMapText.container_SpawnNew();
				if (t != null)
				{
					t.initFromNewData(
						"" + ((int)Mathf.Abs(amountIn)),
						amountModifiedRef < 0 ? cColor.mColor_Text_Red : cColor.mColor_Text_Green,
						e.mMapPosition);
				}
			}
		}



		// man, messy hook
		if (e.mLinkedPlaceholder != null)
		{
			// Keeps the linked placeholder's stored HP equal to the entity's HP after every
			// applied change, including negative HP after a kill.
			e.mLinkedPlaceholder.mCurrentHP = e.mStatHP_;
		}



		return true;
	}


	/// <summary>
	/// Only player-data entities have mana. percIn scales mStatTMP, so 0.5 on a maximum of 80 asks
	/// for +40.
	/// </summary>
	public static void modifyMP_Percent(
		cEntity e,
		float percIn,
		cEntity sourceEntityIn = null,
		bool createMapTextIn = true)
	{
		if (e.mPlayerData != null)
		{
			modifyMP(e, percIn * e.mPlayerData.mStatTMP);
		}
	}
	/// <summary>
	/// Mana stays within 0..mStatTMP. Entities without player data or not OK are ignored, and so
	/// are zero amounts. Gains are refused while the special power is active, but drains still
	/// apply.
	/// </summary>
	public static void modifyMP(
		cEntity e,
		float amountIn)
	{
		if (e.mPlayerData == null)
		{
			return;
		}
		if (!e.isOK())
		{
			return;
		}

		if (amountIn == 0)
		{
			return;
		}

		if (amountIn > 0)
		{
			if (e.mPlayerData.mSpecialPower_IsActive)
			{
				return;
			}

			e.mPlayerData.mStatMP += amountIn;
			// 95 of 100 gaining 10 stops at 100.
			if (e.mPlayerData.mStatMP >= e.mPlayerData.mStatTMP)
			{
				e.mPlayerData.mStatMP = e.mPlayerData.mStatTMP;
			}
		}
		else
		{
			e.mPlayerData.mStatMP += amountIn;
			// 5 losing 8 stops at 0. Ability costs paid in full rely on this floor.
			if (e.mPlayerData.mStatMP < 0)
			{
				e.mPlayerData.mStatMP = 0;
			}
		}

		if (e.mControlledByPlayer != null &&
			e.mControlledByPlayer.mPlayerWindow != null)
		{
			e.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.syncMP(e);
		}
	}

	/// <summary>
	/// Works like modifyMP_Percent, scaled by the stamina maximum mStatTSP.
	/// </summary>
	public static void modifySP_Percent(
		cEntity e,
		float percIn)
	{
		if (e.mPlayerData != null)
		{
			modifySP(e, percIn * e.mPlayerData.mStatTSP);
		}
	}
	/// <summary>
	/// Stamina follows the same rules as modifyMP, clamped to 0..mStatTSP, but gains are never
	/// blocked by the special power.
	/// </summary>
	public static void modifySP(
		cEntity e,
		float amountIn)
	{
		if (e.mPlayerData == null)
		{
			return;
		}
		if (!e.isOK())
		{
			return;
		}

		if (amountIn == 0)
		{
			return;
		}

		if (amountIn > 0)
		{
			e.mPlayerData.mStatSP += amountIn;
			if (e.mPlayerData.mStatSP >= e.mPlayerData.mStatTSP)
			{
				e.mPlayerData.mStatSP = e.mPlayerData.mStatTSP;
			}
		}
		else
		{
			e.mPlayerData.mStatSP += amountIn;
			if (e.mPlayerData.mStatSP < 0)
			{
				e.mPlayerData.mStatSP = 0;
			}
		}

		if (e.mControlledByPlayer != null &&
			e.mControlledByPlayer.mPlayerWindow != null)
		{
			e.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.syncSP(e);
		}
	}

	/// <summary>
	/// Grants ability coins from a coin map object. In roguelike mode, flag 1 identifies the coin
	/// for the claim check and flag 2 gives the amount. Otherwise flag 1 names a switch: it is
	/// turned on (updating the map), its POI prosperity is recalculated, and it supplies the
	/// amount. The log message and the tutorial notice run for any amount, including zero.
	/// </summary>
	public static void ability_ProcessCoinMapObject(cEntity eIn, cMapObject moIn, bool syncGUINow)
	{
		int amount = 0;
		if (cGameSettings.MODE_ROGUELIKE)
		{
			// claimed?
			if (cRogueManager.abilityCoin_HasClaimed(
				moIn.getFlag_Int1(),
				true))
			{
				return;
			}

			moIn.state_SyncToRogueChanged();
			amount = moIn.getFlag_Int2();
		}
		else
		{
			// An unknown switch id stops the whole grant silently.
			cSwitchData s = DBSwitch.getSafe(moIn.getFlag_Int1());
			if (s == null)
			{
				return;
			}

			if (!s.mIsActive)
			{
				s.mIsActive = true;
				cMapPresenter.sync_UpdateMapFromSwitchChange(s);
			}

			// pay attention to POI prosperity
			if (s.mBelongsToPOIData != null &&
				s.mBelongsToPOIData.mProsperityData != null)
			{
				s.mBelongsToPOIData.mProsperityData.recalcProsperity();
			}

			amount = s.mAbilityCoinsToGive;
		}

		// notify the player
		cVisualLogManager.addGeneric(
			cLanguage.ABILITY_GAINED_SHORT(amount));


		// give it to all players
		DBTutorialTQ.notify_Ability_GotCoin(eIn);

		// Every player save slot receives the full amount; the coins are not split between
		// players.
		ability_GiveCoin_AllPlayers(amount, syncGUINow);
	}
	/// <summary>
	/// A zero amount does nothing. Each save slot is passed on with GUI sync requested. Empty slots
	/// and entities without player data are skipped by ability_GiveCoin_SpecificPlayer.
	/// </summary>
	public static void ability_GiveCoin_AllPlayers(int amount, bool syncGUINow)
	{
		if (amount == 0)
		{
			return;
		}

		for (int playerIdx = 0; playerIdx < cGameSaveManager.mPlayerEntitiesInGameSave.Length; playerIdx++)
		{
			// sync gui only for me
			ability_GiveCoin_SpecificPlayer(amount, cGameSaveManager.mPlayerEntitiesInGameSave[playerIdx], true);
		}
	}
	/// <summary>
	/// Adds coins with no lower bound, so a negative amount can take the count below zero;
	/// ability_RemoveCoin is the clamped path. The ability window is refreshed only for a
	/// user-controlled entity whose ability window is open.
	/// </summary>
	public static void ability_GiveCoin_SpecificPlayer(int amount, cEntity e, bool syncGUINow)
	{
		if (amount == 0 || e == null || e.mPlayerData == null)
		{
			return;
		}

		e.mPlayerData.mAbilityCoins_ += amount;

		if (syncGUINow && e.mControlledByPlayer != null &&
			e.mControlledByPlayer.mPlayerWindow.mWindow_Ability != null &&
			e.mControlledByPlayer.mPlayerWindow.mWindow_Ability.mIsActive)
		{
			e.mControlledByPlayer.mPlayerWindow.mWindow_Ability.sync();
		}
	}
	public static void ability_RemoveCoin(int amount, cEntity e, bool syncGUINow)
	{
		if (amount == 0 || e == null || e.mPlayerData == null)
		{
			return;
		}

		// 3 coins minus 5 gives -2, and the floor below turns it into 0.
		e.mPlayerData.mAbilityCoins_ -= amount;

		if (e.mPlayerData.mAbilityCoins_ < 0)
		{
			e.mPlayerData.mAbilityCoins_ = 0;
		}

		if (syncGUINow && e.mControlledByPlayer != null &&
			e.mControlledByPlayer.mPlayerWindow.mWindow_Ability != null &&
			e.mControlledByPlayer.mPlayerWindow.mWindow_Ability.mIsActive)
		{
			e.mControlledByPlayer.mPlayerWindow.mWindow_Ability.sync();
		}
	}

	/// <summary>
	/// Acts on the entity the player currently controls.
	/// </summary>
	public static void ability_ClickContext_FromAbilitySmartbox_RequestUnlock(cAbilityData ab, cPlayer p)
	{
		if (p == null || ab == null)
		{
			return;
		}

		ability_RequestUnlock(p.mCurrentlyControllingEntity, ab);
	}
	/// <summary>
	/// Reacts only for a user-controlled entity whose ability is still locked. If
	/// DBAbility.canUnlockAbility allows the unlock, a yes/no dialog appears whose confirm action
	/// comes from cAction.crAbilityCoin_UnlockFulfil, and the language call fills buttonText
	/// through its ref argument. Otherwise an error dialog shows the returned reason after a blank
	/// line.
	/// </summary>
	public static void ability_RequestUnlock(cEntity e, cAbilityData ab)
	{
		if (e == null || e.mPlayerData == null || ab == null ||
			!e.mPlayerData.mAbilityLocked[ab.mIndexInDatabase] ||
			e.mControlledByPlayer == null)
		{
			return;
		}


		string errorOut = "";
		if (DBAbility.canUnlockAbility(
			e.mPlayerData,
			ab,
			ref errorOut))
		{
			string buttonText = "";
			cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(
				e.mControlledByPlayer,
				cLanguage.ability_RequestUnlockMessage(
					ab,
					e.mPlayerData.mAbilityCoins_,
					ref buttonText),
				cAction.crAbilityCoin_UnlockFulfil(
					ab,
					e),
				null,
				buttonText);

			return;
		}


		cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
			e.mControlledByPlayer,
			cLanguage.ABILITY_LOCK_CANNOT_UNLOCK + "\n\n" + errorOut);
	}
	/// <summary>
	/// Completes an unlock after confirmation. canUnlockAbility runs again here, so if anything
	/// changed between the dialog and the confirmation, the error dialog appears instead. e is used
	/// without a null check.
	/// </summary>
	public static void ability_RequestUnlock_Fulfil(int abilityIndexIn, cEntity e, bool forceUnlockCheat = false)
	{
		cAbilityData ab = DBAbility.getSafe(abilityIndexIn);
		if (ab == null)
		{
			return;
		}


		string errorOut = "";
		if (DBAbility.canUnlockAbility(
			e.mPlayerData,
			ab,
			ref errorOut))
		{
			// save if not immortal
			if (!cGameSettings.CHEAT_IMMORTAL && !forceUnlockCheat)
			{
				// Skipped under the immortal cheat or when forceUnlockCheat is set. In that case
				// the lock is cleared below without this call.
				lock_RequestUnlock_ReturnTrueForUnlocked(
					ab.mLock_ActualValueStoredInPlayerData, // <--------
					e,
					false,
					false);
			}


			// sound
			cAudioSFX.play(cAudioSFXTQ.sAbility_Unlock, 0.8f);

			// unlock for this player
			e.mPlayerData.mAbilityLocked[ab.mIndexInDatabase] = false;


			// recalc
			e.recalc_Entity(true);


			// gauge
			if (e.mControlledByPlayer != null &&
			e.mControlledByPlayer.mPlayerWindow.mWindow_Ability != null &&
			e.mControlledByPlayer.mPlayerWindow.mWindow_Ability.mIsActive)
			{
				e.mControlledByPlayer.mPlayerWindow.mWindow_Ability.sync();
				// The fader is touched only when the reference is set.
				if (e.mControlledByPlayer.mPlayerWindow.mWindow_Ability.mCanvasGroupFader) // in case this is still active
				{
					e.mControlledByPlayer.mPlayerWindow.mWindow_Ability.mCanvasGroupFader.requestFade();
				}
			}


			// notify system
			DBAchievementTQ.notify_AbilityUnlocked(e.mPlayerData, ab);



			return;
		}


		cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
			e.mControlledByPlayer,
			cLanguage.ABILITY_LOCK_CANNOT_UNLOCK + "\n\n" + errorOut);
	}


	/// <summary>
	/// Uses an ability for an entity with player data. The gates run in this order, and each one
	/// returns with no cost or cooldown: null, not OK or locked; fishing; input busy; passive (type
	/// 0); cooldown running; MP and SP (skipped under the immortal cheat or when doCostCheck is
	/// false); mount restriction. After that, targets are gathered and the status, scripted attack,
	/// projectile and action effects run. Success then drives cost, cooldown, sound and experience.
	/// </summary>
	public static void ability_ProcessUse(
		cAbilityData abilityIn,
		cEntity sourceEntityIn,
		bool doCostCheck = true)
	{
		if (abilityIn == null ||
			sourceEntityIn == null || !sourceEntityIn.isOK() ||
			sourceEntityIn.mPlayerData == null ||
			sourceEntityIn.mPlayerData.mAbilityLocked[abilityIn.mIndexInDatabase])
		{
			return;
		}
		cPlayer player = sourceEntityIn.mControlledByPlayer;
		bool isControlledByPlayer = player != null;
		// Decides how refusals are shown. With a non-critical window open they go to a modal error
		// window; otherwise they go to the on-screen log.
		bool isWindowOpen = isControlledByPlayer && cGUIManager.mWindowContainer_AreAnyNonCriticalWindowsOpen;
		float damageMultiplier = 1;



		// do not use abilities if fishing
		if (sourceEntityIn.isFishing())
		{
			if (isControlledByPlayer)
			{
				if (!isWindowOpen)
				{
					// just for player feedback since it's a frequent request
					cVisualLogManager.addGeneric(cLanguage.FISHING_CANT_USE_ABILITIES);
				}
				else
				{
					cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
						player,
						cLanguage.FISHING_CANT_USE_ABILITIES);
				}
			}
			return;
		}

		// busy attacking?
		if (sourceEntityIn.mControlledByPlayer != null &&
			!sourceEntityIn.mControlledByPlayer.mInputManager_Mem.interaction_CanCastAbility())
		{
			if (isControlledByPlayer)
			{
				if (!isWindowOpen)
				{
					// just for player feedback since it's a frequent request
					cVisualLogManager.addGeneric(
						cLanguage.ABILITY_CANTUSE_INPUT_IS_BUSY(abilityIn, true));
				}
				else
				{
					cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
						player,
						cLanguage.ABILITY_CANTUSE_INPUT_IS_BUSY(abilityIn, false));
				}
			}
			return;
		}

		// passive?
		if (abilityIn.mBaseType == 0)
		{
			// Passive abilities are the one refusal reported only when no window is open, and then
			// as a modal error.
			if (isControlledByPlayer)
			{
				if (!isWindowOpen)
				{
					cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
						player,
						cLanguage.ABILITY_CANTUSE_ITSPASSIVE(
							abilityIn));
				}
			}
			return;
		}

		// cooldown?
		if (sourceEntityIn.mPlayerData.mAbilityCooldown_TimeLeft[abilityIn.mIndexInDatabase] > 0)
		{
			if (isControlledByPlayer)
			{
				if (!isWindowOpen)
				{
					// just for player feedback since it's a frequent request
					cVisualLogManager.addGeneric(
						cLanguage.ABILITY_CANTUSE_COOLDOWNNOTREADY(
							sourceEntityIn.mPlayerData,
							abilityIn, true));
				}
				else
				{
					cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
						player,
						cLanguage.ABILITY_CANTUSE_COOLDOWNNOTREADY(
							sourceEntityIn.mPlayerData,
							abilityIn,
							false));
				}
			}
			return;
		}

		// check for cost, i.e. does user have enough energy to use it at all?
		if (!cGameSettings.CHEAT_IMMORTAL && doCostCheck)
		{
			// The cost check is lenient. MP needs at least 94% of the cost, so a cost of 50 passes
			// with 47 MP. SP needs 90%, so a cost of 20 passes with 18. The full cost is still
			// paid on success, and modifyMP and modifySP floor the result at 0.
			if (abilityIn.mCost_Mana > 0 &&
				sourceEntityIn.mPlayerData != null &&
				sourceEntityIn.mPlayerData.mStatMP < abilityIn.mCost_Mana * 0.94f)
			{
				if (isControlledByPlayer)
				{
					if (!isWindowOpen)
					{
						// just for player feedback since it's a frequent request
						cVisualLogManager.addGeneric(
							cLanguage.ABILITY_CANTUSE_NOTENOUGHMP(
								abilityIn,
								true));
					}
					else
					{
						cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
							player,
							cLanguage.ABILITY_CANTUSE_NOTENOUGHMP(
								abilityIn,
								false));
					}
				}
				return;
			}

			if (abilityIn.mCost_Stamina > 0 &&
				sourceEntityIn.mPlayerData != null &&
				sourceEntityIn.mPlayerData.mStatSP < abilityIn.mCost_Stamina * 0.9f)
			{
				if (isControlledByPlayer)
				{
					if (!isWindowOpen)
					{
						// just for player feedback since it's a frequent request
						cVisualLogManager.addGeneric(
							cLanguage.ABILITY_CANTUSE_NOTENOUGHSP(
								abilityIn,
								true));
					}
					else
					{
						cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
							player,
							cLanguage.ABILITY_CANTUSE_NOTENOUGHSP(
								abilityIn,
								false));
					}
				}
				return;
			}
		}



		// check at the last minute (i.e. cooldown->cost->?) for any special requests
		if (!abilityIn.mMount_CanBeUsedOnMount &&
			sourceEntityIn.isInMount())
		{
			// Checked last in the gate chain, after cooldown and cost.
			if (isControlledByPlayer)
			{
				if (!isWindowOpen)
				{
					// just for player feedback since it's a frequent request
					cVisualLogManager.addGeneric(
						cLanguage.ABILITY_CANTUSE_ON_MOUNT(
							abilityIn,
							true));
				}
				else
				{
					cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
						player,
						cLanguage.ABILITY_CANTUSE_ON_MOUNT(
							abilityIn,
							false));
				}
			}
			return;
		}






		// SUCCESS!!! calc effects and damage multipliers, etc

		// first thing, if it's the attack skill effect, get the damage
		// multiplier calculated up
		if (sourceEntityIn.mPlayerData != null)
		{
			// damageMultiplier starts at 1 and is adjusted by cFormulaManagerTQ from the ability
			// and the player data. It scales status potency (when the status asks for it),
			// scripted attacks, projectiles and actions.
			cFormulaManagerTQ.towardsAttack_Ability(
				ref damageMultiplier,
				abilityIn,
				sourceEntityIn.mPlayerData);
		}

		// gethe  target entities array
		cEntity[] entityArray = null;
		if (abilityIn.mTargetingData != null)
		{
			// entityArray stays null when the ability has no targeting data, and every later loop
			// over it then does nothing.
			abilityIn.mTargetingData.getTargetEntities(
				ref entityArray,
				sourceEntityIn);
		}


		// _________ EFFECTS

		// status
		bool success = true;

		// status
		if (abilityIn.mLinkedStatusData != null)
		{
			// A target counts when the status was added, or when it is neither a player nor a
			// party creature, so enemies count even if addedOut stays false. If no target counts,
			// success becomes false and the already-has-status message is shown.
			bool hadValidIsPlayerTarget = false;
			for (int targetIdx = 0; entityArray != null && targetIdx < entityArray.Length; targetIdx++)
			{
				if (entityArray[targetIdx] != null)
				{
					bool addedOut = false;
					status_Add(
						entityArray[targetIdx],
						abilityIn.mLinkedStatusData,
						ref addedOut,
						abilityIn.mPotency * (abilityIn.mLinkedStatusData.mUseSpellMultFromBuild ? damageMultiplier : 1f),
						true,
						sourceEntityIn,
						false,
						false);

					// success
					if (addedOut || (entityArray[targetIdx].mPlayerData == null && entityArray[targetIdx].mCreaturePartyData == null))
					{
						hadValidIsPlayerTarget = true;
					}
				}
			}


			// if it didn't succeed, feedback to the player
			if (!hadValidIsPlayerTarget)
			{
				success = false;
				if (isControlledByPlayer)
				{
					if (!isWindowOpen)
					{
						cVisualLogManager.addGeneric(
							cLanguage.ABILITY_CANTUSE_ALREADY_HAS_STATUS(abilityIn, true));
					}
					else
					{
						cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
							player,
							cLanguage.ABILITY_CANTUSE_ALREADY_HAS_STATUS(abilityIn, false));
					}
				}
			}
		}


		// spawn projectile
		if (abilityIn.mScriptedAttack != 0)
		{
			string errorReason = "";
			// A failed scripted attack returns at once, so nothing is paid and no cooldown starts.
			// Its message appears only when a reason was given. On success, success is set to true
			// again, overriding a failed status step.
			if (!DBProjectileTQ.scriptedAttack_Process(
				sourceEntityIn,
				sourceEntityIn.mPlayerData,
				abilityIn,
				abilityIn.mScriptedAttack,
				ref errorReason,
				damageMultiplier))
			{
				if (errorReason != "")
				{
					if (isControlledByPlayer)
					{
						if (!isWindowOpen)
						{
							cVisualLogManager.addGeneric(
								cTextCol.red(errorReason));
						}
						else
						{
							cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
								player,
								errorReason);
						}
					}
				}
				return;
			}

			// so this is something that happens, spawn it, so it's
			// a successful use
			success = true;
		}
		if (abilityIn.mLinkedProjectileData != null)
		{
			// Projectiles carry the user's attack element stats.
			cElementStats attackEleStats = sourceEntityIn.mPlayerData == null ?
				null : sourceEntityIn.mPlayerData.mElementStats_Attack;

			// projectiles
			if (abilityIn.mLinkedProjectileData.mBehaviour_Homing_Enabled)
			{
				// homing
				if (entityArray == null)
				{
					// can't do this ability
					success = false;
					// A homing ability with no target array fails and shows the no-target message.
					if (isControlledByPlayer)
					{
						if (!isWindowOpen)
						{
							cVisualLogManager.addGeneric(
								cLanguage.ABILITY_CANTUSE_NO_TARGET(abilityIn, true));
						}
						else
						{
							cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
								player,
								cLanguage.ABILITY_CANTUSE_NO_TARGET(abilityIn, false));
						}
					}
				}
				else
				{
					// yes, target is needed

					// there might be different targets
					for (int targetIdx = 0; targetIdx < entityArray.Length; targetIdx++)
					{
						// and we might want to shoot at the same target more than once
						for (int shot = 0; shot < abilityIn.mTargetingData.mNumberToShootAtFoundTarget; shot++)
						{
							// Each target receives mNumberToShootAtFoundTarget shots, delayed by
							// shot × mDelayBetweenEachShotAtSameTarget, so 3 shots with delay 0.2
							// start at 0, 0.2 and 0.4. An empty but non-null target array spawns
							// nothing and leaves success unchanged. mTargetingData must exist
							// whenever projectile data does.
							cProjectile.container_SpawnNew(
								abilityIn.mLinkedProjectileData).initFromNewData_(
									null, // unused param
									sourceEntityIn.mMapPosition,
									Vector3.zero,
									sourceEntityIn,
									null,
									1f,
									1f,
									1f,
									1f,
									null,
									null,
									shot * abilityIn.mTargetingData.mDelayBetweenEachShotAtSameTarget,
									entityArray[targetIdx],
									true,
									damageMultiplier,
									attackEleStats,
									false);
						}
					}
				}
			}
			else
			{
				// nonhoming

				for (int shot = 0; shot < abilityIn.mTargetingData.mNumberToShootAtFoundTarget; shot++)
				{
					// Non-homing shots use the same count and staggering but are fired with no
					// target.
					cProjectile.container_SpawnNew(
						abilityIn.mLinkedProjectileData).initFromNewData_(
							null, // unused param
							sourceEntityIn.mMapPosition,
							Vector3.zero,
							sourceEntityIn,
							null,
							1f,
							1f,
							1f,
							1f,
							null,
							null,
							abilityIn.mTargetingData.mDelayBetweenEachShotAtSameTarget * shot,
							null,
							true,
							damageMultiplier,
							attackEleStats,
							false);
				}
			}
		}


		// action, meaning like this persons kill count++

		if (abilityIn.mActionOnProcess != null)
		{

			// The action succeeds if processAction returns true for at least one target. Otherwise
			// success is false and the cannot-do-action message appears.
			bool hadValidIsPlayerTarget = false;
			for (int targetIdx = 0; entityArray != null && targetIdx < entityArray.Length; targetIdx++)
			{
				if (entityArray[targetIdx] != null)
				{
					if (cActionManager.processAction(
						abilityIn.mActionOnProcess,
						entityArray[targetIdx],
						null, // item overkill
						null, // POI
						damageMultiplier,
						sourceEntityIn))
					{
						hadValidIsPlayerTarget = true;
					}
				}
			}


			// if it didn't succeed, feedback to the player
			if (!hadValidIsPlayerTarget)
			{
				success = false;
				if (isControlledByPlayer)
				{
					if (!isWindowOpen)
					{
						cVisualLogManager.addGeneric(
							cLanguage.ABILITY_CANTUSE_CANT_DO_ACTION(abilityIn, true));
					}
					else
					{
						cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(
							player,
							cLanguage.ABILITY_CANTUSE_CANT_DO_ACTION(abilityIn, false));
					}
				}
			}
		}






		// success?
		if (success)
		{
			// sound, if it s anim that requires sound
			if (abilityIn.mAudioSFX_OnUse != null)
			{
				// A player-data user hears the sound directly; any other user is heard by distance
				// from its map position.
				if (sourceEntityIn.mPlayerData != null)
				{
					// his own sound
					cAudioSFX.play(abilityIn.mAudioSFX_OnUse, 1f);
				}
				else
				{
					// distanced based sound
					cAudioSFX.playFromDistance(abilityIn.mAudioSFX_OnUse, sourceEntityIn.mMapPosition, 1f);
				}
			}

			// anim, played if it's a player that DIDN'T ATTACK NOR JUMP ALREADY
			sourceEntityIn.animation_PlayerOnly_PlayAbilityCast_DontDoIfAlreadyAttackingOrLeaping(true);

			// pay
			if (abilityIn.mCost_Mana > 0)
			{
				// Costs are paid only on success and at the full price, even under the immortal
				// cheat, which only skips the check above.
				modifyMP(sourceEntityIn, -abilityIn.mCost_Mana);
			}
			if (abilityIn.mCost_Stamina > 0)
			{
				modifySP(sourceEntityIn, -abilityIn.mCost_Stamina);
			}

			// delay
			sourceEntityIn.mPlayerData.mAbilityCooldown_TimeLeft[abilityIn.mIndexInDatabase] = cGameSettings.CHEAT_IMMORTAL ?
				0.5f :
				abilityIn.mCooldown_DelayMS;


			// stealth break
			if (abilityIn.mOnUse_RemoveStealthFromUser)
			{
				// Use breaks stealth only when the ability says so.
				ability_RemoveStealthIfHaveIt(sourceEntityIn);
			}


			// if it's a player, hotbar
			if (sourceEntityIn.mControlledByPlayer != null)
			{
				// The hotbar is resynced so it shows the cooldown just set.
				if (sourceEntityIn.mControlledByPlayer.mPlayerWindow.mWindow_Hotbar != null)
				{
					sourceEntityIn.mControlledByPlayer.mPlayerWindow.mWindow_Hotbar.sync();
				}

				// is the ability window open?
				if (sourceEntityIn.mControlledByPlayer.mPlayerWindow.mWindow_Ability != null &&
					sourceEntityIn.mControlledByPlayer.mPlayerWindow.mWindow_Ability.mIsActive)
				{
					// The open ability window refreshes only its cooldowns.
					sourceEntityIn.mControlledByPlayer.mPlayerWindow.mWindow_Ability.sync_CooldownsOnly(
						sourceEntityIn.mPlayerData);
				}
			}

			// raise skill exp if it's the player
			if (sourceEntityIn.mPlayerData != null)
			{
				if (abilityIn.mSkillData != null)
				{
					// Skill experience comes from the formula, given the number of targets found
					// (0 without a target array). The main skill passes true and the extra skill
					// passes false.
					skill_GiveExp(
						sourceEntityIn,
						abilityIn.mSkillData,
						cFormulaManagerTQ.skillExp_CalcFromSuccessfulAbility(
							abilityIn, entityArray == null ? 0 : entityArray.Length, true),
						1f, // attacking bypasses, so no need for mult in skillexp calc
						false);
				}

				if (abilityIn.mSkillData_Extra != null)
				{
					skill_GiveExp(
						sourceEntityIn,
						abilityIn.mSkillData_Extra,
						cFormulaManagerTQ.skillExp_CalcFromSuccessfulAbility(
							abilityIn, entityArray == null ? 0 : entityArray.Length, false),
						1f, // attacking bypasses, so no need for mult in skillexp calc
						false);
				}
			}


			// notify achievement
			if (player != null)
			{
				// Achievements are notified only for user-controlled users.
				DBAchievementTQ.notify_SpellUsed(player, abilityIn);
			}
		}
	}
	/// <summary>
	/// Does nothing unless four things hold: the entity has player data and a status extension, a
	/// stealth status is defined, and the entity has that status right now. Only then is the status
	/// removed.
	/// </summary>
	public static void ability_RemoveStealthIfHaveIt(cEntity e)
	{
		if (e.mPlayerData == null || e.mExtension_Status == null ||
			DBStatusTQ.rStealth_CanBeNull == null ||
			!e.mExtension_Status.mHasStatus[DBStatusTQ.rStealth_CanBeNull.mIndexInDatabase])
		{
			return;
		}

		status_Remove(
			e,
			DBStatusTQ.rStealth_CanBeNull,
			true);
	}



	/// <summary>
	/// Needs a user-controlled entity and an existing editor window. The editor is given its player
	/// and entity before it is activated, so it opens on the right entity.
	/// </summary>
	public static void appearance_RequestChange(
		cEntity e)
	{
		if (e == null || e.mControlledByPlayer == null ||
			cWindow_AppearanceEdit.mSpecificClassInstance == null)
		{
			return;
		}

		cWindow_AppearanceEdit.mSpecificClassInstance.setPlayer(e.mControlledByPlayer);
		cWindow_AppearanceEdit.mSpecificClassInstance.mCurrentlyEditingEntity = e;
		cWindow_AppearanceEdit.mSpecificClassInstance.setActive(true, true);
	}
	/// <summary>
	/// Applies the edited appearance back to the entity, closes the editor, reapplies the spine
	/// skins and refreshes the player's windows. For player type 3, a name change compared
	/// case-insensitively notifies achievements, so "Rex" to "rex" does not count. The name and HP
	/// bar are then resynced and an autosave is requested.
	/// </summary>
	public static void appearance_FulfilChange(
		cEntity e,
		cWindow_AppearanceEdit w)
	{
		// store original name
		string originalName = e.mPlayerData.mPlayerName;

		// copy over
		w.mPlayerCreationModule.copyCreationValuesOverToEntity(
			e,
			true,
			true);

		// close window
		w.setActive(false, true);

		// felt appropriate to also do this
		cGameChangerTQ.equip_SyncAllSpine_FromGameLoad(e);


		if (e.mControlledByPlayer != null && e.mControlledByPlayer.mPlayerWindow != null)
		{
			e.mControlledByPlayer.mPlayerWindow.sync_SyncAllPlayerWindows_Everything();
		}

		// achievement
		if (e.mPlayerData.mPlayerType == 3)
		{
			if (originalName.ToLower() != e.mPlayerData.mPlayerName.ToLower())
			{
				DBAchievementTQ.notify_CompanionNameChanged();
			}
		}

		// sync, including hp name which could have just changed
		e.syncPlayer_EntityNameAndHPBarFromChange();

		// save game
		cGameSaveManager.autoSave_Request(true);
	}


	public static void attributes_ModifyCurrentlyEditing(
		cPlayer player,
		int attributeIndex,
		int amount)
	{
		// just in case, recheck the player points to spend
		cPlayerData p = player.mCurrentlyControllingEntity.mPlayerData;
		// Recalculated first so the checks below use current points.
		p.attribute_RecalcPointsLeft();

		// will this cross into the negatives (can't go below what we have
		// already carried out)
		if (amount < 0)
		{
			// Removal may only undo points still pending. With 2 pending, -2 works but -3 is
			// refused, so committed points never drop through this path.
			if (p.mAttribute_CurrentlyEditing_PendingConfirm[attributeIndex] >= -amount)
			{
				p.mAttribute_CurrentlyEditing_PendingConfirm[attributeIndex] += amount;
			}
		}
		else // it will be positive amounts in here
		{
			// Adding needs at least that many unspent points; otherwise nothing changes.
			if (p.mAttribute_PointsToSpend >= amount)
			{
				p.mAttribute_CurrentlyEditing_PendingConfirm[attributeIndex] += amount;
			}
		}

		// sync for visual feedback
		p.attribute_RecalcPointsLeft();
	}
	/// <summary>
	/// Moves every pending point into the permanent attribute array, zeroes each pending entry,
	/// then recalculates the entity. The pending array must be at least as long as
	/// mAttribute_ManuallyAdded.
	/// </summary>
	public static void attributes_ConfirmCurrentlyEditingSpend(
		cPlayer player)
	{
		cPlayerData p = player.mCurrentlyControllingEntity.mPlayerData;
		int i = 0;
		for (i = 0; i < p.mAttribute_ManuallyAdded.Length; i++)
		{
			p.mAttribute_ManuallyAdded[i] += p.mAttribute_CurrentlyEditing_PendingConfirm[i];
			p.mAttribute_CurrentlyEditing_PendingConfirm[i] = 0; // zero it out
		}

		player.mCurrentlyControllingEntity.recalc_Entity(true);
	}
	/// <summary>
	/// Gives an attribute amount to each player save slot through attributes_Give. Only calls made
	/// before the first one that returns true may show a message; every call after it gets
	/// showMessage false, so at most one notification appears.
	/// </summary>
	public static void attributes_GiveAllPlayerEntities(
		int attributeType,
		int amount,
		bool showMessage,
		bool syncGUI)
	{
		bool displayedNonification = false;
		for (int playerIdx = 0; playerIdx < cGameSaveManager.mPlayerEntitiesInGameSave.Length; playerIdx++)
		{
			if (attributes_Give(
				cGameSaveManager.mPlayerEntitiesInGameSave[playerIdx],
				attributeType,
				amount,
				showMessage && !displayedNonification,
				syncGUI))
			{
				displayedNonification = true;
			}
		}
	}
}
