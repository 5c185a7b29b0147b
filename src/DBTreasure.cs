/// <summary>
/// Static table of treasure chests. A loaded game marks each chest 1 (untouched), 2 (emptied) or 3 (its
/// saved contents were read); reset_FinallyCopyAllDefaultInvToCurrent then settles every chest.
/// </summary>
public class DBTreasure
{
	public static cTreasureData[] mData;
	public static int mTotal = 0;
	public static DBTreasure mInstance;

	public virtual void loadDatabase()
	{

	}

	public void setArraySize(int sizeIn)
	{
		if (mData == null) { mData = new cTreasureData[sizeIn]; }
	}

	/// <summary>Stores a chest at indexIn (growing the table as needed).</summary>
	public cTreasureData cr(int indexIn, cItemData rewardItemIn, long rewardQuantityIn, cInventory rewardInventoryIn, cAction onClaimIn = null, string nameIn = "")
	{
		if (indexIn >= mData.Length) { System.Array.Resize(ref mData, indexIn + 10); }
		cTreasureData t = new cTreasureData();
		t.mIndexInDatabase = indexIn;
		t.mReward_ItemData = rewardItemIn;
		t.mReward_ItemData_Quantity = rewardQuantityIn;
		t.mReward_Inventory_DefaultNewGame = rewardInventoryIn;
		t.mAction_OnClaim = onClaimIn;
		t.mName = nameIn == null ? "" : nameIn;
		t.copyDefaultInvToCurrent();
		mData[indexIn] = t;
		if (indexIn >= mTotal) { mTotal = indexIn + 1; }
		return t;
	}

	public static cTreasureData get(int indexIn)
	{
		return mData[indexIn];
	}

	public static cTreasureData getSafe(int indexIn)
	{
		if (mData != null && indexIn >= 0 && indexIn < mTotal) { return mData[indexIn]; }
		return null;
	}

	/// <summary>An item chest counts as claimed once taken; an inventory chest once it holds nothing. An unknown chest counts as claimed.</summary>
	public static bool hasBeenClaimedSafe(int indexIn)
	{
		cTreasureData t = getSafe(indexIn);
		if (t == null) { return true; }
		if (t.mReward_Inventory_CurrentGame != null) { return !t.mReward_Inventory_CurrentGame.hasAnyItems_Slow(); }
		return t.mHasBeenClaimed;
	}

	public static void resetToEmpty_ForNewGame()
	{
		for (int i = 0; i < mTotal; i++)
		{
			if (mData[i] == null) { continue; }
			mData[i].mHasBeenClaimed = false;
			mData[i].mLoadedDataType = 1;
		}
	}

	/// <summary>After loading: untouched chests get their database contents, emptied chests are emptied, loaded ones stay.</summary>
	public static void reset_FinallyCopyAllDefaultInvToCurrent()
	{
		for (int i = 0; i < mTotal; i++)
		{
			cTreasureData t = mData[i];
			if (t == null) { continue; }
			if (t.mLoadedDataType == 1)
			{
				t.copyDefaultInvToCurrent();
			}
			else if (t.mLoadedDataType == 2 && t.mReward_Inventory_CurrentGame != null)
			{
				t.mReward_Inventory_CurrentGame.resetToEmpty_ForLoading();
				t.mReward_Inventory_CurrentGame.mHasBeenModified_TreasureOnly = true;
			}
			else if (t.mLoadedDataType == 3 && t.mReward_Inventory_CurrentGame != null)
			{
				t.mReward_Inventory_CurrentGame.mHasBeenModified_TreasureOnly = true;
			}
			t.mLoadedDataType = 1;
		}
	}
}
