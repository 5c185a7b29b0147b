using System.Collections.Generic;

/// <summary>Extra per-item values read from the "AW_Items" table: type, display name, craftable, sell modifier, spawn range and ratings.</summary>
public class cItemDataExtension
{
	public string mItemType;
	public string mDisplayName;
	public int mCraftable;
	public float mSellMod = 1f;
	public int mSpawnMin;
	public int mSpawnMax;
	public Dictionary<string, string> mRatings;
}
