/// <summary>
/// The sounds an item plays when used and when dropped.
/// </summary>
public class cAudioCollection_Item
{
	public cAudioClipGroup mUse;
	public cAudioClipGroup mDrop;

	public cAudioCollection_Item(cAudioClipGroup useIn, cAudioClipGroup dropIn)
	{
		mUse = useIn;
		mDrop = dropIn;
	}
}
