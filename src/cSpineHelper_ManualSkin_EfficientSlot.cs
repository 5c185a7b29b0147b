/// <summary>
/// One named slot of a skeleton, shared by every manual skin that dresses it.
/// </summary>
public class cSpineHelper_ManualSkin_EfficientSlot
{
	public string mSlotName;

	public cSpineHelper_ManualSkin_EfficientSlot(string slotNameIn)
	{
		mSlotName = slotNameIn;
	}
}
