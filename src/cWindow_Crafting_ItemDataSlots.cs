/// <summary>
/// The item kinds placed in a crafting window's slots, with the quantities worked out for them:
/// held (for the max-quantity sums) and baked (what the next craft will take from each slot).
/// </summary>
public class cWindow_Crafting_ItemDataSlots
{
	public cItemData[] mItemDataSlot;
	public long[] mJustBeforeCraft_BakedQuantitiesToUseForCrafting;
	public long[] mCalculatedQuantitiesTemp_UseForCalculatingMaxQuantityOnly;
	public int mCurrentTotalSlots;

	public cWindow_Crafting_ItemDataSlots(int totalSlotsIn)
	{
		mCurrentTotalSlots = totalSlotsIn;
		mItemDataSlot = new cItemData[totalSlotsIn];
		mJustBeforeCraft_BakedQuantitiesToUseForCrafting = new long[totalSlotsIn];
		mCalculatedQuantitiesTemp_UseForCalculatingMaxQuantityOnly = new long[totalSlotsIn];
	}

	public int getNextEmptySlotIndex()
	{
		for (int i = 0; i < mCurrentTotalSlots; i++)
		{
			if (mItemDataSlot[i] == null) { return i; }
		}
		return -1;
	}

	public int getSlotIndexFromItemData(cItemData itemDataIn)
	{
		for (int i = 0; i < mCurrentTotalSlots; i++)
		{
			if (mItemDataSlot[i] != null && mItemDataSlot[i] == itemDataIn) { return i; }
		}
		return -1;
	}
}
