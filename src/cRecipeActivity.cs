/*
 * Keeps a static, growable pool of crafting sessions and drives each one per frame. A session is
 * claimed with findFree, then set up in order. startActivity resets it and rolls the good band.
 * startActivity_SetItemSlot_AddPointsNow is called once per window slot to record ingredients,
 * buffs and points. startActivity_FinishedAllSetup then applies skill speed and centres the
 * cursor. After that, updateStatic advances every active session and refreshes open crafting
 * windows. Each finished item spends ingredients through ingredients_SpendForOne and may complete
 * the session.
 */
using UnityEngine;

/// <summary>
/// One crafting session at a station. It keeps running when its window is closed. Minigame: the
/// cursor (mMinigamePercChanger) sinks toward mMinigame_Cursor_MinAmount and each press of the
/// action button lifts it. Below mBar_Threshold_TooLow work goes slowly; above
/// mBar_Threshold_TooHigh the current item's chance of success drops; inside the band it rises.
/// Each finished item rolls that chance, spends its ingredients, and the session completes after
/// mQuantityMax items.
/// </summary>
public class cRecipeActivity
{
	/// <summary>
	/// mState moves to COMPLETE when the last item finishes or activityCancel is called, and
	/// setActive(false) returns it to CRAFTING.
	/// </summary>
	public const int STATE_CRAFTING = 0;
	public const int STATE_COMPLETE = 1;

	/// <summary>
	/// Seconds per item at speed 1 and craft speed mult 1; inside the band, progress rises by a
	/// third each second.
	/// </summary>
	public const float TIME_PER_ITEM = 3f;
	/// <summary>
	/// The target sinks 0.35 per second and each press raises it 0.18, so about two presses a
	/// second hold the cursor steady.
	/// </summary>
	public const float CURSOR_SINK_PER_SECOND = 0.35f;
	public const float CURSOR_PUSH = 0.18f;
	public const float CURSOR_SPEED = 2.5f;
	public const float PROGRESS_MULT_TOOLOW = 0.25f;
	/// <summary>
	/// The per-item success multiplier stays within 0.2 and 12. It falls 0.5 per second above the
	/// band and rises 3.5 per second inside it.
	/// </summary>
	public const float CHANCEMULT_MIN = 0.2f;
	public const float CHANCEMULT_MAX = 12f;
	public const float CHANCEMULT_RISE_PER_SECOND = 3.5f;

	/// <summary>
	/// Slots are reused rather than removed; mRecipeActivityContainerTotal counts filled slots.
	/// </summary>
	public static cRecipeActivity[] mRecipeActivityContainer = new cRecipeActivity[4];
	public static int mRecipeActivityContainerTotal;

	public bool mIsActive;
	public int mState;
	public bool mIsCompleteAndNotBeenGUISyncedYet;
	public cMapPosition mMapPosition_Mem = new cMapPosition();
	public cRecipeData mRecipe;
	public int mQuantitySoFar_Int;
	public int mQuantityMax;
	public int mSourePlayerType_WhoStartedTheCraft;
	public float mCurrentOne_Progress;

	public float mBar_Threshold_TooLow;
	public float mBar_Threshold_TooHigh;
	/// <summary>
	/// Cursor position from 0 to 1; updateLinear moves it toward its target at CURSOR_SPEED per
	/// second.
	/// </summary>
	public cPercChanger mMinigamePercChanger = new cPercChanger(0f, CURSOR_SPEED);
	public float mMinigame_BaseChanceOfSuccess;
	public float mMinigame_CurrentOneChanceOfSuccessMult = 1f;
	public float mMinigame_CraftSpeedMult = 1f;
	public float mMinigame_Cursor_MinAmount;
	public float mMinigame_CurrentPointsLeft;
	public float mMinigame_Cursor_SpeedFluctuationAmount;

	public float mSkillExpReward_Base;
	public float mSkillExpReward_FromAttempts;
	public float mSkillExpReward_FromAttempts_GivenThroughout;
	public float mSkillExpReward_ExpPerAttemptCalc;

	public float mBuff_YieldDoubleChance;
	public float mBuff_SuccessRateMult = 1f;
	public cBuff[] mBuff_UniqueItemBuffsToGiveItem = new cBuff[4];
	public int mBuff_UniqueItemBuffsToGiveItem_Total;

	public cRecipeActivityItem mRecipeItem_Result = new cRecipeActivityItem();
	public cRecipeActivityItem[] mRecipeItem_Ingredients = new cRecipeActivityItem[8];
	public int mTotalIngredientCount;

