/*
 * Runs a per-player fishing minigame over a cFishingGameData record: aiming a cast, the cast in
 * flight, waiting for a bite, the bite window, and a reel-in fight that ends in a caught fish or a
 * broken line. updateManual walks the player entities each frame and, for active games, calls
 * state_Update, which calls state_FishUpdate during the fight. Input_Update runs separately; it
 * sets mMinigame_IsReeling and may call reeling_ProcessThisFrame, and the state updaters read that
 * flag in later steps. State_Set does the entry work for every state change. The fish is only
 * chosen once the lure is bitten. Deactivate_Now resets the record and closes the fishing windows.
 */
using UnityEngine;

public class cFishingGameManager
{
	/// <summary>
	/// Guard flag for fullyInit. Request_StartCasting calls fullyInit on every cast, and this flag
	/// makes every call after the first return at once.
	/// </summary>
	private static bool mHasBeenFullyInit = false;
	public static void fullyInit()
	{
		if (cFishingGameManager.mHasBeenFullyInit == true)
			return;
		cFishingGameManager.mHasBeenFullyInit = true;

	}

	/// <summary>
	/// Detects which fish are actually in the water, and then decides on a random one from them..
	/// </summary>
	public static void fishGeneration_GenerateFishItemDataAndScale(cFishingGameData f, cItemData fishingItemDataIn, float castingPowerMult)
	{
		//determine fishing area..
		cMapPosition lFishingPosition = new cMapPosition(0, 0, 0);
		// The lure's world position becomes map coordinates, and the fishing area is resolved from
		// those. The lure must therefore already be in the water when this runs.
		cMapPosition.convertUnityPositionToMapPosition(f.getLureGameObject().transform.position, lFishingPosition);




		// Quality defaults to 1. That value is kept when no bait item data is passed and also for
		// any bait not listed below.
		float lBaitQuality_0to1 = 1f;
		if (fishingItemDataIn != null)
		{
			if (fishingItemDataIn == DBItemTQ.rFishingBait_Bread)
				lBaitQuality_0to1 = 0.2f;
			else
				if (fishingItemDataIn == DBItemTQ.rFishingBait_Worm)
				lBaitQuality_0to1 = 0.35f;
			else
				if (fishingItemDataIn == DBItemTQ.rFishingBait_JuicyWorm)
				lBaitQuality_0to1 = 0.56f;
			else
				if (fishingItemDataIn == DBItemTQ.rFishingBait_StickyMagic)
				lBaitQuality_0to1 = 1f;
		}




		// The area is looked up from both the player entity's map position and the lure's map
		// position.
		f.mMinigame_Catching_CurrentFishingArea = DBFishingArea.getFromPosition(f.mLinkedPlayerData.mLinkedEntity.mMapPosition, lFishingPosition);
		cUtil.log("Fishing area resolved! AreaIndex=" + f.mMinigame_Catching_CurrentFishingArea.mIndexInArray + ", castingPowerMult=" + castingPowerMult);

		// Skill weighs 0.7 and bait 0.3, and casting power can add up to 0.3 more before the
		// clamp. Example: skill 0.5, worm bait 0.35 and power 0.8 give 0.35 + 0.105 + 0.24 =
		// 0.695.
		float lArea_RandomMult = (f.mMinigame_FishingSkill_Mult_0to1 * 0.7f) + (lBaitQuality_0to1 * 0.3f);
		lArea_RandomMult += castingPowerMult * 0.3f;
		lArea_RandomMult = Mathf.Clamp(lArea_RandomMult, 0, 1);

		// The area fills f.mMinigame_Catching_FishItemData through the ref argument. All later
		// lines read the chosen fish's mFishingData, so this call must come before them.
		f.mMinigame_Catching_CurrentFishingArea.resolveRandomFish(lArea_RandomMult, ref f.mMinigame_Catching_FishItemData);


		// Rarity is squared after adding 0.1, so rare fish pay much more. Example: a rarity
		// multiplier of 0.4 gives 0.5 × 0.5 × 100 = 25.
		f.mMinigame_Catching_FishRarity_EXPRewardMult = (f.mMinigame_Catching_FishItemData.mFishingData.mFishing_RarirtyMult + 0.1f) * (f.mMinigame_Catching_FishItemData.mFishingData.mFishing_RarirtyMult + 0.1f) * 100f;


		//work out our size
		f.mMinigame_Catching_FishSizeMult_0To1 = (0.2f + (lArea_RandomMult * 0.8f)) * cUtil.randomFloat(0.9f, 1.1f);
		// Size comes from the random multiplier mapped onto 0.2..1 and jittered by ±10%. Example:
		// 0.695 gives 0.2 + 0.556 = 0.756, which becomes about 0.68..0.83 after jitter. The clamp
		// then keeps the result in 0.2..1.
		f.mMinigame_Catching_FishSizeMult_0To1 = Mathf.Clamp(f.mMinigame_Catching_FishSizeMult_0To1, 0.2f, 1f);

		// Converts to centimetres against the species maximum and then jitters by 0.9..1.13. The
		// final size can therefore exceed the species maximum by up to 13%.
		f.mMinigame_Catching_FishSize_FinalSizeInCM = f.mMinigame_Catching_FishSizeMult_0To1 * f.mMinigame_Catching_FishItemData.mFishingData.mFishing_SizeInCMMax;
		f.mMinigame_Catching_FishSize_FinalSizeInCM *= cUtil.randomFloat(0.9f, 1.13f);

		// Difficulty equals the size multiplier. Bigger fish therefore also tire more slowly,
		// recover faster and wear the line harder in modStamina and modLineStrength.
		f.mMinigame_Catching_CurrentDifficulty_0To1 = f.mMinigame_Catching_FishSizeMult_0To1;





		// A range of 60 is used when no rod is equipped or the rod is not one of those listed. In
		// those cases mMinigame_Catching_ReelSpeed is left as it was.
		f.mMinigame_Catching_MaxDistanceFromPlayer = 60;

		cItem lMainRod = f.mLinkedPlayerData.mEquipSlot[DBEquipSlot.mEquipSlotIndex_Weapon_Main].mItem;
		if (lMainRod != null)
		{
			cItemData lItemData = lMainRod.mItemData;
			if (lItemData == DBItemTQ.rFishingRod_Basic)
			{
				f.mMinigame_Catching_MaxDistanceFromPlayer = 60;
				f.mMinigame_Catching_ReelSpeed = 1f;
			}
			else
				if (lItemData == DBItemTQ.rFishingRod_Elm)
			{
				f.mMinigame_Catching_MaxDistanceFromPlayer = 80;
				f.mMinigame_Catching_ReelSpeed = 1.12f;
			}
			else
				if (lItemData == DBItemTQ.rFishingRod_Lucky)
			{
				f.mMinigame_Catching_MaxDistanceFromPlayer = 100;
				f.mMinigame_Catching_ReelSpeed = 1.24f;
			}
			else
				if (lItemData == DBItemTQ.rFishingRod_OfGiantPower)
			{
				f.mMinigame_Catching_MaxDistanceFromPlayer = 120;
				f.mMinigame_Catching_ReelSpeed = 1.35f;
			}
			else
				if (lItemData == DBItemTQ.rFishingRod_Legendary)
			{
				f.mMinigame_Catching_MaxDistanceFromPlayer = 150;
				f.mMinigame_Catching_ReelSpeed = 1.5f;
			}

		}

		// Skill adds up to 20 to the rod's range, and the sum is then scaled by 1.7. Example: an
		// elm rod (80) with skill 0.5 gives (80 + 10) × 1.7 = 153.
		f.mMinigame_Catching_MaxDistanceFromPlayer += f.mMinigame_FishingSkill_Mult_0to1 * 20f;
		f.mMinigame_Catching_MaxDistanceFromPlayer *= 1.7f;


		//what speed does the fish swim when we reel it in, and away..
		f.mMinigame_Catching_FishSpeed = 1f + ((f.mMinigame_Catching_FishSize_FinalSizeInCM / 300) * 0.5f);
		// The fish speed set above rises by 0.5 for each 300 cm of size. A 150 cm fish gets 1.25,
		// which multiplies its swim velocity in state_FishUpdate.
		return;
	}

