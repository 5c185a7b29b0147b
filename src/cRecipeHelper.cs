/*
 * Fills a crafting window's ingredient slots from a recipe, works out how many crafts the slotted
 * items and the inventory allow, and sets the quantity each slot will consume. Type 0 recipes list
 * fixed ingredients with per-craft counts. Type 1 recipes are points-based: items of a priority
 * craft type, or with the recipe's skill, add up to a point budget. All three methods share the
 * window's mItemDataSlots. autoPickItems_FromRecipe writes those slots, and the other two read
 * them, so a change to the slots changes both the quantity limit and the per-slot amounts.
 */
using UnityEngine;

public class cRecipeHelper
{

	/// <summary>
	/// A null recipe leaves the slots as they are; any other type than 0 or 1 is ignored.
	/// </summary>
	public static void autoPickItems_FromRecipe(cInventory playerInv, cWindow_Crafting craftingWindowIn, cRecipeData recipeIn)
	{
		if (recipeIn == null)
		{
			return;
		}
		if (recipeIn.mType == 0)
		{
			cItemData item_Buff = null;
			// Every slot is cleared. If several slots hold buff items, only the last one in slot
			// order is remembered for re-adding at the end.
			for (int i = 0; i < craftingWindowIn.mItemDataSlots.mCurrentTotalSlots; i++)
			{
				if (craftingWindowIn.mItemDataSlots.mItemDataSlot[i] != null && craftingWindowIn.mItemDataSlots.mItemDataSlot[i].isCraftingItem_IsBuff())
				{
					item_Buff = craftingWindowIn.mItemDataSlots.mItemDataSlot[i];
				}
				craftingWindowIn.setItemSlot_Final(i, null, false, true);
			}
			// Ingredients are placed in recipe order from slot 0, whether or not the player owns
			// them, so a missing ingredient still shows in its slot.
			int slotIndex = 0;
			for (int j = 0; j < recipeIn.mIngredients.Length; j++)
			{
				playerInv.findFirstItemWithItemData(recipeIn.mIngredients[j].mItemData);
				craftingWindowIn.setItemSlot_Final(slotIndex, recipeIn.mIngredients[j].mItemData, false, true);
				slotIndex++;
			}
			if (recipeIn.mIngredients_ExtraThatsFlexible != null)
			{
				// Only the first owned flexible option, in array order, is placed and advances
				// slotIndex.
				for (int k = 0; k < recipeIn.mIngredients_ExtraThatsFlexible.Length; k++)
				{
					if (playerInv.findFirstItemWithItemData(recipeIn.mIngredients_ExtraThatsFlexible[k].mItemData) != null)
					{
						craftingWindowIn.setItemSlot_Final(slotIndex, recipeIn.mIngredients_ExtraThatsFlexible[k].mItemData, false, true);
						slotIndex++;
						break;
					}
					// An unowned first option still fills the slot as a placeholder, but slotIndex
					// is not advanced, so a later owned option overwrites it. With 2 ingredients
					// and neither of options [A, B] owned, slot 2 gets A and slotIndex stays 2, so
					// an owned buff then replaces A in slot 2.
					if (k == 0)
					{
						craftingWindowIn.setItemSlot_Final(slotIndex, recipeIn.mIngredients_ExtraThatsFlexible[k].mItemData, false, true);
					}
				}
			}
			// The remembered buff goes back only if the inventory still has one.
			if (item_Buff != null && playerInv.findFirstItemWithItemData(item_Buff) != null)
			{
				craftingWindowIn.setItemSlot_Final(slotIndex, item_Buff, false, true);
			}
		}
		else if (recipeIn.mType == 1)
		{
			// Keeps at most one flexible extra in the slots: the first found is kept and any other
			// slot holding a flexible option is cleared. If none is slotted, options are searched
			// from last to first and the first owned one goes into the next empty slot, or slot 0
			// when none is empty.
			cItemData extraItemData = null;
			if (recipeIn.mExtraIngredientsThatsFlexible_AtLeastOneIsRequired && recipeIn.mIngredients_ExtraThatsFlexible != null)
			{
				bool foundExtra = false;
				for (int l = 0; l < craftingWindowIn.mItemDataSlots.mCurrentTotalSlots; l++)
				{
					if (craftingWindowIn.mItemDataSlots.mItemDataSlot[l] != null && recipeIn.isItemInsideExtraIngredients(craftingWindowIn.mItemDataSlots.mItemDataSlot[l]))
					{
						if (!foundExtra)
						{
							extraItemData = craftingWindowIn.mItemDataSlots.mItemDataSlot[l];
							foundExtra = true;
						}
						else
						{
							craftingWindowIn.setItemSlot_Final(l, null, false, true);
						}
					}
				}
				if (extraItemData == null)
				{
					for (int idx = recipeIn.mIngredients_ExtraThatsFlexible.Length - 1; idx >= 0; idx--)
					{
						cItem foundItem = playerInv.findFirstItemWithItemData(recipeIn.mIngredients_ExtraThatsFlexible[idx].mItemData);
						if (foundItem != null)
						{
							extraItemData = foundItem.mItemData;
							int emptySlot = craftingWindowIn.mItemDataSlots.getNextEmptySlotIndex();
							if (emptySlot < 0)
							{
								emptySlot = 0;
							}
							craftingWindowIn.setItemSlot_Final(emptySlot, foundItem.mItemData, false, true);
							break;
						}
					}
				}
			}
			// Clears each remaining slot unless its item has craft data of the priority craft type
			// or the recipe's related skill. Items without craft data are always cleared; the kept
			// extra is skipped by reference.
			for (int m = 0; m < craftingWindowIn.mItemDataSlots.mCurrentTotalSlots; m++)
			{
				if (craftingWindowIn.mItemDataSlots.mItemDataSlot[m] != null && craftingWindowIn.mItemDataSlots.mItemDataSlot[m] != extraItemData)
				{
					if (craftingWindowIn.mItemDataSlots.mItemDataSlot[m].mCraftData_CanBeNull == null || craftingWindowIn.mItemDataSlots.mItemDataSlot[m].mCraftData_CanBeNull.mCraftTypeIndex != recipeIn.mIngredients_PointsBased_ItemCraftType_Priority)
					{
						if (craftingWindowIn.mItemDataSlots.mItemDataSlot[m].mCraftData_CanBeNull == null || !craftingWindowIn.mItemDataSlots.mItemDataSlot[m].mCraftData_CanBeNull.hasSkill(recipeIn.mRelatedSkill))
						{
							craftingWindowIn.setItemSlot_Final(m, null, false, true);
						}
					}
				}
			}
			int nextSlot = craftingWindowIn.mItemDataSlots.getNextEmptySlotIndex();
			// Appends owned items of the priority craft type until no empty slot is left. An item
			// already placed is skipped.
			for (int n = 0; n < playerInv.mTotalInArray; n++)
			{
				// A negative index from getNextEmptySlotIndex means the window is full.
				if (nextSlot < 0)
				{
					break;
				}
				cItem item = playerInv.mItem[n];
				if (item != null && item.mPooled_IsActive && item.mItemData != null && item.mItemData.mCraftData_CanBeNull != null && item.mItemData.mCraftData_CanBeNull.mCraftTypeIndex == recipeIn.mIngredients_PointsBased_ItemCraftType_Priority && craftingWindowIn.mItemDataSlots.getSlotIndexFromItemData(item.mItemData) < 0)
				{
					craftingWindowIn.setItemSlot_Final(nextSlot, item.mItemData, false, true);
					// The next empty slot is looked up again after each placement, because the
					// slot just filled is no longer empty.
					nextSlot = craftingWindowIn.mItemDataSlots.getNextEmptySlotIndex();
				}
			}
		}
	}

