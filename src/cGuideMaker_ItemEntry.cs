/// <summary>
/// Records for one item where it was found: up to eight treasure chests, entity drops and shops,
/// plus one recipe, one fishing area and comma-joined free text. The add methods keep counting past
/// eight but stop storing, so a total can exceed its array length and readers must clamp to it.
/// reset clears only the found count and the chest total.
/// </summary>
public class cGuideMaker_ItemEntry
{
	public cItemData mItemData;

	public long mTotalFound;

	public cTreasureData[] mFoundInTreasureChests = new cTreasureData[8];
	public int mFoundInTreasureChests_Total;

	public cEntityData[] mFoundFromEntityDrop = new cEntityData[8];
	public int mFoundFromEntityDrop_Total;

	public cShopData[] mFoundFromShop = new cShopData[8];
	public int mFoundFromShop_Total;

	public cRecipeData mFoundFromRecipe;

	public cFishingAreaData mFoundFromFishingArea;

	public string mFoundFromManualString = "";

	public static int mTotalItemsInJournal = 0;


	public cGuideMaker_ItemEntry(cItemData iTemp)
	{
		mItemData = iTemp;
	}

	public void reset()
	{
		mTotalFound = 0;
		mFoundInTreasureChests_Total = 0;
	}

	public void addFoundInTreasureChest(cTreasureData t)
	{
		// Example: with eight chests stored, a ninth raises the total to 9 but is not stored.
		if (mFoundInTreasureChests_Total >= mFoundInTreasureChests.Length)
		{
			mFoundInTreasureChests_Total++;
			return;
		}

		mFoundInTreasureChests[mFoundInTreasureChests_Total] = t;
		mFoundInTreasureChests_Total++;
	}

	public void addFoundFromEntityDrop(cEntityData e)
	{
		if (mFoundFromEntityDrop_Total >= mFoundFromEntityDrop.Length)
		{
			mFoundFromEntityDrop_Total++;
			return;
		}

		mFoundFromEntityDrop[mFoundFromEntityDrop_Total] = e;
		mFoundFromEntityDrop_Total++;
	}

	public void addFoundFromShop(cShopData s)
	{
		if (mFoundFromShop_Total >= mFoundFromShop.Length)
		{
			mFoundFromShop_Total++;
			return;
		}

		mFoundFromShop[mFoundFromShop_Total] = s;
		mFoundFromShop_Total++;
	}

	/// <summary>
	/// Recipe and fishing area keep only the latest value passed.
	/// </summary>
	public void addFoundFromRecipe(cRecipeData r)
	{
		mFoundFromRecipe = r;
	}

	public void addFoundFromFishingArea(cFishingAreaData f)
	{
		mFoundFromFishingArea = f;
	}

	public void addFoundFrom_ManualString(string s)
	{
		// The first string is stored as is and later ones follow ", "; "a" then "b" gives "a, b".
		mFoundFromManualString += (mFoundFromManualString != "") ? ", " + s : s;
	}
}
