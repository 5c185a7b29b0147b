/// <summary>
/// One page of a category's abilities; mPageIndex is its position in cAbilityCategory.mPages.
/// </summary>
public class cAbilityCategoryPage
{
	public cAbilityData[] mData;
	public int mPageIndex;

	public cAbilityCategoryPage(cAbilityData[] dataIn, int pageIndexIn)
	{
		mData = dataIn;
		mPageIndex = pageIndexIn;
	}
}
