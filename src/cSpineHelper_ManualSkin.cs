/// <summary>
/// A look put together slot by slot (an equipped item, hair, skin colour): applying it sets each
/// slot's attachment and colour on the skeleton.
/// </summary>
public class cSpineHelper_ManualSkin
{
	public cSpineHelper_ManualSkin_Data[] mData;
	public bool mSPECIAL_REMOVE_HAIR_FROM_PLAYER = false;
	public bool mSPECIAL_SHOW_HAIR_FROM_PLAYER = false;

	public cSpineHelper_ManualSkin(cSpineHelper_ManualSkin_Data[] dataIn)
	{
		mData = dataIn;
	}

	public cSpineHelper_ManualSkin(int sizeIn)
	{
		mData = new cSpineHelper_ManualSkin_Data[sizeIn];
	}

	public void applyManualSkin(cSpineHelper spineHelperIn, cColor colorOverrideIn = null)
	{
		apply(spineHelperIn, colorOverrideIn, false);
	}

	public void applyManualSkin_UI(cSpineHelper spineHelperIn, cColor colorOverrideIn)
	{
		apply(spineHelperIn, colorOverrideIn, false);
	}

	public void applyManualSkin_ColorOnly(cSpineHelper spineHelperIn)
	{
		apply(spineHelperIn, null, true);
	}

	public void applyManualSkin_ColorOnly_UI(cSpineHelper spineHelperIn)
	{
		apply(spineHelperIn, null, true);
	}

	private void apply(cSpineHelper spineHelperIn, cColor colorOverrideIn, bool colorOnly)
	{
		if (spineHelperIn == null || mData == null)
		{
			return;
		}
		for (int i = 0; i < mData.Length; i++)
		{
			if (mData[i] != null)
			{
				mData[i].apply(spineHelperIn, colorOverrideIn, colorOnly);
			}
		}
	}
}