	/// <summary>
	/// Returns how many crafts are possible. It is 0 for a null inventory, for a required
	/// ingredient missing from the slots, for no usable flexible extra, for no priority item or for
	/// an unknown type.
	/// </summary>
	public static int calcMaxQuantityCraftable(cRecipeData r, cInventory inv, float pointsCalculatedTotalIn, cWindow_Crafting w)
	{
		if (inv == null)
		{
			return 0;
		}
		int buffLimitedQuantity = -1;
		if (r.mType == 0)
		{
			// -100 marks that no minimum has been taken yet.
			long maxQuantity = -100L;
			for (int i = 0; i < r.mIngredients.Length; i++)
			{
				if (w.mItemDataSlots.getSlotIndexFromItemData(r.mIngredients[i].mItemData) < 0)
				{
					return 0;
				}
				// Whole crafts allowed by this ingredient, by integer division: 7 owned at 3 per
				// craft gives 2. The smallest across ingredients wins.
				long quantity = inv.getQuantity(r.mIngredients[i].mItemData) / (long)r.mIngredients[i].mQuantityNeeded;
				if (quantity < maxQuantity || maxQuantity == -100)
				{
					maxQuantity = quantity;
				}
			}
			if (r.mIngredients_ExtraThatsFlexible != null)
			{
				bool hasFlexible = false;
				// The first slotted flexible option with at least one craft's worth can lower the
				// minimum. If none qualifies, the result is 0.
				for (int j = 0; j < r.mIngredients_ExtraThatsFlexible.Length; j++)
				{
					if (w.mItemDataSlots.getSlotIndexFromItemData(r.mIngredients_ExtraThatsFlexible[j].mItemData) >= 0)
					{
						long flexQuantity = inv.getQuantity(r.mIngredients_ExtraThatsFlexible[j].mItemData) / (long)r.mIngredients_ExtraThatsFlexible[j].mQuantityNeeded;
						if (flexQuantity > 0)
						{
							if (flexQuantity < maxQuantity || maxQuantity == -100)
							{
								maxQuantity = flexQuantity;
							}
							hasFlexible = true;
							break;
						}
					}
				}
				if (!hasFlexible)
				{
					return 0;
				}
			}
			if (maxQuantity > 0)
			{
				for (int k = 0; k < w.mItemDataSlots.mItemDataSlot.Length; k++)
				{
					// A slotted item with craft buff value 3 that the recipe does not require
					// limits the result to 1.
					if (w.mItemDataSlots.mItemDataSlot[k] != null && w.mItemDataSlots.mItemDataSlot[k].mCraftData_CanBeNull != null && w.mItemDataSlots.mItemDataSlot[k].mCraftData_CanBeNull.mCraftBuff == 3 && !r.isNecessaryIngredient(w.mItemDataSlots.mItemDataSlot[k]))
					{
						return 1;
					}
				}
			}
			// Larger counts are capped at 999.
			return maxQuantity >= 999L ? 999 : ((int)maxQuantity);
		}
		if (r.mType == 1)
		{
			bool hasPriorityItem = false;
			bool atLeastOneIsRequired = r.mExtraIngredientsThatsFlexible_AtLeastOneIsRequired;
			long extraIngredientsQuantity = 0L;
			// One pass over all slots. Items with craft buff value 4 add their owned count to the
			// extras total, only when an extra is required. A non-required item with buff value 3
			// sets the limit to 1. Any other item whose craft type is the priority type marks the
			// recipe as doable.
			for (int l = 0; l < w.mItemDataSlots.mItemDataSlot.Length; l++)
			{
				if (w.mItemDataSlots.mItemDataSlot[l] != null && w.mItemDataSlots.mItemDataSlot[l].mCraftData_CanBeNull != null)
				{
					if (w.mItemDataSlots.mItemDataSlot[l].mCraftData_CanBeNull.mCraftBuff == 4)
					{
						if (atLeastOneIsRequired)
						{
							extraIngredientsQuantity += inv.getQuantity(w.mItemDataSlots.mItemDataSlot[l]);
						}
					}
					else
					{
						if (w.mItemDataSlots.mItemDataSlot[l].mCraftData_CanBeNull.mCraftBuff == 3 && !r.isNecessaryIngredient(w.mItemDataSlots.mItemDataSlot[l]))
						{
							buffLimitedQuantity = 1;
						}
						if (w.mItemDataSlots.mItemDataSlot[l].mCraftData_CanBeNull.mCraftTypeIndex == r.mIngredients_PointsBased_ItemCraftType_Priority)
						{
							hasPriorityItem = true;
						}
					}
				}
			}
			if (hasPriorityItem)
			{
				if (buffLimitedQuantity >= 0)
				{
					return buffLimitedQuantity;
				}
				if (atLeastOneIsRequired)
				{
					// Points divided by points per craft, truncated: 250 points at 100 each gives
					// 2. Owned extras, clamped to 9999, can lower this; with one extra owned the
					// result is min(2, 1) = 1.
					int normalQuantity = (int)(pointsCalculatedTotalIn / r.mIngredients_PointsBased_PointsRequired);
					int quantityByExtraIngredients = (extraIngredientsQuantity > 9999L) ? 9999 : ((int)extraIngredientsQuantity);
					cUtil.log("NormalQuan = " + normalQuantity + ", quanByExtraIngredients=" + quantityByExtraIngredients);
					return Mathf.Min(normalQuantity, quantityByExtraIngredients);
				}
				return (int)(pointsCalculatedTotalIn / r.mIngredients_PointsBased_PointsRequired);
			}
			else
			{
				return 0;
			}
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Writes each slot's display and the amount it will consume for the window's requested
	/// quantity. hasAtLeastOneItem is only ever set to true, never reset, so the caller must start
	/// it at false.
	/// </summary>
	public static void sync_EnsureHasRightAmountOfIngredients(cWindow_Crafting w, cRecipeData r, bool canDoTheRecipe, ref bool hasAtLeastOneItem)
	{
		// Without a recipe, it only checks whether any slot is occupied.
		if (r == null)
		{
			for (int i = 0; i < w.mItemDataSlots.mCurrentTotalSlots; i++)
			{
				if (w.mItemDataSlots.mItemDataSlot[i] != null)
				{
					hasAtLeastOneItem = true;
					break;
				}
			}
		}
		else
		{
			cRecipeData_Ingredient ingredient = null;
			if (r.mType == 0)
			{
				for (int j = 0; j < w.mItemDataSlots.mCurrentTotalSlots; j++)
				{
					if (canDoTheRecipe && w.mItemDataSlots.mItemDataSlot[j] != null)
					{
						// Matches slot items against the window's resolved recipe, not against r.
						ingredient = w.mRecipeResolvedCurrent.findIngredient(w.mItemDataSlots.mItemDataSlot[j]);
						if (ingredient != null)
						{
							// Per-craft need times the requested count: 3 per craft for 4 crafts
							// needs 12. The slot is flagged by whether the inventory holds at
							// least that many.
							int quantityNeeded = ingredient.mQuantityNeeded * w.mCurrentRequestedQuantity;
							bool hasEnough = w.mLinkedPlayer.mCurrentlyControllingEntity.mInventory.getQuantity(ingredient.mItemData) >= (long)quantityNeeded;
							w.mInvSlots[j].setFromItemData_Crafting(w.mItemDataSlots.mItemDataSlot[j], quantityNeeded, false, hasEnough);
							w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[j] = quantityNeeded;
						}
						else if (w.mItemDataSlots.mItemDataSlot[j].isCraftingItem_IsBuff())
						{
							// A buff always consumes exactly 1, whatever quantity is requested.
							bool hasBuff = w.mLinkedPlayer.mCurrentlyControllingEntity.mInventory.getQuantity(w.mItemDataSlots.mItemDataSlot[j]) >= 1L;
							w.mInvSlots[j].setFromItemData_Crafting(w.mItemDataSlots.mItemDataSlot[j], 1L, false, hasBuff);
							w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[j] = 1L;
						}
						else
						{
							w.mInvSlots[j].setFromItemData_Crafting(null, 0L, false, true);
						}
					}
					else
					{
						w.mInvSlots[j].setFromItemData_Crafting(w.mItemDataSlots.mItemDataSlot[j], 0L, true, true);
					}
					if (w.mItemDataSlots.mItemDataSlot[j] != null)
					{
						hasAtLeastOneItem = true;
					}
				}
			}
			else if (r.mType == 1)
			{
				// The point budget for the whole request: points per craft times the requested
				// quantity.
				float pointsRemaining = r.mIngredients_PointsBased_PointsRequired * (float)w.mCurrentRequestedQuantity;
				cUtil.log("required points = " + pointsRemaining);
				for (int k = 0; k < w.mItemDataSlots.mCurrentTotalSlots; k++)
				{
					// Each slot's baked amount is zeroed first, so empty, skipped or removed slots
					// consume nothing.
					w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[k] = 0L;
					if (w.mItemDataSlots.mItemDataSlot[k] == null)
					{
						w.mInvSlots[k].setFromItemData_Crafting(null, 0L, true, true);
					}
					else if (canDoTheRecipe)
					{
						if (w.mItemDataSlots.mItemDataSlot[k] != null)
						{
							// Buffs take 1 and do not draw on the budget.
							if (w.mItemDataSlots.mItemDataSlot[k].mCraftData_CanBeNull != null && w.mItemDataSlots.mItemDataSlot[k].mCraftData_CanBeNull.isBuff())
							{
								w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[k] = 1L;
								w.mInvSlots[k].setFromItemData_Crafting(w.mItemDataSlots.mItemDataSlot[k], 1L, false, true);
							}
							else if (pointsRemaining <= 0f)
							{
								// Once the budget is spent, later slots consume 0. Slots are
								// filled in index order, so earlier slots are used up first.
								w.mInvSlots[k].setFromItemData_Crafting(w.mItemDataSlots.mItemDataSlot[k], 0L, false, true);
							}
							else
							{
								bool unusedFlag = false;
								// Points for a single item, from its craft data, the priority type
								// and the player's level in the window's related skill. The flag
								// it returns is not used.
								float pointsPerItem = cFormulaManagerTQ.craft_CalculateCraftPointsBasedOnItem(w.mItemDataSlots.mItemDataSlot[k].mCraftData_CanBeNull, 1L, r.mIngredients_PointsBased_ItemCraftType_Priority, w.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mSkill[w.mRelatedSkillData.mIndexInDatabase], ref unusedFlag);
								if (pointsPerItem < 0f)
								{
									w.mItemDataSlots.mItemDataSlot[k] = null;
									w.mItemDataSlots.mCalculatedQuantitiesTemp_UseForCalculatingMaxQuantityOnly[k] = 0L;
									w.mInvSlots[k].setFromItemData_Crafting(w.mItemDataSlots.mItemDataSlot[k], 0L, true, true);
								}
								else
								{
									// Owned count stored for this slot in
									// mCalculatedQuantitiesTemp_UseForCalculatingMaxQuantityOnly.
									long availableQuantity = w.mItemDataSlots.mCalculatedQuantitiesTemp_UseForCalculatingMaxQuantityOnly[k];
									if ((float)availableQuantity * pointsPerItem > pointsRemaining)
									{
										// Uses just enough items to reach the budget, rounding up
										// so that it never falls short. With 25 points
										// left at 10 each this uses 3, which overshoots to 30.
										long quantityToUse = (long)Mathf.Ceil(pointsRemaining / pointsPerItem);
										if (quantityToUse > availableQuantity)
										{
											quantityToUse = availableQuantity;
										}
										w.mInvSlots[k].setFromItemData_Crafting(w.mItemDataSlots.mItemDataSlot[k], quantityToUse, false, true);
										w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[k] = quantityToUse;
										pointsRemaining -= (float)quantityToUse * pointsPerItem;
									}
									else
									{
										// The whole stack fits the budget and is used: 25 points
										// left with 2 items at 10 uses both and leaves 5 for the
										// next slot.
										w.mInvSlots[k].setFromItemData_Crafting(w.mItemDataSlots.mItemDataSlot[k], availableQuantity, false, true);
										w.mItemDataSlots.mJustBeforeCraft_BakedQuantitiesToUseForCrafting[k] = availableQuantity;
										pointsRemaining -= (float)availableQuantity * pointsPerItem;
									}
								}
							}
						}
					}
					else
					{
						w.mInvSlots[k].setFromItemData_Crafting(w.mItemDataSlots.mItemDataSlot[k], 0L, true, true);
					}
					if (w.mItemDataSlots.mItemDataSlot[k] != null)
					{
						hasAtLeastOneItem = true;
					}
				}
			}
		}
	}

   
}