	//! STATIC -------
	public static cRecipeActivity findFree()
	{
		// Returns the first inactive session, or appends a new one and doubles the array when full
		// (4 to 8). The returned session is not yet active; startActivity activates it.
		for (int i = 0; i < mRecipeActivityContainerTotal; i++)
		{
			if (!mRecipeActivityContainer[i].mIsActive) { return mRecipeActivityContainer[i]; }
		}
		if (mRecipeActivityContainerTotal >= mRecipeActivityContainer.Length)
		{
			System.Array.Resize(ref mRecipeActivityContainer, mRecipeActivityContainer.Length * 2);
		}
		cRecipeActivity r = new cRecipeActivity();
		mRecipeActivityContainer[mRecipeActivityContainerTotal++] = r;
		return r;
	}

	public static cRecipeActivity findFromMapPosition(cMapPosition p)
	{
		if (p == null) { return null; }
		for (int i = 0; i < mRecipeActivityContainerTotal; i++)
		{
			cRecipeActivity r = mRecipeActivityContainer[i];
			// A station finds its running session by map index plus isInRange with tolerance 0.2,
			// 0.2.
			if (r.mIsActive && r.mMapPosition_Mem.mMapIndex == p.mMapIndex && r.mMapPosition_Mem.isInRange(p, 0.2f, 0.2f)) { return r; }
		}
		return null;
	}

	public static void resetToEmpty_ForNewGame()
	{
		for (int i = 0; i < mRecipeActivityContainerTotal; i++)
		{
			// Sessions are deactivated but kept, so a new game reuses the pooled objects.
			mRecipeActivityContainer[i].setActive(false);
		}
	}

	/// <summary>
	/// Runs every active session, then refreshes each open crafting window showing one.
	/// </summary>
	public static void updateStatic()
	{
		// Time.deltaTime is read once, so every session advances by the same step.
		float dt = Time.deltaTime;
		for (int i = 0; i < mRecipeActivityContainerTotal; i++)
		{
			if (mRecipeActivityContainer[i].mIsActive) { mRecipeActivityContainer[i].update(dt); }
		}
		// Windows are synced after all sessions update, so they show this frame's state.
		for (int k = 0; k < cPlayer.mStaticContainer_TotalPlayers; k++)
		{
			cPlayer p = cPlayer.mStaticContainer_Array[k];
			if (p != null && p.mIsActive_ && p.mPlayerWindow != null && p.mPlayerWindow.mWindow_Crafting != null && p.mPlayerWindow.mWindow_Crafting.mIsActive && p.mPlayerWindow.mWindow_Crafting.mRecipeActivity != null)
			{
				p.mPlayerWindow.mWindow_Crafting.sync_Minigame();
			}
		}
	}

	//! LIFECYCLE -------
	public void setActive(bool valIn)
	{
		mIsActive = valIn;
		if (!valIn)
		{
			// Ingredient and buff counts are reset, but the old array entries stay until new ones
			// overwrite them.
			mRecipe = null;
			mState = STATE_CRAFTING;
			mIsCompleteAndNotBeenGUISyncedYet = false;
			mTotalIngredientCount = 0;
			mBuff_UniqueItemBuffsToGiveItem_Total = 0;
			mRecipeItem_Result.reset();
		}
	}

