/// <summary>An item an enemy or map object may drop: the chance and the quantity range.</summary>
public class cItemDrop
{
	public cItemData mItemData;
	public float mChance;
	public int mQuantityMin;
	public int mQuantityMax;
	public bool mHuntingJournal_HasBeenFound;

	public cItemDrop(cItemData itemDataIn, float chanceIn, int quantityMinIn, int quantityMaxIn)
	{
		mItemData = itemDataIn;
		mChance = chanceIn;
		mQuantityMin = quantityMinIn;
		mQuantityMax = UnityEngine.Mathf.Max(quantityMinIn, quantityMaxIn);
	}

	/// <summary>A quantity from min to max, both included.</summary>
	public long getRandomQuantity()
	{
		return cUtil.randomInt(mQuantityMin, mQuantityMax + 1);
	}

	public void resetToEmpty_ForNewGame()
	{
		mHuntingJournal_HasBeenFound = false;
	}
}
