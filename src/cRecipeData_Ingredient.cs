/// <summary>
/// An item a recipe needs, and how many of it for each crafted item.
/// </summary>
public class cRecipeData_Ingredient
{
	public cItemData mItemData;
	public int mQuantityNeeded = 1;

	public cRecipeData_Ingredient(cItemData itemDataIn, int quantityNeededIn)
	{
		mItemData = itemDataIn;
		mQuantityNeeded = quantityNeededIn;
	}
}
