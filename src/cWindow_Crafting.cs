/*
 * Drives a crafting station window through two phases, keyed on whether mRecipeActivity is set.
 * With no session, the player fills six item slots. recipe_Resolve then picks a recipe, either the
 * chosen one or one matched from the slot contents. syncFull computes the craftable maximum and
 * clamps the requested quantity, and Start hands off to cGameChanger. With a session, the slots
 * are frozen and drawn from the session's ingredients, while sync_Minigame drives the action,
 * cancel and collect buttons and the progress text. setModuleAndSkill picks the station's text set
 * and skill; item checks and recipe matching both depend on mRelatedSkillData.
 */
using TMPro;
using UnityEngine;

/// <summary>
/// Crafting at a station. Before a craft: item slots (dragged in or picked from a recipe), a
/// quantity and Start. During one it shows the bound cRecipeActivity's minigame (action button,
/// cursor zone and progress); when that completes, Collect hands out the result.
/// </summary>
public class cWindow_Crafting : cWindow
{
	/// <summary>
	/// The slot arrays and slot loops all use this count, and the scene needs children slots/slot0
	/// to slots/slot5.
	/// </summary>
	public const int SLOTS_TOTAL = 6;

	/// <summary>
	/// Holds the item kind per slot and two per-slot quantity arrays: inventory counts used only
	/// for the maximum calculation, and baked quantities that are reset to 0 while idle and
	/// whenever a slot changes.
	/// </summary>
	[System.NonSerialized] public cWindow_Crafting_ItemDataSlots mItemDataSlots = new cWindow_Crafting_ItemDataSlots(SLOTS_TOTAL);
	[System.NonSerialized] public cGUIButton_InvSlot[] mInvSlots = new cGUIButton_InvSlot[SLOTS_TOTAL];
	/// <summary>
	/// mRecipeResolvedCurrent is the recipe the window actually uses. It is the explicit pick in
	/// mRecipeChosen, a recipe matched from the slots, or the session's recipe.
	/// </summary>
	[System.NonSerialized] public cRecipeData mRecipeResolvedCurrent;
	[System.NonSerialized] public cRecipeData mRecipeChosen;
	[System.NonSerialized] public cRecipeActivity mRecipeActivity;
	/// <summary>
	/// syncFull clamps this to 1..mMaxQuantityCraftable while idle, or to 0 when nothing is
	/// craftable.
	/// </summary>
	[System.NonSerialized] public int mCurrentRequestedQuantity;
	[System.NonSerialized] public int mMaxQuantityCraftable;
	/// <summary>
	/// A single reused object, overwritten each time a station position is passed in.
	/// </summary>
	[System.NonSerialized] public cMapPosition mMapPosition_Source_Mem;
	[System.NonSerialized] public cSkillData mRelatedSkillData;

