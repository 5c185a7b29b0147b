/// <summary>A player's row of hotbar slots.</summary>
public class cHotbar
{
	/// <summary>
	/// getHotbarSlot indexes without a check and throws outside 0..Length-1, while
	/// getHotbarSlotSafe returns null instead.
	/// </summary>
	public cHotbarSlot[] mHotbarSlot;

	public cHotbar(int totalSlotsIn)
	{
		mHotbarSlot = new cHotbarSlot[totalSlotsIn];
		for (int i = 0; i < totalSlotsIn; i++) { mHotbarSlot[i] = new cHotbarSlot(); }
	}

	public cHotbarSlot getHotbarSlot(int indexIn)
	{
		return mHotbarSlot[indexIn];
	}

	public cHotbarSlot getHotbarSlotSafe(int indexIn)
	{
		return (indexIn >= 0 && indexIn < mHotbarSlot.Length) ? mHotbarSlot[indexIn] : null;
	}

	/// <summary>Slots bound to this exact item are cleared.</summary>
	public void notifyItemAboutToBeRemoved(cItem itemIn)
	{
		for (int i = 0; i < mHotbarSlot.Length; i++)
		{
			// Compares references, so a slot bound to another item of the same type, or only to
			// its item data, stays as it is.
			if (mHotbarSlot[i].mLinkedItem == itemIn) { mHotbarSlot[i].reset(); }
		}
	}

	public void resetToEmpty_ForLoading()
	{
		for (int i = 0; i < mHotbarSlot.Length; i++) { mHotbarSlot[i].reset(); }
	}
}
