/// <summary>
/// A named group of abilities shown in the ability window, one or more pages long.
/// </summary>
public class cAbilityCategory
{
	public string mName;
	public cAbilityCategoryPage[] mPages = new cAbilityCategoryPage[0];
	public int mTotalPages;

	public cAbilityCategory(string nameIn, int indexIn)
	{
		mName = nameIn;
	}

	public void addPage(cAbilityData[] dataIn)
	{
		System.Array.Resize(ref mPages, mTotalPages + 1);
		mPages[mTotalPages] = new cAbilityCategoryPage(dataIn, mTotalPages);
		mTotalPages++;
	}
}