	[System.NonSerialized] public cWindow_CraftingModule mModule_Current;
	/// <summary>
	/// Each module bundles the title, Start label and action label, plus the low, mid and high zone
	/// texts shown during the minigame.
	/// </summary>
	[System.NonSerialized] public cWindow_CraftingModule mModule_Alchemy = new cWindow_CraftingModule(cLanguage.CRAFT_WINDOWTITLE_ALCHEMY, cLanguage.CRAFT_STARTBUTTON_ALCHEMY, cLanguage.CRAFT_MINIGAME_ALCHEMY_ACTIONBUTTON, cLanguage.CRAFT_MINIGAME_ALCHEMY_LOW, cLanguage.CRAFT_MINIGAME_ALCHEMY_MID, cLanguage.CRAFT_MINIGAME_ALCHEMY_HIGH);
	[System.NonSerialized] public cWindow_CraftingModule mModule_ArmourSmith = new cWindow_CraftingModule(cLanguage.CRAFT_WINDOWTITLE_ARMOURSMITH, cLanguage.CRAFT_STARTBUTTON_ARMOURSMITH, cLanguage.CRAFT_MINIGAME_ARMOURSMITH_ACTIONBUTTON, cLanguage.CRAFT_MINIGAME_ARMOURSMITH_LOW, cLanguage.CRAFT_MINIGAME_ARMOURSMITH_MID, cLanguage.CRAFT_MINIGAME_ARMOURSMITH_HIGH);
	[System.NonSerialized] public cWindow_CraftingModule mModule_Cooking = new cWindow_CraftingModule(cLanguage.CRAFT_WINDOWTITLE_COOKING, cLanguage.CRAFT_STARTBUTTON_COOKING, cLanguage.CRAFT_MINIGAME_COOKING_ACTIONBUTTON, cLanguage.CRAFT_MINIGAME_COOKING_LOW, cLanguage.CRAFT_MINIGAME_COOKING_MID, cLanguage.CRAFT_MINIGAME_COOKING_HIGH);
	[System.NonSerialized] public cWindow_CraftingModule mModule_JewelCraft = new cWindow_CraftingModule(cLanguage.CRAFT_WINDOWTITLE_JEWELCRAFT, cLanguage.CRAFT_STARTBUTTON_JEWELCRAFT, cLanguage.CRAFT_MINIGAME_JEWELCRAFT_ACTIONBUTTON, cLanguage.CRAFT_MINIGAME_JEWELCRAFT_LOW, cLanguage.CRAFT_MINIGAME_JEWELCRAFT_MID, cLanguage.CRAFT_MINIGAME_JEWELCRAFT_HIGH);
	[System.NonSerialized] public cWindow_CraftingModule mModule_MagicWeaving = new cWindow_CraftingModule(cLanguage.CRAFT_WINDOWTITLE_MAGICWEAVING, cLanguage.CRAFT_STARTBUTTON_MAGICWEAVING, cLanguage.CRAFT_MINIGAME_MAGICWEAVING_ACTIONBUTTON, cLanguage.CRAFT_MINIGAME_MAGICWEAVING_LOW, cLanguage.CRAFT_MINIGAME_MAGICWEAVING_MID, cLanguage.CRAFT_MINIGAME_MAGICWEAVING_HIGH);
	[System.NonSerialized] public cWindow_CraftingModule mModule_Smelting = new cWindow_CraftingModule(cLanguage.CRAFT_WINDOWTITLE_SMELTING, cLanguage.CRAFT_STARTBUTTON_SMELTING, cLanguage.CRAFT_MINIGAME_SMELTING_ACTIONBUTTON, cLanguage.CRAFT_MINIGAME_SMELTING_LOW, cLanguage.CRAFT_MINIGAME_SMELTING_MID, cLanguage.CRAFT_MINIGAME_SMELTING_HIGH);
	[System.NonSerialized] public cWindow_CraftingModule mModule_WeaponSmith = new cWindow_CraftingModule(cLanguage.CRAFT_WINDOWTITLE_WEAPONSMITH, cLanguage.CRAFT_STARTBUTTON_WEAPONSMITH, cLanguage.CRAFT_MINIGAME_WEAPONSMITH_ACTIONBUTTON, cLanguage.CRAFT_MINIGAME_WEAPONSMITH_LOW, cLanguage.CRAFT_MINIGAME_WEAPONSMITH_MID, cLanguage.CRAFT_MINIGAME_WEAPONSMITH_HIGH);

