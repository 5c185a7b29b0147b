/// <summary>
/// A treasure chest: either a single item reward or an inventory of items. The database inventory is the
/// new-game contents; the current-game inventory is what is left in this game and is saved.
/// </summary>
public class cTreasureData
{
	public int mIndexInDatabase = -1;
	public string mName = "";
	public cItemData mReward_ItemData;
	public long mReward_ItemData_Quantity = 1;
	public cInventory mReward_Inventory_DefaultNewGame;
	public cInventory mReward_Inventory_CurrentGame;
	public cAction mAction_OnClaim;
	public bool mHasBeenClaimed;
	public byte mLoadedDataType = 1;
	public int mRogueSeedGen;

	/// <summary>Gives each piece of gear in the chest random buffs; the level is the roll times the chest's level.</summary>
	public cTreasureData create_AddBuff(int rollIn, int levelIn)
	{
		cInventory inv = mReward_Inventory_DefaultNewGame;
		if (inv == null) { return this; }
		for (int i = 0; i < inv.mTotalInArray; i++)
		{
			cItem item = inv.mItem[i];
			if (item.mPooled_IsActive && item.isUnique() && item.mUnique_Buffs_MaxSlots > 0)
			{
				cRandomSpecialItemDrop.giveItemBuffs_ReplacesAll(item, item.mItemData, UnityEngine.Mathf.Min(310, rollIn * levelIn), false);
			}
		}
		return this;
	}

	/// <summary>Makes the current-game inventory a fresh copy of the database inventory.</summary>
	public void copyDefaultInvToCurrent()
	{
		if (mReward_Inventory_DefaultNewGame == null) { mReward_Inventory_CurrentGame = null; return; }
		cInventory src = mReward_Inventory_DefaultNewGame;
		if (mReward_Inventory_CurrentGame == null) { mReward_Inventory_CurrentGame = new cInventory(null, false, src.mTotalInArray); }
		cInventory dst = mReward_Inventory_CurrentGame;
		dst.resetToEmpty_ForLoading();
		for (int i = 0; i < src.mTotalInArray; i++)
		{
			cItem s = src.mItem[i];
			cItem d = dst.getItemIndex_CreateIfNull(i);
			if (!s.mPooled_IsActive) { continue; }
			d.set(s.mItemData, s.mQuantity, s.mInventory_SlotPosition);
			d.copyUniqueData(s);
		}
		dst.mHasBeenModified_TreasureOnly = false;
	}
}
