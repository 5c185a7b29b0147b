/// <summary>
/// One slot of a manual skin: the attachment shown there ("" shows none) and its colour (null is white).
/// </summary>
public class cSpineHelper_ManualSkin_Data
{
	public cSpineHelper_ManualSkin_EfficientSlot mEfficientSlot;
	public string mAttachmentName;
	public cColor mColor;

	public cSpineHelper_ManualSkin_Data(cSpineHelper_ManualSkin_EfficientSlot efficientSlotIn, string attachmentNameIn, cColor colorIn)
	{
		mEfficientSlot = efficientSlotIn;
		mAttachmentName = attachmentNameIn;
		mColor = colorIn;
	}

	public void apply(cSpineHelper spineHelperIn, cColor colorOverrideIn, bool colorOnly)
	{
		if (spineHelperIn == null || spineHelperIn.mSkeleton == null || mEfficientSlot == null)
		{
			return;
		}
		if (!colorOnly)
		{
			spineHelperIn.mSkeleton.SetAttachment(mEfficientSlot.mSlotName, mAttachmentName);
		}
		cColor col = colorOverrideIn != null ? colorOverrideIn : mColor;
		spineHelperIn.mSkeleton.FindSlot(mEfficientSlot.mSlotName).SetColor(col != null ? col.mColor : UnityEngine.Color.white);
	}
}
