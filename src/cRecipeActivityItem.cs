/// <summary>
/// An item held by a crafting session: the result made so far, or an ingredient still unspent.
/// </summary>
public class cRecipeActivityItem
{
	public cItemData mItemData;
	public long mQuantityCurrent;
	public long mQuantity_NeededPerEach1RecipeItem;
	public int mIndexInCraftingWindow = -1;
	public float mPointsPerItem_AtTimeOfStartActivity;
	public bool mPointsBased_WeakestFoundCheck;

	public void reset()
	{
		mItemData = null;
		mQuantityCurrent = 0L;
		mQuantity_NeededPerEach1RecipeItem = 0L;
		mIndexInCraftingWindow = -1;
		mPointsPerItem_AtTimeOfStartActivity = 0f;
		mPointsBased_WeakestFoundCheck = false;
	}
}