	#region Discovery
    /// <summary>
    /// Registry of every fish item, filled by fishingJournal_AddFishItemDataFromItemDataInit while
    /// item data is being set up. Only the first mFishingJournal_TotalFish_ItemDataArray_Total
    /// slots are in use.
    /// </summary>
    public static cItemData[] mFishingJournal_TotalFish_ItemDataArray = null;
    public static int mFishingJournal_TotalFish_ItemDataArray_Total = 0;
    /// <summary>
    /// The array is allocated lazily on the first registration with 26 slots. Each call appends at
    /// the current count and then increments it.
    /// </summary>
    public static void fishingJournal_AddFishItemDataFromItemDataInit(cItemData itemDataIn)
    {
		if (cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray == null)
			cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray = new cItemData[26]; //no need for more than the alphabet

        cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray[cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray_Total] = itemDataIn;
        cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray_Total++;
    }
    #endregion
    #region Tutorial
    #endregion
    #region User Input
    /// <summary>
    /// Combat input is only wanted while aiming, because state_Update reads mCombatPressed and
    /// mCombatVector in STATE_CASTING_ABOUTTOCAST. With no fishing data, normal combat input
    /// carries on.
    /// </summary>
    public static bool input_ShouldUpdateCombat(cFishingGameData f)
	{
		if (f == null)
			return true;

		if (f.mCurrentState == cFishingGameManager.STATE_CASTING_ABOUTTOCAST)
			return true;

		return false;
	}

	public static void input_Update(cFishingGameData f, cInputManager input)
	{
		if (f == null || f.isActive() == false)
			return;

		// In the fight, cancel asks for confirmation through request_GiveUpCatchingFish. In every
		// other state, cancel ends the game at once with a cancelled message.
		if (input.buttonWrapper_IsFreshPress_Cancel(true))
		{
			if (f.mCurrentState == cFishingGameManager.STATE_CATCHING)
			{
				cFishingGameManager.request_GiveUpCatchingFish(f);
				return;
			}

			cFishingGameManager.deactivate_Now(f, cLanguage.FISHING_FAILED_CANCELLED);
			return;
		}

		// Reeling needs a fresh press inside the current state. State_Set clears this flag on
		// every change, so a button held through a state change does not count as reeling in the
		// new state.
		if (f.mInput_HasRecievedFreshClickThisState == false)
		{
			if (input.buttonWrapper_IsFreshPress_FishingReel() || input.mFishingTouchControl_Pressed_WasFreshClick)
			{
				f.mInput_HasRecievedFreshClickThisState = true;
				cFishingGameManager.sfx_Reeling(1f);
			}
		}

		// Once armed, holding the reel button or the touch control calls reeling_ProcessThisFrame.
		// That call sets mMinigame_IsReeling itself and returns early.
		if (f.mInput_HasRecievedFreshClickThisState == true)
		{
			if (input.buttonWrapper_IsHeld_FishingReel() || input.mFishingTouchControl_Pressed)
			{
				cFishingGameManager.reeling_ProcessThisFrame(f);
				return;
			}
		}

		// Any frame without a held reel input clears the flag. The waiting and fight logic treats
		// that as letting go.
		f.mMinigame_IsReeling = false;
	}

	/// <summary>
	/// Called from state_Set on every change. Besides clearing the per-state flag, it forces the
	/// controlling player's reel button state down, so the press that caused the change is not read
	/// again as fresh.
	/// </summary>
	public static void input_FlagDownReelClicks(cFishingGameData f)
	{
		f.mInput_HasRecievedFreshClickThisState = false;

		if (f.mLinkedPlayerData.mLinkedEntity.mControlledByPlayer != null)
			f.mLinkedPlayerData.mLinkedEntity.mControlledByPlayer.mInputManager_Mem.buttonWrapper_ForceFlagDown_FishingReel();
	}

