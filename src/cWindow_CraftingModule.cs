/// <summary>
/// What a crafting window shows for one station type: its title, start button and minigame labels.
/// </summary>
public class cWindow_CraftingModule
{
	public string mTitle;
	public string mStartButtonText;
	public string mActionButtonText;
	public string mLowText;
	public string mMidText;
	public string mHighText;

	public cWindow_CraftingModule(string titleIn, string startButtonTextIn, string actionButtonTextIn, string lowTextIn, string midTextIn, string highTextIn)
	{
		mTitle = titleIn;
		mStartButtonText = startButtonTextIn;
		mActionButtonText = actionButtonTextIn;
		mLowText = lowTextIn;
		mMidText = midTextIn;
		mHighText = highTextIn;
	}
}
