/// <summary>
/// The sounds of a map object type: used (opened), broken (closed) and hit.
/// </summary>
public class cAudioCollection_MapObject
{
	public cAudioClipGroup mUse;
	public cAudioClipGroup mBreak;
	public cAudioClipGroup mHit;

	public cAudioCollection_MapObject(cAudioClipGroup useIn, cAudioClipGroup breakIn, cAudioClipGroup hitIn)
	{
		mUse = useIn;
		mBreak = breakIn;
		mHit = hitIn;
	}
}