	/// <summary>
	/// The effect of holding reel depends on the state. While waiting, the lure is pulled toward
	/// the player. In the bite window, the fish is hooked. In the fight, it can move the fish into
	/// reeled-in or deadlock.
	/// </summary>
	public static void reeling_ProcessThisFrame(cFishingGameData f)
	{
		f.mMinigame_IsReeling = true;

		if (f.mCurrentState == cFishingGameManager.STATE_WAITING_FOR_BITE)
		{
			// While waiting for a bite, reeling drags the lure toward the player's position at
			// 1.25 units per scaled second. State_Update then resets the bite timer because
			// mMinigame_IsReeling is true.
			float lReelInMult = 1.25f;

			cFishingGameLure lLure = f.getLureGameObject();
			Vector3 lDirection = f.mLinkedPlayerData.mLinkedEntity.transform.position - lLure.transform.position;
			float lDirection_Magnitude = lDirection.magnitude;
			// Reeling the lure back to within the auto-move distance of the player ends the game
			// with the lure-hit-terrain message.
			if (lDirection_Magnitude <= cGameSettings.ENTITY_AUTOMOVE_DISTANCECHECK)
				deactivate_Now(f, cLanguage.FISHING_FAILED_LURE_HIT_TERRAIN);

			// The direction is normalised by hand with the magnitude already computed.
			// MovePosition on the lure's Rigidbody2D then steps it along that line.
			Vector3 lDirectionNormalized = lDirection / lDirection_Magnitude;
			lLure.GetComponent<Rigidbody2D>().MovePosition((Vector2)(lLure.transform.position + (lDirectionNormalized * Time.deltaTime * cGameTimer.mTimerMult_Generic * lReelInMult)));

			// The reel sound plays only on frames where the shared 100 ms tick is active, so it
			// repeats at that tick rate instead of every frame.
			if (cUtil.isUniversalTimeActiveThisFrame_100ms())
				cFishingGameManager.sfx_Reeling(0.6f);

			return;
		}
		else
			if (f.mCurrentState == cFishingGameManager.STATE_LURE_BIT)
		{
			// The first reel during the bite window hooks the fish. IsReeling is reset so this
			// same press is not taken as reeling in the new catching state.
			cFishingGameManager.state_Set(f, cFishingGameManager.STATE_CATCHING);
			f.mMinigame_IsReeling = false;
			return;
		}
		else
			if (f.mCurrentState == cFishingGameManager.STATE_CATCHING)
		{
			// A resting fish, or one with stamina at or below 0.15, gives way to reeling. A fish
			// swimming away holds fast, and the fight becomes a deadlock that damages the line.
			if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_RESTING || f.mMinigame_Catching_FishStamina <= 0.15f)
			{
				cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_BEING_REELED_IN);
				return;
			}
			else
				if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_SWIMMING_AWAY)
			{
				cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_DEADLOCK);
				return;
			}
		}


    }
    #endregion
    #region Streaming
	#endregion
	#region Requestors
	/// <summary>
	/// Starts the minigame for a player-controlled entity that is not attacking or leaping. The
	/// fishing data is created once per player and reused afterwards.
	/// </summary>
	public static void request_StartCasting(cEntity e)
	{
		if (e.mAI_IsAttacking == true || e.mAI_IsLeaping == true)
			return; //can't fish at such a time


		if (e.mControlledByPlayer == null)
			return; //only player can do it


		cFishingGameManager.fullyInit();
		// Clears any current interaction so that it does not compete with fishing input.
		e.mPlayerData.mInteractionManager.setCurrentInteraction(null, null, null, false);

		if (e.mPlayerData.mFishingGameData == null)
			e.mPlayerData.mFishingGameData = new cFishingGameData(e.mPlayerData);
		// Each new game resets the reused record before the state machine is entered.
		e.mPlayerData.mFishingGameData.resetForNewGame();
		cFishingGameManager.state_Set(e.mPlayerData.mFishingGameData, cFishingGameManager.STATE_CASTING_ABOUTTOCAST);
	}

	/// <summary>
	/// Resolves the player's controlled entity and forwards to the fishing-data overload. Missing
	/// links make it do nothing.
	/// </summary>
	public static void request_GiveUpCatchingFish(cPlayer p)
	{
		if (p == null || p.mCurrentlyControllingEntity == null || p.mCurrentlyControllingEntity.mPlayerData == null)
			return;

		cFishingGameManager.request_GiveUpCatchingFish(p.mCurrentlyControllingEntity.mPlayerData.mFishingGameData);
	}

	/// <summary>
	/// Only acts in STATE_CATCHING. It asks the player to confirm, and the game keeps running until
	/// the dialog's action (built by cAction.crFishing_GiveUp) is taken.
	/// </summary>
	public static void request_GiveUpCatchingFish(cFishingGameData f)
	{
		if (f == null)
			return;

		if (f.mCurrentState != cFishingGameManager.STATE_CATCHING)
			return;

		if (f.mLinkedPlayerData.mLinkedEntity.mControlledByPlayer != null)
			cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(f.mLinkedPlayerData.mLinkedEntity.mControlledByPlayer, "Are you sure you want to give up catching this fish?", cAction.crFishing_GiveUp(null), null, "Give up", null);
	}

	/// <summary>
	/// Ends the game with the fish-got-away message. Unlike a broken line, this path gives no
	/// experience.
	/// </summary>
	public static void request_GiveUpCatchingFish_Fulfil(cPlayer p)
	{
		if (p == null || p.mCurrentlyControllingEntity == null || p.mCurrentlyControllingEntity.mPlayerData == null || p.mCurrentlyControllingEntity.mPlayerData.mFishingGameData == null)
			return;

		cFishingGameManager.deactivate_Now(p.mCurrentlyControllingEntity.mPlayerData.mFishingGameData, cLanguage.FISHING_FAILED_FISHGOTAWAY);
	}

	/// <summary>
	/// Reached from the completion state of the fight. Experience and the inventory item use the
	/// fish data, so both must run before deactivate_Now resets the record.
	/// </summary>
	public static void requestComplete(cFishingGameData f)
	{
		cFishingGameManager.sfx_FishCaught();
		cFishingGameManager.expGive_FromFishCaught(f);

		// One fish item is added to the entity's inventory. The returned item is attached to the
		// completion message below.
		cItem lFishItem = f.mLinkedPlayerData.mLinkedEntity.mInventory.addItem(f.mMinigame_Catching_FishItemData, 1L, false, true);
		cPlayer p = f.mLinkedPlayerData.mLinkedEntity.mControlledByPlayer;

		bool lIsNewFish, lIsNewRecord;
		// Records the catch. The out flags tell the message whether this is a new species or a new
		// size record.
		cGameChanger.fishing_NotifyCaught(p, f.mMinigame_Catching_CurrentFishingArea, f.mMinigame_Catching_FishItemData, f.mMinigame_Catching_FishSize_FinalSizeInCM, f.mMinigame_Catching_FishSizeMult_0To1, out lIsNewFish, out lIsNewRecord);

		if (p != null)
		{
			cWindow_Message_Entry lMessage = cWindow_Message.mSpecificClassInstance.reqNew_OK_NotYet(p, cLanguage.FISHING_COMPLETE_TITLE, cLanguage.FISHING_COMPLETE(f.mMinigame_Catching_FishItemData, f.mMinigame_Catching_FishSize_FinalSizeInCM, lIsNewFish, lIsNewRecord), null);
			lMessage.addItem(lFishItem, 1L);
			lMessage.requestShowNow();
		}

		cFishingGameManager.deactivate_Now(f);
	}
    #endregion
    #region Interactions
	/// <summary>
	/// Ends the entity's fishing game only if one exists and is active. Entities without player
	/// data are ignored.
	/// </summary>
	public static void deactivate_IfEntity(cEntity e)
	{
		if (e.mPlayerData == null || e.mPlayerData.mFishingGameData == null || e.mPlayerData.mFishingGameData.isActive() == false)
			return;

		cFishingGameManager.deactivate_Now(e.mPlayerData.mFishingGameData);
	}

	/// <summary>
	/// Used when leaving a game: every player entity in the save with fishing data is shut down.
	/// Deactivate_Now itself skips inactive games.
	/// </summary>
	public static void deactivate_Now_All_FromLeaveGame()
	{
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
		{
			if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mFishingGameData != null)
				cFishingGameManager.deactivate_Now(cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mFishingGameData);
		}
	}

	/// <summary>
	/// Repeated calls are harmless because an inactive record returns at once. The optional message
	/// goes to the visual log.
	/// </summary>
	public static void deactivate_Now(cFishingGameData f, string visualLogMessage = null)
	{
		if (f == null || f.isActive() == false)
			return;

		// The player is read before the reset, and the UI teardown below uses it afterwards.
		cPlayer p = f.mLinkedPlayerData.mLinkedEntity.mControlledByPlayer;

		// The lure is hidden first. State_Set(STATE_INACTIVE) then only clears the reel flags,
		// because no entry branch matches state 0.
		f.getLureGameObject().setActive(false);
		cFishingGameManager.state_Set(f, cFishingGameManager.STATE_INACTIVE);
		f.resetForNewGame();

		if (visualLogMessage != null)
			cVisualLogManager.addGeneric(visualLogMessage);

		// All three fishing windows are closed whichever state the game was in. Windows that do
		// not exist are skipped.
		if (p != null && p.mPlayerWindow != null)
		{
			if (p.mPlayerWindow.mWindow_Fishing_Casting != null)
				p.mPlayerWindow.mWindow_Fishing_Casting.setActive(false, true);
			if (p.mPlayerWindow.mWindow_Fishing_WaitingForBite != null)
				p.mPlayerWindow.mWindow_Fishing_WaitingForBite.setActive(false, true);
			if (p.mPlayerWindow.mWindow_Fishing_Catching != null)
				p.mPlayerWindow.mWindow_Fishing_Catching.setActive(false, true);
		}
	}

	/// <summary>
	/// All fishing experience passes through here. The amount is scaled by EXP_OVERALL_MULT and a
	/// random 0.8..1.2. Example: a successful cast of 5 becomes 52, give or take 20%.
	/// </summary>
	public static void expGive(cFishingGameData f, float amountIn)
	{
		cGameChanger.skill_GiveExp(f.mLinkedPlayerData.mLinkedEntity, DBSkillTQ.rCraft_Fishing, cFishingGameManager.EXP_OVERALL_MULT * amountIn * cUtil.randomFloat(0.8f, 1.2f), 1f, false);
	}

	public static void expGive_FromFishGotAway(cFishingGameData f)
	{
		// Uses the same formula as a catch but with 25 instead of 100. Difficulty and size each
		// add a factor between 1 and 2.
		cFishingGameManager.expGive(f, f.mMinigame_Catching_FishRarity_EXPRewardMult * cFishingGameManager.EXP_FISH_GOT_AWAY * (f.mMinigame_Catching_CurrentDifficulty_0To1 + 1f) * (f.mMinigame_Catching_FishSizeMult_0To1 + 1f));
	}

	public static void expGive_FromFishCaught(cFishingGameData f)
	{
		// Example: reward multiplier 25, difficulty 0.7 and size 0.7 give 25 × 100 × 1.7 × 1.7 =
		// 7225. Before the random factor, expGive raises this to 75140.
		cFishingGameManager.expGive(f, f.mMinigame_Catching_FishRarity_EXPRewardMult * cFishingGameManager.EXP_FISH_CAUGHT * (f.mMinigame_Catching_CurrentDifficulty_0To1 + 1f) * (f.mMinigame_Catching_FishSizeMult_0To1 + 1f));
	}
    #endregion
    #region Util
	/// <summary>
	/// Returns the item in the bait equipment slot, or null when there is no data or no bait.
	/// </summary>
	public static cItem getBaitItem(cFishingGameData f)
	{
		if (f == null || f.mLinkedPlayerData == null)
			return null;

		return f.mLinkedPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_FISHING_BAIT.mIndexInDatabase].mItem;
	}

	public static void modDistance(cFishingGameData f, float valIn)
	{
		// Distance stays between 0 (fish landed) and the rod's maximum range. State_FishUpdate
		// compares against both ends.
		f.mMinigame_Catching_DistanceFromPlayer = Mathf.Clamp(f.mMinigame_Catching_DistanceFromPlayer + valIn, 0f, f.mMinigame_Catching_MaxDistanceFromPlayer);
	}

	/// <summary>
	/// Loss is slowed for hard, large fish and low skill. Example for difficulty 0.5, size 0.5 and
	/// skill 0.5: 0.56 × 0.56 × 0.6 ≈ 0.188 of the loss is applied. Gains use 0.56 × 0.56 × 0.8 ≈
	/// 0.251. Each multiplier is clamped to 0.1..1.
	/// </summary>
	public static void modStamina(cFishingGameData f, float valIn)
	{
		if (valIn < 0f)
		{
			//easier fish, smaller fish and better skill tire faster
			float lMult = (1f - f.mMinigame_Catching_CurrentDifficulty_0To1 + 0.2f) * 0.8f;
			lMult *= (1f - f.mMinigame_Catching_FishSizeMult_0To1 + 0.2f) * 0.8f;
			lMult *= f.mMinigame_FishingSkill_Mult_0to1 + 0.1f;
			valIn *= Mathf.Clamp(lMult, 0.1f, 1f);
		}
		else
		{
			float lMult = (f.mMinigame_Catching_CurrentDifficulty_0To1 + 0.2f) * 0.8f;
			lMult *= (f.mMinigame_Catching_FishSizeMult_0To1 + 0.2f) * 0.8f;
			lMult *= ((1f - f.mMinigame_FishingSkill_Mult_0to1 + 0.1f) * 0.5f) + 0.5f;
			valIn *= Mathf.Clamp(lMult, 0.1f, 1f);
		}

		f.mMinigame_Catching_FishStamina = Mathf.Clamp(f.mMinigame_Catching_FishStamina + valIn, 0f, 1f);
	}

	/// <summary>
	/// Only damage is scaled, using the same formula as stamina gain. Example: 0.251 of −1 per
	/// second lets a full line last about 4 seconds of deadlock. Positive changes apply unscaled,
	/// and the result stays in 0..1.
	/// </summary>
	public static void modLineStrength(cFishingGameData f, float valIn)
	{
		if (valIn < 0f)
		{
			float lMult = (f.mMinigame_Catching_CurrentDifficulty_0To1 + 0.2f) * 0.8f;
			lMult *= (f.mMinigame_Catching_FishSizeMult_0To1 + 0.2f) * 0.8f;
			lMult *= ((1f - f.mMinigame_FishingSkill_Mult_0to1 + 0.1f) * 0.5f) + 0.5f;
			valIn *= Mathf.Clamp(lMult, 0.1f, 1f);
		}

		f.mMinigame_Catching_LineHP = Mathf.Clamp(f.mMinigame_Catching_LineHP + valIn, 0f, 1f);
	}

	/// <summary>
	/// Each sound helper below returns while the game is paused. Each passes cAudioSFX.play a
	/// second argument randomised between 0.65 and 1.
	/// </summary>
	public static void sfx_Cast_Aim()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_CastAim, cUtil.randomFloat(0.65f, 1f));
	}

	public static void sfx_Cast_AimingSqueak()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_CastAimSqueak, cUtil.randomFloat(0.65f, 1f));
	}
	public static void sfx_Cast()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_Cast, cUtil.randomFloat(0.65f, 1f));
	}

	public static void sfx_Reeling(float volMult)
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_Reeling, cUtil.randomFloat(0.65f, 1f));
	}



	public static void sfx_LureHitWater()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_LureHitWater, cUtil.randomFloat(0.65f, 1f));
	}

	public static void sfx_LureSunk()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_LureSunk, cUtil.randomFloat(0.65f, 1f));
	}



	public static void sfx_StartMinigame()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_StartMinigame, cUtil.randomFloat(0.65f, 1f));
	}

	/// <summary>
	/// The swim sound's second argument is also scaled by the caller's volMult, which is capped at
	/// 1.
	/// </summary>
	public static void sfx_Fish_Swim(float volMult)
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_FishSwim, Mathf.Min(volMult, 1f) * cUtil.randomFloat(0.65f, 1f));
	}

	public static void sfx_Fish_Snag()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_FishSnag, cUtil.randomFloat(0.65f, 1f));
	}

	public static void sfx_Line_Break()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_LineBreak, cUtil.randomFloat(0.65f, 1f));
	}

	public static void sfx_FishExitWater()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_FishExitWater, cUtil.randomFloat(0.65f, 1f));
	}

	public static void sfx_FishCaught()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_FishCaught, cUtil.randomFloat(0.65f, 1f));
	}

	/// <summary>
	/// The ambience uses a wider random range of 0.4..1 for its second argument.
	/// </summary>
	public static void sfx_UnderwaterAmbience()
	{
		if (cGameTimer.mIsPausedOverall == true)
			return;
		cAudioSFX.play(cAudioSFXTQ.sFishing_UnderwaterAmbience, cUtil.randomFloat(0.4f, 1f));
	}

	/// <summary>
	/// Returns false when no fish has been registered. Otherwise it returns true only if every
	/// registered fish's completion from cFormulaManagerTQ is at least 1. The loop walks every
	/// entry, so the cost grows with the number of fish.
	/// </summary>
	public static bool fishingJournal_HaveAllEntriesBeenComplete_Slow()
    {
		if (cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray == null)
			return false;

		for (int i = 0; i < cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray_Total; i++)
		{
			if (cFormulaManagerTQ.journal_Fishing_CalcCompletion(cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray[i].mFishingData) < 1f)
				return false;
        }

		return true;
    }

	/// <summary>
	/// Resets the fishing data of every registered fish for a new save. It does nothing before any
	/// registration.
	/// </summary>
	public static void fishingJournal_ResetForNewGame()
    {
		if (cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray == null)
			return;

		for (int i = 0; i < cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray_Total; i++)
		{
			cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray[i].mFishingData.resetForNewGame_();
		}
	}
    #endregion
    #region State Machine
	/// <summary>
	/// Main states, in play order. Inactive is 0, and state_Set has no entry work for it.
	/// </summary>
	public const int STATE_INACTIVE = 0;
	public const int STATE_CASTING_ABOUTTOCAST = 1;
	public const int STATE_CASTING_DOINGCAST = 2;
	public const int STATE_WAITING_FOR_BITE = 3;
	public const int STATE_LURE_BIT = 4;
	public const int STATE_CATCHING = 5;


    //lure state
    public const string LURE_ANIMATION_HIDDEN = "hidden";
    /// <summary>
    /// Lure animation names passed to the lure's Spine helper. They must match names in that
    /// animation data.
    /// </summary>
    public const string LURE_ANIMATION_CASTING = "casting";
    public const string LURE_ANIMATION_WAITING = "waiting";
    public const string LURE_ANIMATION_WAITING_REEL = "waitingReel";
    public const string LURE_ANIMATION_LURE_BIT = "lureBit";
    public const string LURE_ANIMATION_CATCHING = "catching";

    //player state
    public const string ENTITY_ANIMATION_ABOUTTOCAST = "fishingAboutToCast";
    /// <summary>
    /// Player entity animation names played on the entity's base Spine helper during fishing.
    /// </summary>
    public const string ENTITY_ANIMATION_CAST_START = "fishingCastStart";
    public const string ENTITY_ANIMATION_CAST_REMAINING = "fishingCastRemaining";
    public const string ENTITY_ANIMATION_IDLE = "fishingIdle";
    public const string ENTITY_ANIMATION_REELING = "fishingReeling";



    //fish sub state
    public const int FISHSTATE_SWIMMING_AWAY = 0;
    /// <summary>
    /// Sub-states used only while in STATE_CATCHING.
    /// </summary>
    public const int FISHSTATE_RESTING = 1;
    public const int FISHSTATE_BEING_REELED_IN = 2;
    public const int FISHSTATE_DEADLOCK = 3;
    public const int FISHSTATE_COMPLETE = 4;

    //balance values
    public const float FISH_SPEED_MULT = 1f * 2.7f;
    public const float FISH_REELING_SPEED_MULT = 1f * 7f;
    public const float FISH_HEIGHT_CHANGE_MULT = 1f * 0.25f;
    public const float FISH_ROTATION_SPEED_MULT = 1f * 2.8f;
    public const float FISH_HORIZONTAL_SPEED_MULT = 1f * 0.3f;
    public const float FISH_DIRECTIONSCALE_PERCCHANGER_SPEED_MULT = 1f * 7.2f;

    /// <summary>
    /// Stamina change per second for each sub-state before modStamina scales it. Only swimming away
    /// drains stamina.
    /// </summary>
    public const float FISHSTAMINA_AMOUNTTOGIVE_SWIMMINGAWAY = 1f * -0.8f;
    public const float FISHSTAMINA_AMOUNTTOGIVE_RESTING = 1f * 0.09f;
    public const float FISHSTAMINA_AMOUNTTOGIVE_REELINGIN = 1f * 0.09f;
	public const float FISHSTAMINA_AMOUNTTOGIVE_DEADLOCK = 1f * 0.14f;

	/// <summary>
	/// Line damage per second during deadlock, before modLineStrength scales it.
	/// </summary>
	public const float LINESTRENGTH_AMOUNTTOGIVE_DEADLOCK = 1f * -1f;

	//experience
	private const float EXP_OVERALL_MULT = 10.4f;
	/// <summary>
	/// Base experience amounts for each milestone. Each one goes through expGive.
	/// </summary>
	private const float EXP_SUCCESSFUL_CAST = 5f;
	private const float EXP_BAITTAKEN = 10f;
	private const float EXP_STARTED_CATCHING = 15f;
	private const float EXP_FISH_GOT_AWAY = 25f;
	private const float EXP_FISH_CAUGHT = 100f;

	/// <summary>
	/// Sets the state, clears the reel flags, and runs the entry work for the new state. Several
	/// branches assume a controlling player and its windows exist.
	/// </summary>
	public static void state_Set(cFishingGameData f, int stateIn)
	{
		// The state is written before any entry work. Calls nested inside the branches, such as
		// deactivate_Now or fish generation, therefore see the new state.
		f.mCurrentState = stateIn; //FIRST for style..

		cFishingGameManager.input_FlagDownReelClicks(f);

		cPlayer p = f.mLinkedPlayerData.mLinkedEntity.mControlledByPlayer;
		cEntity e = f.mLinkedPlayerData.mLinkedEntity;
		cFishingGameLure l = f.getLureGameObject();



		// Aiming: the skill multiplier is the fishing skill level divided by 100 (level 50 gives
		// 0.5). The lure is shown at the player, and the casting window opens.
		if (f.mCurrentState == cFishingGameManager.STATE_CASTING_ABOUTTOCAST)
		{
			cFishingGameManager.sfx_Cast_Aim();

			//base value
			f.mMinigame_FishingSkill_Mult_0to1 = f.mLinkedPlayerData.mSkill[DBSkillTQ.rCraft_Fishing.mIndexInDatabase].mLevel / 100f;

			// Power starts at 0 heading to 1. State_Update flips the target each time it arrives,
			// so the power bar sweeps back and forth while aiming.
			f.mMinigame_PercChanger_CastingPower.setCurrentAndTarget(0f, 1f);

			l.setActive(true);
			l.transform.position = e.transform.position;

			cWindow_Fishing_Casting w = p.mPlayerWindow.mWindow_Fishing_Casting;
			w.setActive(true, true);

			l.syncToCasting_AboutTo(true);


			e.mSpineHelper_Base.play(cFishingGameManager.ENTITY_ANIMATION_ABOUTTOCAST, true);
			w.sync(true);

			l.mSpineHelper_LureActual.play(cFishingGameManager.LURE_ANIMATION_HIDDEN, true, 0, true, true);
			return;
		}
		if (f.mCurrentState == cFishingGameManager.STATE_CASTING_DOINGCAST)
		{
			// Without equipped bait the cast is stopped before it starts. The game ends, and the
			// player gets a no-bait dialog.
			cItem lBaitItem = cFishingGameManager.getBaitItem(f);
			if (lBaitItem == null)
			{
				cFishingGameManager.deactivate_Now(f);
                if (p != null)
                {
					cWindow_Message.mSpecificClassInstance.reqNew_OK(p, cLanguage.FISHING_FAILED_NO_BAIT, null, cLanguage.FISHING_FAILED_NO_BAIT_TITLE);
				}
				return;
			}

			cFishingGameManager.sfx_Cast();

			// The landing point is fixed now from the lure's target transform. Aiming no longer
			// affects it.
			l.mPosition_CastingTargetFinal = l.mTransform_LureTarget.position;
			l.transform.rotation = Quaternion.AngleAxis(0f, Vector3.forward);

			// Flight time grows with power. Full power gives (1 + 0.5) × 0.8 = 1.2 s, and zero
			// power gives 0.4 s. The lure's arc height is 0.7 × that time, capped at 1 (0.84 at
			// full power).
			f.mMinigame_DoingCast_TimeLeft_OutOf = (f.mMinigame_PercChanger_CastingPower.mCurrent + 0.5f) * 0.8f;
			f.mMinigame_DoingCast_TimeLeft = f.mMinigame_DoingCast_TimeLeft_OutOf;

			l.mMaxHeightMult = Mathf.Min(1f, f.mMinigame_DoingCast_TimeLeft * 0.7f);

			l.syncToCasting_DoingCast(true);

			e.mSpineHelper_Base.play(cFishingGameManager.ENTITY_ANIMATION_CAST_START, false);
			// The cast-start animation plays once, and the looping remainder is queued to follow
			// it.
			e.mSpineHelper_Base.queue(cFishingGameManager.ENTITY_ANIMATION_CAST_REMAINING, true);

			if (p != null)
                p.mPlayerWindow.mWindow_Fishing_Casting.mCanvasGroupFader.setTarget(0f, 0.4f);

			l.mSpineHelper_LureActual.play(cFishingGameManager.LURE_ANIMATION_CASTING, true);
			return;
		}
		// Landing: the lure's map tile must be water. Otherwise the game ends with the
		// invalid-terrain message, and the cast gives no experience.
		if (f.mCurrentState == cFishingGameManager.STATE_WAITING_FOR_BITE)
		{
			//make sure we're in water..
			cMapPosition lMapPosition = new cMapPosition(0, 0, 0);
			cMapPosition.convertUnityPositionToMapPosition(l.transform.position, lMapPosition);
			f.mMinigame_IsReeling = false;

			cTile lTile = cMapManager.getTileSafe((int)lMapPosition.mX, (int)lMapPosition.mY);
			if (lTile == null || lTile.mTerrainData == null || lTile.mTerrainData.mBaseType != DBTerrain.BASETYPE_WATER)
			{
				cFishingGameManager.deactivate_Now(f, cLanguage.FISHING_FAILED_INVALID_TERRAIN);
				return;
			}


			cFishingGameManager.sfx_LureHitWater();
			// Experience for the cast is given only after the water check passes.
			cFishingGameManager.expGive(f, cFishingGameManager.EXP_SUCCESSFUL_CAST);



			e.mSpineHelper_Base.play(cFishingGameManager.ENTITY_ANIMATION_IDLE, true);
			p.mPlayerWindow.mWindow_Fishing_Casting.setActive(false, true);
			p.mPlayerWindow.mWindow_Fishing_WaitingForBite.setActive(true, true);
			p.mPlayerWindow.mWindow_Fishing_WaitingForBite.sync();

			l.mSpineHelper_LureActual.play(cFishingGameManager.LURE_ANIMATION_WAITING, true);
			l.mSpriteRenderer_LureShadow.enabled = false;

			// Zeroing the timer starts the bite countdown. State_Update raises bite chances as
			// this grows.
			f.mMinigame_WaitingForBite_TimeSinceLastReel = 0f;
			return;
		}
		// The bite: the fish is generated now from the equipped bait and the final casting power.
		if (f.mCurrentState == cFishingGameManager.STATE_LURE_BIT)
		{
			cFishingGameManager.sfx_LureSunk();
			cFishingGameManager.expGive(f, cFishingGameManager.EXP_BAITTAKEN);

			p.mPlayerWindow.mWindow_Fishing_WaitingForBite.sync();
			l.mSpineHelper_LureActual.play(cFishingGameManager.LURE_ANIMATION_LURE_BIT, true);

			//take bait
			cItem lBaitItem = cFishingGameManager.getBaitItem(f);
			// This reads lBaitItem.mItemData directly, so bait must still be equipped. The bait is
			// only removed at the end of this branch, after generation has read it.
			cFishingGameManager.fishGeneration_GenerateFishItemDataAndScale(f, lBaitItem.mItemData, f.mMinigame_PercChanger_CastingPower.mCurrent);

			// The player has 1 s plus 1..5 s scaled by how easy the fish is to hook it. Example:
			// difficulty 0.75 gives 1.25..2.25 s.
			f.mMinigame_LureBit_TimeLeftSinceBit = 1f + (cUtil.randomFloat(1f, 5f) * (1f - f.mMinigame_Catching_CurrentDifficulty_0To1));

			//add anim..
			cCamera.zoom_RequestThrob(0.6f);
			p.mInputManager_Mem.mJoypadWrapper.vibration_Request(0.2f, 0.8f);

			e.mInventory.removeQuantity(lBaitItem, 1, true, false);
			return;
		}
		// The fight starts with a swimming-away fish, 0.6..1 stamina, a full line and a starting
		// distance taken from casting power. Example: power 0.5 gives (10 + 20) × 0.9..1.1 =
		// 27..33.
		if (f.mCurrentState == cFishingGameManager.STATE_CATCHING)
		{
			cFishingGameManager.sfx_StartMinigame();
			cFishingGameManager.expGive(f, cFishingGameManager.EXP_STARTED_CATCHING);

			p.mPlayerWindow.mWindow_Fishing_WaitingForBite.setActive(false, true);
			p.mPlayerWindow.mWindow_Fishing_Catching.setActive(true, true);

			l.mSpineHelper_LureActual.play(cFishingGameManager.LURE_ANIMATION_CATCHING, true);

			p.mInputManager_Mem.mJoypadWrapper.vibration_Request(0.2f, 0.8f);



			cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_SWIMMING_AWAY);
			f.mMinigame_Catching_FishStamina = cUtil.randomFloat(0.6f, 1f);
			f.mMinigame_Catching_DistanceFromPlayer = (10f + (f.mMinigame_PercChanger_CastingPower.mCurrent * 40f)) * cUtil.randomFloat(0.9f, 1.1f);
			f.mMinigame_Catching_LineHP = 1f;
			// Each random driver gets a random current value and a random target. Their motion
			// then varies from the first frame.
			f.mMinigame_Catching_PercChanger_FishVelocityRandom.setCurrentAndTarget(cUtil.randomFloat(cFishingGameManager.FISH_HORIZONTAL_SPEED_MULT, 1f), cUtil.randomFloat(cFishingGameManager.FISH_HORIZONTAL_SPEED_MULT, 1f));
			f.mMinigame_Catching_PercChanger_FishHeight_Random.setCurrentAndTarget(cUtil.randomFloat(cFishingGameManager.FISH_HORIZONTAL_SPEED_MULT, 0.7f), cUtil.randomFloat(cFishingGameManager.FISH_HORIZONTAL_SPEED_MULT, 0.7f));
			f.mMinigame_Catching_PercChanger_FishRotation_Random.setCurrentAndTarget(cUtil.randomFloat(0f, 1f) - 1f, cUtil.randomFloat(0f, 2f) - 1f);
			f.mMinigame_Catching_PercChanger_FishHorizontal_Random.setCurrentAndTarget(cUtil.randomFloat(0f, 1f), cUtil.randomFloat(0f, 1f));

			cWindow_Fishing_Catching w = p.mPlayerWindow.mWindow_Fishing_Catching;
			w.sync(true, true);
			return;
		}
	}

	/// <summary>
	/// Called once per frame with scaled time. Each branch reacts to the current state and may hand
	/// off to state_Set.
	/// </summary>
	public static void state_Update(cFishingGameData f, float deltaTimeIn)
	{
		cPlayer p = f.mLinkedPlayerData.mLinkedEntity.mControlledByPlayer;
		cEntity e = f.mLinkedPlayerData.mLinkedEntity;
		cFishingGameLure l = f.getLureGameObject();




		if (f.mCurrentState == cFishingGameManager.STATE_CASTING_ABOUTTOCAST)
        {
			// Releasing the combat input while aiming fires the cast at the current power.
			if (p.mInputManager_Mem.mCombatPressed == false)
			{
				cFishingGameManager.state_Set(f, cFishingGameManager.STATE_CASTING_DOINGCAST);
				return;
			}


			f.mCurrentDirection = p.mInputManager_Mem.mCombatVector; //as Vector3


			// UpdateLinear returning false means the power reached its target. The target is then
			// flipped between 0 and 1, with a squeak each time.
			if (f.mMinigame_PercChanger_CastingPower.updateLinear(deltaTimeIn) == false)
			{
				f.mMinigame_PercChanger_CastingPower.setTarget( (f.mMinigame_PercChanger_CastingPower.mTarget == 0f ? 1f : 0f));
				cFishingGameManager.sfx_Cast_AimingSqueak();
			}

			// The player faces left when aiming with a negative x direction.
			e.flip_Set(f.mCurrentDirection.x < 0f);

			l.syncToCasting_AboutTo(false);
			e.mSpineHelper_Base.play(cFishingGameManager.ENTITY_ANIMATION_ABOUTTOCAST, true);
			p.mPlayerWindow.mWindow_Fishing_Casting.sync(true);
			return;
		}
		if (f.mCurrentState == cFishingGameManager.STATE_CASTING_DOINGCAST)
		{
			// The flight timer is clamped at 0 so the lure's casting sync never sees a negative
			// time. Landing moves to the waiting state.
			f.mMinigame_DoingCast_TimeLeft -= deltaTimeIn;
			if (f.mMinigame_DoingCast_TimeLeft < 0f)
				f.mMinigame_DoingCast_TimeLeft = 0f;
			l.syncToCasting_DoingCast(false);


			if (f.mMinigame_DoingCast_TimeLeft <= 0f)
			{
				cFishingGameManager.state_Set(f, cFishingGameManager.STATE_WAITING_FOR_BITE);
				return;
			}

		}
        else
			if (f.mCurrentState == cFishingGameManager.STATE_WAITING_FOR_BITE)
		{
			// While reeling, the reel animations play and the bite timer is held at 0. Reeling
			// constantly therefore prevents bites.
			if (f.mMinigame_IsReeling == true)
			{
				l.mSpineHelper_LureActual.play(cFishingGameManager.LURE_ANIMATION_WAITING_REEL, true);
				e.mSpineHelper_Base.play(cFishingGameManager.ENTITY_ANIMATION_REELING, true);
				f.mMinigame_WaitingForBite_TimeSinceLastReel = 0f;
				return;
			}
			else
			{
				l.mSpineHelper_LureActual.play(cFishingGameManager.LURE_ANIMATION_WAITING, true);
				e.mSpineHelper_Base.play(cFishingGameManager.ENTITY_ANIMATION_IDLE, true);

				// Bite chance rises with idle time. After 0.7 s it is 10% per 500 ms tick, after 5
				// s 20% per 500 ms tick, and after 10 s 30% per 250 ms tick.
				f.mMinigame_WaitingForBite_TimeSinceLastReel += deltaTimeIn;


				if (f.mMinigame_WaitingForBite_TimeSinceLastReel > 10f)
				{
					if (cUtil.isUniversalTimeActiveThisFrame_250ms())
					{
						if (cUtil.randomChance(0.3f))
						{
							cFishingGameManager.state_Set(f, cFishingGameManager.STATE_LURE_BIT); //should trigger climax..
							return;
						}
					}
				}
				else
					if (f.mMinigame_WaitingForBite_TimeSinceLastReel > 5f)
				{
					if (cUtil.isUniversalTimeActiveThisFrame_500ms())
					{
						if (cUtil.randomChance(0.2f))
						{
							cFishingGameManager.state_Set(f, cFishingGameManager.STATE_LURE_BIT); //should trigger climax..
							return;
						}
					}
				}
				else
					if (f.mMinigame_WaitingForBite_TimeSinceLastReel > 0.7f)
				{
					if (cUtil.isUniversalTimeActiveThisFrame_500ms())
					{
						if (cUtil.randomChance(0.1f))
						{
							cFishingGameManager.state_Set(f, cFishingGameManager.STATE_LURE_BIT); //should trigger climax..
							return;
						}
					}
				}
			}
		}
        else
			if (f.mCurrentState == cFishingGameManager.STATE_LURE_BIT)
		{
			// The bite window counts down while the controller pulses. If reeling has not moved
			// the game to catching in time, the bite is missed and the game ends.
			f.mMinigame_LureBit_TimeLeftSinceBit -= deltaTimeIn;

			if (cUtil.isUniversalTimeActiveThisFrame_250ms())
				p.mInputManager_Mem.mJoypadWrapper.vibration_Request(0.1f, 0.3f);

			if (f.mMinigame_LureBit_TimeLeftSinceBit <= 0f)
			{
				cFishingGameManager.deactivate_Now(f, cLanguage.FISHING_BITE_MISSED);
				return;
			}
		}
		else
			if (f.mCurrentState == cFishingGameManager.STATE_CATCHING)
		{
			// Runs the fish logic, then refreshes the catching window every frame.
			cFishingGameManager.state_FishUpdate(f, deltaTimeIn);
            p.mPlayerWindow.mWindow_Fishing_Catching.sync(false, false);
        }
    }

	/// <summary>
	/// Changes the fight sub-state and gives the random drivers new targets. Callers that pass
	/// false keep the horizontal driver's target, as used when leaving reeled-in or deadlock.
	/// </summary>
	public static void state_SetFishState(cFishingGameData f, int stateIn, bool setHorizonalRandom = true)
	{
		f.mMinigame_Catching_FishState = stateIn;

		// Swimming away faces the fish outward (direction 1) and gives it a random speed, tilt and
		// horizontal target.
		if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_SWIMMING_AWAY)
        {
			f.mMinigame_Catching_PercChanger_FishDirectionScaleX.setTarget(1f);
			f.mMinigame_Catching_PercChanger_FishVelocityRandom.setTarget(cUtil.randomFloat(cFishingGameManager.FISH_HORIZONTAL_SPEED_MULT, 1f));
			f.mMinigame_Catching_PercChanger_FishRotation_Random.setTarget(cUtil.randomFloat(0f, 2f) - 1f);
            if (setHorizonalRandom)
				f.mMinigame_Catching_PercChanger_FishHorizontal_Random.setTarget(cUtil.randomFloat(0f, 1f));

        }
        else
			if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_RESTING)
		{
			f.mMinigame_Catching_PercChanger_FishDirectionScaleX.setTarget(1f);
			f.mMinigame_Catching_PercChanger_FishVelocityRandom.setTarget(0f);

			f.mMinigame_Catching_PercChanger_FishRotation_Random.setTarget(cUtil.randomFloat(0f, 1f) - 0.5f);
			if (setHorizonalRandom)
				f.mMinigame_Catching_PercChanger_FishHorizontal_Random.setTarget(0f);
        }
        else
			if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_BEING_REELED_IN)
		{
			f.mMinigame_Catching_PercChanger_FishDirectionScaleX.setTarget(-1f);
			f.mMinigame_Catching_PercChanger_FishHeight_Random.setTarget(cUtil.randomFloat(8f, 10f) / 10f);
			f.mMinigame_Catching_PercChanger_FishVelocityRandom.setTarget(cUtil.randomFloat(cFishingGameManager.FISH_HORIZONTAL_SPEED_MULT, 1f));

			f.mMinigame_Catching_PercChanger_FishRotation_Random.setTarget(cUtil.randomFloat(0f, 1f) - 0.5f);

			if (setHorizonalRandom)
				f.mMinigame_Catching_PercChanger_FishHorizontal_Random.setTarget(cUtil.randomFloat(8f, 10f) / 10f);
			cFishingGameManager.sfx_Reeling(1f);
        }
        else
			if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_DEADLOCK)
		{
			f.mMinigame_Catching_PercChanger_FishRotation_Random.setTarget(cUtil.randomFloat(0.7f, 1f) * cUtil.randomFloat1orMinus1());

			cFishingGameManager.sfx_Fish_Snag();
        }
        else
			if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_COMPLETE)
		{
			// Completion starts a 1.2 s landing sequence. The exit-water sound flag is cleared so
			// it plays once.
			f.mCompleted_TimeLeftTillEnd_DoneSFX = false;

			f.mMinigame_Catching_PercChanger_FishRotation_Random.setTarget(-2f);
			f.mCompleted_TimeLeftTillEnd = 1.2f;
        }


    }

    /// <summary>
    /// Runs one frame of the fight for the current fish sub-state. Each state moves distance and
    /// stamina and may change state, and completion ends in requestComplete.
    /// </summary>
    public static void state_FishUpdate(cFishingGameData f, float deltaTimeIn)
    {
		cPlayer p = f.mLinkedPlayerData.mLinkedEntity.mControlledByPlayer;
		cEntity e = f.mLinkedPlayerData.mLinkedEntity;
		cFishingGameLure l = f.getLureGameObject();


		if (cUtil.isUniversalTimeActiveThisFrame_750ms())
		if (cUtil.checkChance(0.2f))
			cFishingGameManager.sfx_UnderwaterAmbience();

		// Swim velocity = 2.7 × fish speed × random speed × stamina. Example: 2.7 × 1.25 × 0.6 ×
		// 0.8 ≈ 1.62 units per second away. A tiring fish therefore slows down.
		if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_SWIMMING_AWAY)
        {
			float lSwimVelocity = cFishingGameManager.FISH_SPEED_MULT * f.mMinigame_Catching_FishSpeed * f.mMinigame_Catching_PercChanger_FishVelocityRandom.mCurrent * (f.mMinigame_Catching_FishStamina);
			state_FishUpdate_PercChangers(f, deltaTimeIn, lSwimVelocity, true, true, true, true);

			//move away..
			cFishingGameManager.modDistance(f, deltaTimeIn * (lSwimVelocity));
			// Stamina drains at up to 0.8 per second, scaled down by modStamina.
			cFishingGameManager.modStamina(f, deltaTimeIn * cFishingGameManager.FISHSTAMINA_AMOUNTTOGIVE_SWIMMINGAWAY); //tiring


			if (cUtil.isUniversalTimeActiveThisFrame_100ms())
				if (cUtil.randomChance(0.7f))
					cFishingGameManager.sfx_Fish_Swim(lSwimVelocity * 0.5f);

			//check end of rope
			if (f.mMinigame_Catching_DistanceFromPlayer >= f.mMinigame_Catching_MaxDistanceFromPlayer)
            {
				// Reaching the end of the line forces a deadlock. There is no return here, so the
				// stamina checks below can still replace it with resting in the same frame.
				cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_DEADLOCK);
			}


			//check stamina
			if (f.mMinigame_Catching_FishStamina <= 0f)
            {
				// An exhausted fish always rests. Lower stamina makes a random rest more likely:
				// 13% per 100 ms tick at or below 0.3, and 2% at or below 0.6.
				cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_RESTING);
				return;
			}
			else
				if (f.mMinigame_Catching_FishStamina <= 0.3f)
			{
				if (cUtil.isUniversalTimeActiveThisFrame_100ms())
				if (cUtil.randomChance(0.13f))
				{
						cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_RESTING);
						return;
				}
			}
			else
				if (f.mMinigame_Catching_FishStamina <= 0.6f)
			{
				if (cUtil.isUniversalTimeActiveThisFrame_100ms())
				if (cUtil.randomChance(0.02f))
				{
					cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_RESTING);
					return;
				}
			}
		}
        else
			if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_RESTING)
		{
			// Resting still applies the swim formula, but its speed driver heads to 0, so drift
			// away fades out.
			float lSwimVelocity = cFishingGameManager.FISH_SPEED_MULT * f.mMinigame_Catching_FishSpeed * f.mMinigame_Catching_PercChanger_FishVelocityRandom.mCurrent * (f.mMinigame_Catching_FishStamina);
			state_FishUpdate_PercChangers(f, deltaTimeIn, lSwimVelocity, false, true, true, false);

			//this setup should make fish rest randomly..
			cFishingGameManager.modDistance(f, deltaTimeIn * (lSwimVelocity));
			cFishingGameManager.modStamina(f, deltaTimeIn * cFishingGameManager.FISHSTAMINA_AMOUNTTOGIVE_RESTING);

			
			

			// Full stamina always ends the rest. Above 0.6 there is a 5% chance per tick to swim
			// again, and above 0.3 a 1.2% chance.
			if (f.mMinigame_Catching_FishStamina >= 1f)
			{
				//no more resting!
				cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_SWIMMING_AWAY);
				return;
			}
			else
				if (f.mMinigame_Catching_FishStamina > 0.6f)
			{
				if (cUtil.isUniversalTimeActiveThisFrame_100ms())
				if (cUtil.randomChance(0.05f))
				{
					//start swimming
					cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_SWIMMING_AWAY);
					return;
				}
			}
			else
				if (f.mMinigame_Catching_FishStamina > 0.3f)
			{
				if (cUtil.isUniversalTimeActiveThisFrame_100ms())
				if (cUtil.randomChance(0.012f))
				{
					//start swimming
					cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_SWIMMING_AWAY);
					return;
				}
			}
		}
        else
			if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_BEING_REELED_IN)
		{
			//just reeling away from failure state, continue a random state..
			if (f.mMinigame_IsReeling == false)
            {
				// Letting go of reel drops the fish back to swimming away or resting, chosen by
				// checkChance with 0.3.
				cFishingGameManager.state_SetFishState(f, (cUtil.checkChance(cFishingGameManager.FISH_HORIZONTAL_SPEED_MULT) ? cFishingGameManager.FISHSTATE_SWIMMING_AWAY : cFishingGameManager.FISHSTATE_RESTING), false);
				return;
			}

			if (cUtil.isUniversalTimeActiveThisFrame_100ms())
			if (cUtil.randomChance(0.7f))
				cFishingGameManager.sfx_Reeling(0.6f);

			// Reel velocity = 7 × rod reel speed × random speed × (1 − stamina), so a tired fish
			// comes in faster. Example: 7 × 1.12 × 0.8 × 0.75 ≈ 4.7 units per second toward the
			// player.
			float lSwimVelocity = cFishingGameManager.FISH_REELING_SPEED_MULT * f.mMinigame_Catching_ReelSpeed * f.mMinigame_Catching_PercChanger_FishVelocityRandom.mCurrent * (1f - f.mMinigame_Catching_FishStamina);
			state_FishUpdate_PercChangers(f, deltaTimeIn, lSwimVelocity, true, true, true, true);

			//move towards us..
			cFishingGameManager.modDistance(f, deltaTimeIn * (-lSwimVelocity));
			cFishingGameManager.modStamina(f, deltaTimeIn * cFishingGameManager.FISHSTAMINA_AMOUNTTOGIVE_REELINGIN);


			//check stamina
			if (f.mMinigame_Catching_FishStamina >= 1f)
			{
				// Stamina recovering while being reeled can snap the fight back into deadlock:
				// always at full stamina, 8% per tick at 0.8 or above, and 1% at 0.6 or above.
				cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_DEADLOCK);
				return;
			}
			else
				if (f.mMinigame_Catching_FishStamina >= 0.8f)
			{
				if (cUtil.isUniversalTimeActiveThisFrame_100ms())
				if (cUtil.randomChance(0.08f))
				{
						cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_DEADLOCK);
						return;
				}
			}
			else
				if (f.mMinigame_Catching_FishStamina >= 0.6f)
			{
				if (cUtil.isUniversalTimeActiveThisFrame_100ms())
				if (cUtil.randomChance(0.01f))
				{
						cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_DEADLOCK);
						return;
				}
			}

			//check if we got the fish
			if (f.mMinigame_Catching_DistanceFromPlayer <= 0f)
            {
				// Distance reaching 0 lands the fish. The completion sub-state then runs the
				// landing sequence.
				cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_COMPLETE);
				return;
            }
		}
        else
			if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_DEADLOCK)
		{
			//at the end of the line the fish may give up and rest, otherwise letting go of the reel ends the deadlock..
			if (f.mMinigame_Catching_DistanceFromPlayer >= f.mMinigame_Catching_MaxDistanceFromPlayer)
            {
				// At the end of the line, letting go does not end the deadlock. Only a 10% chance
				// per 500 ms tick lets the fish rest. Closer in, releasing reel frees it into
				// swimming away or resting.
				if (cUtil.isUniversalTimeActiveThisFrame_500ms())
				if (cUtil.checkChance(0.1f))
                {
					cFishingGameManager.state_SetFishState(f, cFishingGameManager.FISHSTATE_RESTING);
					return;
                }
            }
            else
			if (f.mMinigame_IsReeling == false)
			{
				cFishingGameManager.state_SetFishState(f, (cUtil.checkChance(cFishingGameManager.FISH_HORIZONTAL_SPEED_MULT) ? cFishingGameManager.FISHSTATE_SWIMMING_AWAY : cFishingGameManager.FISHSTATE_RESTING), false);
				return;
			}

			if (cUtil.isUniversalTimeActiveThisFrame_100ms())
			if (cUtil.randomChance(0.7f))
				cFishingGameManager.sfx_Fish_Snag();

			//freeze in place, wiggle..
			float lSwimVelocity = 0f;
			// The fish does not move. Its wiggle runs at 1.97× speed with a fixed rotation speed
			// of 19, while it regains stamina.
			state_FishUpdate_PercChangers(f, deltaTimeIn, lSwimVelocity, false, false, true, false, 1.97f, 19f);
			cFishingGameManager.modStamina(f, deltaTimeIn * cFishingGameManager.FISHSTAMINA_AMOUNTTOGIVE_DEADLOCK);

			//do damage to the line..
			cFishingGameManager.modLineStrength(f, deltaTimeIn * -1f);

			// The line loses up to 1 per second. At 0 the line breaks: the player gets got-away
			// experience, the game ends, and a dialog is shown.
			if (f.mMinigame_Catching_LineHP <= 0f)
			{
				cFishingGameManager.sfx_Line_Break();
				cFishingGameManager.expGive_FromFishGotAway(f);

				cFishingGameManager.deactivate_Now(f, cLanguage.FISHING_FAILED_LINEBROKE);
				if (p != null)
					cWindow_Message.mSpecificClassInstance.reqNew_OK(p, cLanguage.FISHING_FAILED_LINEBROKE, null, cLanguage.FISHING_FAILED_LINEBROKE_TITLE);
				return;
			}
		}
		else
			if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_COMPLETE)
		{
			// The rotation bounces between −2 and −1.2 at ten times normal speed, giving a
			// thrashing motion while the fish is landed.
			if (f.mMinigame_Catching_PercChanger_FishRotation_Random.updateLinear(deltaTimeIn * 10f) == false)
            {
				if (f.mMinigame_Catching_PercChanger_FishRotation_Random.mTarget == -2f)
					f.mMinigame_Catching_PercChanger_FishRotation_Random.setTarget(-1.2f);
                else
					f.mMinigame_Catching_PercChanger_FishRotation_Random.setTarget(-2f);
            }

			// The exit-water sound plays once, after 0.3 s, when the remaining time first drops
			// below 0.9.
			f.mCompleted_TimeLeftTillEnd -= deltaTimeIn;
			if (f.mCompleted_TimeLeftTillEnd < 0.9f)
				if (f.mCompleted_TimeLeftTillEnd_DoneSFX == false)
				{
					f.mCompleted_TimeLeftTillEnd_DoneSFX = true;
					cFishingGameManager.sfx_FishExitWater();
				}

			// When the timer runs out, requestComplete awards the catch and ends the game.
			if (f.mCompleted_TimeLeftTillEnd <= 0f)
				cFishingGameManager.requestComplete(f);
		}



		return;
	}

    /// <summary>
    /// Advances each random driver. When a driver reaches its target and its flag is set, it gets a
    /// new target suited to the current sub-state. Height and horizontal changes move at a pace set
    /// by fishMovementSpeedIn.
    /// </summary>
    private static void state_FishUpdate_PercChangers(cFishingGameData f, float deltaTimeIn, float fishMovementSpeedIn, bool newTargetOnDone_FishVelocity, bool newTargetOnDone_FishHeight, bool newTargetOnDone_FishRotation, bool newTargetOnDone_FishHorizontal, float overallSpeedMultIn = 1f, float rotationSpeedOverrideIn = -22f)
    {
		if (f.mMinigame_Catching_PercChanger_FishVelocityRandom.updateLinear(deltaTimeIn * overallSpeedMultIn) == false)
        {
			if (newTargetOnDone_FishVelocity)
				f.mMinigame_Catching_PercChanger_FishVelocityRandom.setTarget(cUtil.randomFloat(cFishingGameManager.FISH_HORIZONTAL_SPEED_MULT, 1f));
		}
		if (f.mMinigame_Catching_PercChanger_FishHeight_Random.updateLinear(deltaTimeIn * fishMovementSpeedIn * cFishingGameManager.FISH_HEIGHT_CHANGE_MULT * overallSpeedMultIn) == false)
		{
			if (newTargetOnDone_FishHeight)
			{
				if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_BEING_REELED_IN)
					f.mMinigame_Catching_PercChanger_FishHeight_Random.setTarget(cUtil.randomFloat(800f, 1000f) / 1000f);
                else
					f.mMinigame_Catching_PercChanger_FishHeight_Random.setTarget(cUtil.randomFloat(0f, 1000f) / 1000f);
			}
		}
		// −22 means no override. Rotation speed is then (speed + 0.4) × 2.8, so even a still fish
		// turns at 1.12. In deadlock the new tilt flips to the side opposite the previous target.
		if (f.mMinigame_Catching_PercChanger_FishRotation_Random.updateLinear(deltaTimeIn * ( rotationSpeedOverrideIn == -22f ? ((fishMovementSpeedIn+0.4f) * cFishingGameManager.FISH_ROTATION_SPEED_MULT) : rotationSpeedOverrideIn ) * overallSpeedMultIn) == false)
		{
			if (newTargetOnDone_FishRotation)
			{
				if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_SWIMMING_AWAY)
					f.mMinigame_Catching_PercChanger_FishRotation_Random.setTarget(cUtil.randomFloat(0f, 2f) - 1f);
                else
					if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_DEADLOCK)
					f.mMinigame_Catching_PercChanger_FishRotation_Random.setTarget(cUtil.randomFloat(0.7f, 1f) * (f.mMinigame_Catching_PercChanger_FishRotation_Random.mTarget < 0f ? 1f : -1f));
                else
					f.mMinigame_Catching_PercChanger_FishRotation_Random.setTarget(cUtil.randomFloat(0f, 1f) - 0.5f);
            }
		}
		if (f.mMinigame_Catching_PercChanger_FishHorizontal_Random.updateLinear(deltaTimeIn * fishMovementSpeedIn * cFishingGameManager.FISH_HORIZONTAL_SPEED_MULT * overallSpeedMultIn) == false)
		{
			if (newTargetOnDone_FishHorizontal)
			{
				if (f.mMinigame_Catching_FishState == cFishingGameManager.FISHSTATE_SWIMMING_AWAY)
					f.mMinigame_Catching_PercChanger_FishHorizontal_Random.setTarget((cUtil.randomFloat(0f, 1000f) / 1000f));
                else
					f.mMinigame_Catching_PercChanger_FishHorizontal_Random.setTarget((cUtil.randomFloat(8f, 10f) / 10f));
            }
		}

		// The facing-direction driver is never given a new target here. It only eases toward what
		// state_SetFishState last set.
		f.mMinigame_Catching_PercChanger_FishDirectionScaleX.updateLinear(deltaTimeIn * FISH_DIRECTIONSCALE_PERCCHANGER_SPEED_MULT * overallSpeedMultIn);
	}
    #endregion
    #region Updaters

    /// <summary>
    /// Per-frame entry point. It updates the fishing game of every active, player-controlled entity
    /// in the save that has fishing data.
    /// </summary>
    public static void updateManual()
	{

		cEntity e = null;
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
        {
			e = cGameSaveManager.mPlayerEntitiesInGameSave[i];
            if (e != null && e.mPlayerData != null && e.mIsActive == true && e.mControlledByPlayer != null && e.mPlayerData.mFishingGameData != null)
            {
				updateManual_Sub(e.mPlayerData.mFishingGameData);

			}
		}


		return;
	}


	/// <summary>
	/// Skips inactive games. A game whose entity is gone or no longer player-controlled is shut
	/// down instead of updated.
	/// </summary>
	private static void updateManual_Sub(cFishingGameData f)
	{
		if (f.isActive() == false)
			return;

		if (f.mLinkedPlayerData.mLinkedEntity == null || f.mLinkedPlayerData.mLinkedEntity.mControlledByPlayer == null)
        {
			cFishingGameManager.deactivate_Now(f);
			return;
        }

		// Frame time is scaled by the generic timer multiplier before it drives every countdown
		// and driver in the state machine.
		cFishingGameManager.state_Update(f, Time.deltaTime * cGameTimer.mTimerMult_Generic);

		return;
	}

	#endregion
}