	private cGUIButton mButton_Close, mButton_Start, mButton_Action, mButton_Collect, mButton_Cancel, mButton_Recipe, mButton_QuantityUp, mButton_QuantityDown;
	private TextMeshProUGUI mText_Title, mText_Recipe, mText_Quantity, mText_Minigame;

	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mWindowType = 1;
	}

	private void Start()
	{
		if (!mIsActive) { gameObject.SetActive(false); }
	}

	public override void fullyInit()
	{
		if (mHasFullyInit) { return; }
		mHasFullyInit = true;
		mPositionAnchorX = 0f;
		backdrop_Create(transform.Find("backdrop"));
		mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);
		mButton_Start = button_CreateFromUIImageTransform(transform.Find("buttonStart"), null, 0, 2);
		mButton_Action = button_CreateFromUIImageTransform(transform.Find("buttonAction"), null, 0, 2);
		mButton_Collect = button_CreateFromUIImageTransform(transform.Find("buttonCollect"), null, 0, 2);
		mButton_Cancel = button_CreateFromUIImageTransform(transform.Find("buttonCancel"), null, 0, 2);
		mButton_Recipe = button_CreateFromUIImageTransform(transform.Find("buttonRecipe"), null, 0, 2);
		mButton_QuantityUp = button_CreateFromUIImageTransform(transform.Find("buttonQuantityUp"), null, 0, 2);
		mButton_QuantityDown = button_CreateFromUIImageTransform(transform.Find("buttonQuantityDown"), null, 0, 2);
		mButton_Collect.setText(cLanguage.GUI_CRAFT_COLLECT);
		mButton_QuantityUp.setText("+");
		mButton_QuantityDown.setText("-");
		for (int i = 0; i < SLOTS_TOTAL; i++)
		{
			// Each slot button records its index, which the click and swap handlers use to index
			// mItemDataSlots.
			mInvSlots[i] = button_CreateFromUIImageTransform_AsInvSlot(transform.Find("slots/slot" + i));
			mInvSlots[i].mSlotPosition = i;
			mInvSlots[i].joypad_CreateExtension();
		}
		mText_Title = text_Find("textTitle");
		mText_Recipe = text_Find("textRecipe");
		mText_Quantity = text_Find("textQuantity");
		mText_Minigame = text_Find("textMinigame");
		joypad_CreateExtension(0);
		windowPosition_Set();
		buttons_RecalcAllPixelSizes();
	}

	private TextMeshProUGUI text_Find(string nameIn)
	{
		Transform t = transform.Find(nameIn);
		return t ? t.GetComponent<TextMeshProUGUI>() : null;
	}

	public void setModuleAndSkill(cWindow_CraftingModule moduleIn, cSkillData skillIn)
	{
		fullyInit();
		// Slots and recipes are cleared only when the skill changes, so reopening the same kind of
		// station keeps the player's layout.
		if (mRelatedSkillData != skillIn)
		{
			for (int i = 0; i < SLOTS_TOTAL; i++) { mItemDataSlots.mItemDataSlot[i] = null; }
			mRecipeChosen = null;
			mRecipeResolvedCurrent = null;
		}
		mModule_Current = moduleIn;
		mRelatedSkillData = skillIn;
		if (mText_Title != null) { mText_Title.text = moduleIn.mTitle; }
		mButton_Start.setText(moduleIn.mStartButtonText);
		mButton_Action.setText(moduleIn.mActionButtonText);
	}

	/// <summary>
	/// Binds the window to the station at positionIn (when given) and to its session; a null
	/// activity shows the slots ready for a new craft.
	/// </summary>
	public void craftState_SetFromRecipeActivity(cMapPosition positionIn, cRecipeActivity activityIn, bool fromOpeningIn, bool syncNowIn)
	{
		fullyInit();
		if (positionIn != null)
		{
			if (mMapPosition_Source_Mem == null) { mMapPosition_Source_Mem = new cMapPosition(); }
			mMapPosition_Source_Mem.set(positionIn);
		}
		mRecipeActivity = activityIn;
		// With a session, its recipe and maximum quantity replace the window's own; a null session
		// leaves the previous recipe and quantity for the next sync to resolve.
		if (activityIn != null && activityIn.mRecipe != null)
		{
			mRecipeResolvedCurrent = activityIn.mRecipe;
			mCurrentRequestedQuantity = activityIn.mQuantityMax;
		}
		// With neither flag set, nothing is redrawn here.
		if (fromOpeningIn || syncNowIn) { syncFull(false, false); }
	}

	public override void onActivated()
	{
		fullyInit();
		syncFull(false, false);
	}

	public void setActive_AsResumeCrafting()
	{
		mLinkedPlayer.mPlayerWindow.requestWindow_CraftWindow(this);
		syncFull(false, false);
	}

	public void setRecipe_DoesntAutoSync(cRecipeData recipeIn, bool resetQuantityIn)
	{
		mRecipeChosen = recipeIn;
		mRecipeResolvedCurrent = recipeIn;
		// On the next sync, recipe_Resolve keeps this pick only while its skill matches
		// mRelatedSkillData.
		if (resetQuantityIn) { mCurrentRequestedQuantity = 1; }
	}

	//! SLOTS -------
	public void setItemSlot_Final(int slotIndexIn, cItemData itemDataIn, bool syncNowIn, bool playSFXIn)
	{
		// Out-of-range indices are ignored. Clearing the slot's baked quantity stops an amount
		// from a previous item staying with the new one.
		if (slotIndexIn < 0 || slotIndexIn >= SLOTS_TOTAL) { return; }
		mItemDataSlots.mItemDataSlot[slotIndexIn] = itemDataIn;
		mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[slotIndexIn] = 0L;
		if (syncNowIn) { syncFull(false, false); }
	}

	private bool slots_CanChange()
	{
		// setItemSlot, the swap, addToAvailableItemSlot and slot clicks check this first;
		// setItemSlot_Final itself does not.
		return mRecipeActivity == null;
	}

	/// <summary>
	/// A held item dropped on a slot (null clears it). Items that no craft of this station uses are
	/// refused; the same kind already in another slot moves here.
	/// </summary>
	public void setItemSlot(cGUIButton_InvSlot slotIn, cItem itemIn)
	{
		if (slotIn == null || !slots_CanChange()) { return; }
		if (itemIn != null && !item_IsUsable(itemIn.mItemData))
		{
			sfx_PlayGenericError();
			return;
		}
		if (itemIn != null)
		{
			// The other slot holding the same kind is cleared first: a kind sitting in slot 1 and
			// dropped on slot 4 ends up only in slot 4.
			int already = mItemDataSlots.getSlotIndexFromItemData(itemIn.mItemData);
			if (already >= 0) { mItemDataSlots.mItemDataSlot[already] = null; }
		}
		setItemSlot_Final(slotIn.mSlotPosition, itemIn == null ? null : itemIn.mItemData, true, true);
	}

	public void setItemSlot_Swap(cGUIButton_InvSlot aIn, cGUIButton_InvSlot bIn)
	{
		if (aIn == null || bIn == null || !slots_CanChange()) { return; }
		cItemData a = mItemDataSlots.mItemDataSlot[aIn.mSlotPosition];
		mItemDataSlots.mItemDataSlot[aIn.mSlotPosition] = mItemDataSlots.mItemDataSlot[bIn.mSlotPosition];
		mItemDataSlots.mItemDataSlot[bIn.mSlotPosition] = a;
		syncFull(false, false);
	}

	public void addToAvailableItemSlot(cItem itemIn, bool fromQuickMoveIn = false)
	{
		if (itemIn == null || !slots_CanChange()) { return; }
		// Unlike setItemSlot, a kind already in any slot is refused with an error sound rather
		// than moved, and so is any item when all six slots are full.
		if (!item_IsUsable(itemIn.mItemData) || mItemDataSlots.getSlotIndexFromItemData(itemIn.mItemData) >= 0)
		{
			sfx_PlayGenericError();
			return;
		}
		int i = mItemDataSlots.getNextEmptySlotIndex();
		if (i < 0)
		{
			sfx_PlayGenericError();
			return;
		}
		setItemSlot_Final(i, itemIn.mItemData, true, true);
	}

	private bool item_IsUsable(cItemData itemDataIn)
	{
		// An item must have craft data or be an ingredient. It must then suit this station's
		// skill, unless no skill is set, it has no craft data, its craft data is a buff, or it
		// names no craft skill.
		if (itemDataIn == null || (itemDataIn.mCraftData_CanBeNull == null && itemDataIn.mBaseType != cItem.TYPE_INGREDIENT)) { return false; }
		return mRelatedSkillData == null || itemDataIn.mCraftData_CanBeNull == null || itemDataIn.mCraftData_CanBeNull.isBuff() || itemDataIn.mCraftData_CanBeNull.mRelevantCraftSkill == null || itemDataIn.skill_Crafting_Contains(mRelatedSkillData);
	}

	/// <summary>
	/// A recipe chosen from the journal stays; otherwise the slots pick the fixed-ingredient recipe
	/// of this station that they hold all of (the largest one), if it is known or can be found by
	/// experimenting.
	/// </summary>
	private void recipe_Resolve()
	{
		if (mRecipeActivity != null) { return; }
		// A journal pick wins only while it belongs to the current skill.
		if (mRecipeChosen != null && mRecipeChosen.mRelatedSkill == mRelatedSkillData)
		{
			mRecipeResolvedCurrent = mRecipeChosen;
			return;
		}
		mRecipeResolvedCurrent = null;
		int best = 0;
		for (int i = 0; i < DBRecipe.mTotal; i++)
		{
			cRecipeData r = DBRecipe.mData[i];
			// Candidates share the skill, are of type MODIFICATION, and are unlocked unless
			// mCanBeMadeEvenIfIsLocked; they must also have more ingredients than the best so far.
			// The strict comparison means a tie keeps the earlier entry. If recipes with 2 and 3
			// ingredients are both fully slotted, the 3-ingredient one is chosen.
			if (r.mRelatedSkill != mRelatedSkillData || r.mType != cRecipeData.MODIFICATION || r.mIngredients.Length <= best || (r.isLocked() && !r.mCanBeMadeEvenIfIsLocked)) { continue; }
			bool hasAll = true;
			for (int j = 0; j < r.mIngredients.Length && hasAll; j++)
			{
				// The ingredient check stops at the first ingredient that has no slot.
				hasAll = mItemDataSlots.getSlotIndexFromItemData(r.mIngredients[j].mItemData) >= 0;
			}
			if (hasAll)
			{
				mRecipeResolvedCurrent = r;
				best = r.mIngredients.Length;
			}
		}
	}

	//! SYNC -------
	public void syncFull(bool immediatelyIn, bool playSFXIn)
	{
		// Does nothing before fullyInit or without a controlled entity.
		if (!mHasFullyInit || mLinkedPlayer == null || mLinkedPlayer.mCurrentlyControllingEntity == null) { return; }
		cEntity e = mLinkedPlayer.mCurrentlyControllingEntity;
		bool crafting = mRecipeActivity != null;
		// Resolving first makes every redraw use the recipe implied by the current slots.
		recipe_Resolve();
		cRecipeData r = mRecipeResolvedCurrent;

		if (!crafting)
		{
			for (int i = 0; i < SLOTS_TOTAL; i++)
			{
				cItemData d = mItemDataSlots.mItemDataSlot[i];
				// While idle, each slotted item's inventory count is read fresh; empty slots count
				// 0.
				mItemDataSlots.mCalculatedQuantitiesTemp_UseForCalculatingMaxQuantityOnly[i] = d != null ? e.mInventory.getQuantity(d) : 0L;
				mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[i] = 0L;
			}
			mMaxQuantityCraftable = 0;
			if (r != null)
			{
				float points = 0f;
				// Point-based recipes score the slotted items against the recipe's type priority,
				// using the player's skill for that recipe. Other recipes pass 0 points to the
				// maximum calculation.
				if (r.mType == cRecipeData.POINT_BASED && e.mPlayerData != null)
				{
					bool matched = false;
					points = cFormulaManagerTQ.craft_CalculateCraftPointsBasedOnItem_Total(mItemDataSlots, r.mIngredients_PointsBased_ItemCraftType_Priority, e.mPlayerData.mSkill[r.mRelatedSkill.mIndexInDatabase], ref matched);
				}
				mMaxQuantityCraftable = cRecipeHelper.calcMaxQuantityCraftable(r, e.mInventory, points, this);
			}
			// With a maximum of 5, a request of 8 becomes 5 and a request of 0 becomes 1. A
			// maximum of 0 forces 0, which leaves Start disabled.
			mCurrentRequestedQuantity = Mathf.Clamp(mCurrentRequestedQuantity, Mathf.Min(1, mMaxQuantityCraftable), mMaxQuantityCraftable);
			bool hasAtLeastOneItem = false;
			cRecipeHelper.sync_EnsureHasRightAmountOfIngredients(this, r, mMaxQuantityCraftable > 0, ref hasAtLeastOneItem);
			if (r == null)
			{
				// With no recipe, the slots are drawn here directly with quantity 0.
				for (int i = 0; i < SLOTS_TOTAL; i++) { mInvSlots[i].setFromItemData_Crafting(mItemDataSlots.mItemDataSlot[i], 0L, true, true); }
			}
		}
		else
		{
			// All slots are blanked first, then only ingredients whose mIndexInCraftingWindow lies
			// in 0..5 are drawn, with their current quantity.
			for (int i = 0; i < SLOTS_TOTAL; i++) { mInvSlots[i].setFromItemData_Crafting(null, 0L, true, true); }
			for (int j = 0; j < mRecipeActivity.mTotalIngredientCount; j++)
			{
				cRecipeActivityItem it = mRecipeActivity.mRecipeItem_Ingredients[j];
				if (it != null && it.mIndexInCraftingWindow >= 0 && it.mIndexInCraftingWindow < SLOTS_TOTAL)
				{
					mInvSlots[it.mIndexInCraftingWindow].setFromItemData_Crafting(it.mItemData, it.mQuantityCurrent, false, true);
				}
			}
		}

		if (mText_Recipe != null) { mText_Recipe.text = r != null ? r.getName() : ""; }
		// Shows progress over the session maximum while crafting, otherwise requested over
		// craftable, e.g. 3/7.
		if (mText_Quantity != null) { mText_Quantity.text = crafting ? (mRecipeActivity.mQuantitySoFar_Int + "/" + mRecipeActivity.mQuantityMax) : (mCurrentRequestedQuantity + "/" + mMaxQuantityCraftable); }
		mButton_Start.setActive(!crafting);
		// Start needs an idle window, a resolved recipe and a positive quantity.
		mButton_Start.setClickEnabled(!crafting && r != null && mCurrentRequestedQuantity > 0);
		mButton_Recipe.setActive(!crafting);
		mButton_QuantityUp.setActive(!crafting);
		mButton_QuantityDown.setActive(!crafting);
		// The minigame buttons and text are refreshed on every full sync too.
		sync_Minigame();
	}

	/// <summary>
	/// Called every frame by cRecipeActivity.updateStatic while a session is bound.
	/// </summary>
	public void sync_Minigame()
	{
		if (!mHasFullyInit) { return; }
		cRecipeActivity a = mRecipeActivity;
		// The two flags never both hold. With no session, both are false, which hides action,
		// cancel and collect.
		bool crafting = a != null && !a.isComplete();
		bool complete = a != null && a.isComplete();
		mButton_Action.setActive(crafting);
		mButton_Cancel.setActive(crafting);
		mButton_Collect.setActive(complete);
		// The flag is cleared before syncFull, which calls back into this method, so that second
		// call skips this branch and the recursion ends after one level.
		if (a != null && a.mIsCompleteAndNotBeenGUISyncedYet)
		{
			a.mIsCompleteAndNotBeenGUISyncedYet = false;
			syncFull(false, false);
			return;
		}
		if (mText_Minigame == null) { return; }
		if (a == null) { mText_Minigame.text = ""; return; }
		if (complete)
		{
			mText_Minigame.text = cLanguage.GUI_CRAFT_COLLECT_HELP + "\n" + a.mRecipeItem_Result.mQuantityCurrent + "/" + a.mQuantityMax;
			return;
		}
		int zone = a.minigame_GetZone();
		// Zone 0 picks the low text, 1 the mid text and any other value the high text.
		string zoneText = mModule_Current == null ? "" : (zone == 0 ? mModule_Current.mLowText : (zone == 1 ? mModule_Current.mMidText : mModule_Current.mHighText));
		// The count names the item in progress, one past those finished: 2 done of 5 shows (3/5).
		mText_Minigame.text = cLanguage.CRAFT_MINIGAME_PROGRESS + ": " + cUtil.floatToPercentInt(a.mCurrentOne_Progress) + "% " + zoneText + " (" + (a.mQuantitySoFar_Int + 1) + "/" + a.mQuantityMax + ")";
	}

	//! INPUT -------
	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		// Every matched branch ends at the shared return true below; only the final else returns
		// false.
		if (bIn == mButton_Close) { sfx_PlayGenericBack(); setActive(false); }
		else if (bIn == mButton_Start) { sfx_PlayClick(bIn); cGameChanger.craft_StartCrafting(this); }
		else if (bIn == mButton_Action && mRecipeActivity != null) { sfx_PlayClick(bIn); mRecipeActivity.minigame_Action(); }
		else if (bIn == mButton_Cancel) { sfx_PlayClick(bIn); cGameChanger.craft_CancelCrafting(this); }
		else if (bIn == mButton_Collect) { sfx_PlayClick(bIn); cGameChanger.craft_CollectItemsAndReset(this); }
		else if (bIn == mButton_Recipe) { sfx_PlayClick(bIn); mLinkedPlayer.mPlayerWindow.request_Recipe_Choose(); }
		else if (bIn == mButton_QuantityUp || bIn == mButton_QuantityDown)
		{
			sfx_PlayClick(bIn);
			// The quantity steps by one without bounds here, and the syncFull after it clamps the
			// result: minus at 1 with 4 craftable gives 0, which is raised back to 1.
			mCurrentRequestedQuantity += bIn == mButton_QuantityUp ? 1 : -1;
			syncFull(false, false);
		}
		else if (bIn is cGUIButton_InvSlot && slots_CanChange())
		{
			cGUIButton_InvSlot s = (cGUIButton_InvSlot)bIn;
			// A filled slot starts a drag while idle; an empty slot does nothing but is still
			// reported as handled.
			if (mItemDataSlots.mItemDataSlot[s.mSlotPosition] != null)
			{
				sfx_PlayClick(bIn);
				mLinkedPlayer.mDragAndDropManager.setDrag_FromCrafting(clickInfoIn, s);
			}
		}
		else { return false; }
		return true;
	}
}