	public void startActivity(cWindow_Crafting w, cRecipeData recipeIn, int quantityIn, cPlayerData playerDataIn)
	{
		// Deactivating first clears leftovers from an earlier session before the new values go in.
		setActive(false);
		setActive(true);
		mRecipe = recipeIn;
		// A quantity of 0 or less still makes one item.
		mQuantityMax = Mathf.Max(1, quantityIn);
		mQuantitySoFar_Int = 0;
		mCurrentOne_Progress = 0f;
		mSourePlayerType_WhoStartedTheCraft = playerDataIn != null ? playerDataIn.mPlayerType : 0;
		mRecipeItem_Result.mItemData = recipeIn.mResult;
		if (w != null && w.mMapPosition_Source_Mem != null) { mMapPosition_Mem.set(w.mMapPosition_Source_Mem); }

		// Harder recipes get a narrower good band.
		float width = Mathf.Clamp(0.4f - recipeIn.mDifficulty * 0.25f, 0.12f, 0.4f);
		// Example: difficulty 0.4 gives width 0.3, so TooLow is drawn between 0.3 and 0.6 and
		// TooHigh is 0.3 above it, at most 0.9. Difficulty 1.12 or more hits the 0.12 floor.
		mBar_Threshold_TooLow = cUtil.randomFloat(0.3f, 0.9f - width);
		mBar_Threshold_TooHigh = mBar_Threshold_TooLow + width;

		// Without player data, the base chance is 0.5.
		mMinigame_BaseChanceOfSuccess = playerDataIn != null ? cFormulaManagerTQ.craft_GetChanceOfSuccess(recipeIn, playerDataIn, 1f) : 0.5f;
		mMinigame_CurrentOneChanceOfSuccessMult = 1f;
		mMinigame_CraftSpeedMult = 1f;
		mMinigame_Cursor_MinAmount = 0f;
		mMinigame_CurrentPointsLeft = 0f;
		mMinigame_Cursor_SpeedFluctuationAmount = 0f;
		// Example: skill level 10 and difficulty 0.5 give (5+20)*1.5 = 37.5 base exp, so 3.75 per
		// good press or successful item.
		mSkillExpReward_Base = (5f + recipeIn.mRelatedSkillLevel * 2f) * (1f + recipeIn.mDifficulty);
		mSkillExpReward_ExpPerAttemptCalc = mSkillExpReward_Base * 0.1f;
		mSkillExpReward_FromAttempts = 0f;
		mSkillExpReward_FromAttempts_GivenThroughout = 0f;
		mBuff_YieldDoubleChance = 0f;
		mBuff_SuccessRateMult = 1f;
		mMinigamePercChanger.setCurrentAndTarget_AsSame(0f);
	}

	/// <summary>
	/// Hands one crafting-window slot's items to the session. Buff items apply their craft buff
	/// (1: chance of a double yield, 2: success rate mult); on point-based recipes the others add
	/// their craft points.
	/// </summary>
	public void startActivity_SetItemSlot_AddPointsNow(int slotIndexIn, cItemData itemDataIn, long quantityIn, cSkill skillIn)
	{
		// The ingredient array doubles when full; each call adds one entry.
		if (mTotalIngredientCount >= mRecipeItem_Ingredients.Length)
		{
			System.Array.Resize(ref mRecipeItem_Ingredients, mRecipeItem_Ingredients.Length * 2);
		}
		cRecipeActivityItem it = new cRecipeActivityItem();
		mRecipeItem_Ingredients[mTotalIngredientCount++] = it;
		it.mItemData = itemDataIn;
		it.mQuantityCurrent = quantityIn;
		it.mIndexInCraftingWindow = slotIndexIn;
		cRecipeData_Ingredient ingredient = mRecipe.findIngredient(itemDataIn);
		// Items not listed in the recipe need 0 per item, so fixed-ingredient spending leaves them
		// untouched.
		it.mQuantity_NeededPerEach1RecipeItem = ingredient != null ? ingredient.mQuantityNeeded : 0;

		cItemData_CraftData c = itemDataIn.mCraftData_CanBeNull;
		if (c == null) { return; }
		if (c.isBuff())
		{
			// Double-yield potencies add, while success-rate potencies multiply: two slots of 1.5
			// give 2.25x.
			if (c.mCraftBuff == 1) { mBuff_YieldDoubleChance += c.mPotency; }
			else if (c.mCraftBuff == 2) { mBuff_SuccessRateMult *= c.mPotency; }
		}
		else if (mRecipe.mType == cRecipeData.POINT_BASED)
		{
			bool matched = false;
			it.mPointsPerItem_AtTimeOfStartActivity = cFormulaManagerTQ.craft_CalculateCraftPointsBasedOnItem(c, 1L, mRecipe.mIngredients_PointsBased_ItemCraftType_Priority, skillIn, ref matched);
			// Points for one item times the slot quantity; the pool counts down as items are made
			// and can end the session.
			mMinigame_CurrentPointsLeft += it.mPointsPerItem_AtTimeOfStartActivity * quantityIn;
		}
	}

	public void buffs_AddUnique(int buffTypeIn, float amountIn, cElementData elementIn, cAction actionIn)
	{
		if (mBuff_UniqueItemBuffsToGiveItem_Total >= mBuff_UniqueItemBuffsToGiveItem.Length)
		{
			System.Array.Resize(ref mBuff_UniqueItemBuffsToGiveItem, mBuff_UniqueItemBuffsToGiveItem.Length * 2);
		}
		// A null element is stored as index 0.
		cBuff b = new cBuff(buffTypeIn, amountIn, elementIn != null ? elementIn.mIndexInDatabase : 0);
		b.mActionOnHit = actionIn;
		mBuff_UniqueItemBuffsToGiveItem[mBuff_UniqueItemBuffsToGiveItem_Total++] = b;
	}

	/// <summary>
	/// Skill speeds the work up, and the skill's sporadic amount makes the good band jump.
	/// </summary>
	public void startActivity_FinishedAllSetup(cPlayerData playerDataIn)
	{
		if (playerDataIn != null && mRecipe.mRelatedSkill != null)
		{
			// Work is 2% faster per skill level, so level 10 gives 1.2.
			mMinigame_CraftSpeedMult = 1f + playerDataIn.mSkill[mRecipe.mRelatedSkill.mIndexInDatabase].mLevel * 0.02f;
		}
		if (mRecipe.mRelatedSkill != null)
		{
			mMinigame_Cursor_SpeedFluctuationAmount = mRecipe.mRelatedSkill.mCrafting_MinigameSparadicBehaviourAmount;
		}
		// The cursor starts mid-band, e.g. at 0.55 for a band from 0.4 to 0.7.
		mMinigamePercChanger.setCurrentAndTarget_AsSame((mBar_Threshold_TooLow + mBar_Threshold_TooHigh) * 0.5f);
		mState = STATE_CRAFTING;
	}

	/// <summary>
	/// Stops the session; made items and unspent ingredients wait to be collected.
	/// </summary>
	public void activityCancel()
	{
		// Only a crafting session changes, so a second cancel leaves the GUI flag alone.
		if (mState == STATE_CRAFTING)
		{
			mState = STATE_COMPLETE;
			mIsCompleteAndNotBeenGUISyncedYet = true;
		}
	}

	public bool isComplete()
	{
		return mState == STATE_COMPLETE;
	}

	//! MINIGAME -------
	/// <summary>
	/// The action button: lifts the cursor; a press that lands in the good band earns attempt exp.
	/// </summary>
	public void minigame_Action()
	{
		if (mState != STATE_CRAFTING) { return; }
		// The target is raised and tested, not the current cursor, so credit depends on where the
		// press aims; the target is capped at 1.
		float target = Mathf.Min(1f, mMinigamePercChanger.mTarget + CURSOR_PUSH);
		mMinigamePercChanger.setTarget(target);
		if (target >= mBar_Threshold_TooLow && target <= mBar_Threshold_TooHigh)
		{
			mSkillExpReward_FromAttempts += mSkillExpReward_ExpPerAttemptCalc;
		}
	}

	/// <summary>
	/// 0 below the good band, 1 inside, 2 above.
	/// </summary>
	public int minigame_GetZone()
	{
		float c = mMinigamePercChanger.mCurrent;
		// The band edges count as inside.
		return c < mBar_Threshold_TooLow ? 0 : (c > mBar_Threshold_TooHigh ? 2 : 1);
	}

	public void update(float dt)
	{
		// Nothing runs until startActivity has set mRecipe.
		if (mState != STATE_CRAFTING || mRecipe == null) { return; }

		// Per-frame chance is amount*dt*0.5: amount 1 at 60 fps is about 0.83%, roughly one jump
		// every two seconds. The band keeps its width but restarts between 0.2 and 1 minus the
		// width.
		if (mMinigame_Cursor_SpeedFluctuationAmount > 0f && cUtil.randomChance(mMinigame_Cursor_SpeedFluctuationAmount * dt * 0.5f))
		{
			float width = mBar_Threshold_TooHigh - mBar_Threshold_TooLow;
			mBar_Threshold_TooLow = cUtil.randomFloat(0.2f, 1f - width);
			mBar_Threshold_TooHigh = mBar_Threshold_TooLow + width;
		}
		// The target sinks, floored at mMinigame_Cursor_MinAmount; the visible cursor then chases
		// it.
		mMinigamePercChanger.setTarget(Mathf.Max(mMinigame_Cursor_MinAmount, mMinigamePercChanger.mTarget - CURSOR_SINK_PER_SECOND * dt));
		mMinigamePercChanger.updateLinear(dt);

		float speed = 1f;
		int zone = minigame_GetZone();
		// Below the band, progress runs at a quarter speed. Above it, progress runs at full speed
		// but the success multiplier falls.
		if (zone == 0) { speed = PROGRESS_MULT_TOOLOW; }
		else if (zone == 2) { mMinigame_CurrentOneChanceOfSuccessMult = Mathf.Max(CHANCEMULT_MIN, mMinigame_CurrentOneChanceOfSuccessMult - dt * 0.5f); }
		else { mMinigame_CurrentOneChanceOfSuccessMult = Mathf.Min(CHANCEMULT_MAX, mMinigame_CurrentOneChanceOfSuccessMult + dt * CHANCEMULT_RISE_PER_SECOND); }

		// Example: inside the band with craft speed mult 1.2, each item takes 3/1.2 = 2.5 s.
		mCurrentOne_Progress += dt * speed * mMinigame_CraftSpeedMult / TIME_PER_ITEM;
		// Any overshoot past 1 is dropped, because item_Finish resets progress to 0.
		if (mCurrentOne_Progress >= 1f)
		{
			item_Finish();
		}
	}

	void item_Finish()
	{
		mCurrentOne_Progress = 0f;
		// Chance = base * per-item mult * buff mult, clamped to 0..1; base 0.4 with mult 2 and
		// buff 1.5 gives 1.2, a sure success.
		bool success = cUtil.randomChance(Mathf.Clamp01(mMinigame_BaseChanceOfSuccess * mMinigame_CurrentOneChanceOfSuccessMult * mBuff_SuccessRateMult));
		// Ingredients are spent whether or not the item succeeds.
		ingredients_SpendForOne();
		mQuantitySoFar_Int++;
		if (success)
		{
			// A successful double-yield roll adds two to the result.
			mRecipeItem_Result.mQuantityCurrent += cUtil.randomChance(mBuff_YieldDoubleChance) ? 2L : 1L;
			mSkillExpReward_FromAttempts_GivenThroughout += mSkillExpReward_ExpPerAttemptCalc;
			// A recipe found by experimenting is learned by making it.
			if (mRecipe.isLocked() && mRecipe.mLock.mLockType == cLock.LOCKTYPE_CRAFT_EXPERIMENT)
			{
				mRecipe.mLock.mIsLocked = false;
			}
		}
		// Each item starts its multiplier fresh at 1.
		mMinigame_CurrentOneChanceOfSuccessMult = 1f;
		// Point-based sessions also end once their points run out, even before mQuantityMax.
		if (mQuantitySoFar_Int >= mQuantityMax || (mRecipe.mType == cRecipeData.POINT_BASED && mMinigame_CurrentPointsLeft <= 0f))
		{
			mState = STATE_COMPLETE;
			mIsCompleteAndNotBeenGUISyncedYet = true;
		}
	}

	/// <summary>
	/// Fixed ingredients spend their per-item quantity. Point-based recipes spend the points one
	/// item needs, taking the weakest items first.
	/// </summary>
	void ingredients_SpendForOne()
	{
		// Fixed ingredients are floored at 0 rather than going negative.
		if (mRecipe.mType != cRecipeData.POINT_BASED)
		{
			for (int i = 0; i < mTotalIngredientCount; i++)
			{
				cRecipeActivityItem it = mRecipeItem_Ingredients[i];
				if (it != null) { it.mQuantityCurrent = System.Math.Max(0L, it.mQuantityCurrent - it.mQuantity_NeededPerEach1RecipeItem); }
			}
			return;
		}
		float needed = mRecipe.mIngredients_PointsBased_PointsRequired;
		// The full point cost is taken from the pool up front, before items pay it.
		mMinigame_CurrentPointsLeft -= needed;
		while (needed > 0f)
		{
			cRecipeActivityItem weakest = null;
			for (int i = 0; i < mTotalIngredientCount; i++)
			{
				cRecipeActivityItem it = mRecipeItem_Ingredients[i];
				if (it == null) { continue; }
				// The flag is cleared on every item each pass and set only on the one chosen.
				it.mPointsBased_WeakestFoundCheck = false;
				if (it.mQuantityCurrent > 0L && it.mPointsPerItem_AtTimeOfStartActivity > 0f && (weakest == null || it.mPointsPerItem_AtTimeOfStartActivity < weakest.mPointsPerItem_AtTimeOfStartActivity))
				{
					weakest = it;
				}
			}
			// If no item still holds points, the rest of the need goes unpaid.
			if (weakest == null) { return; }
			weakest.mPointsBased_WeakestFoundCheck = true;
			// Example: with 10 points needed and the weakest item worth 3 with 5 left, ceil(10/3)
			// = 4 items are taken and the need falls to -2, ending the loop. If the weakest runs
			// out first, the next weakest covers the rest.
			long n = System.Math.Min(weakest.mQuantityCurrent, (long)Mathf.Ceil(needed / weakest.mPointsPerItem_AtTimeOfStartActivity));
			weakest.mQuantityCurrent -= n;
			needed -= n * weakest.mPointsPerItem_AtTimeOfStartActivity;
		}
	}
}
