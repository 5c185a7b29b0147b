/// <summary>
/// The clothes of a human NPC type, each an attachment name (null leaves the slot as it is) with its
/// colour, on the shared human slots.
/// </summary>
public class cSpineHelper_HumanNPCSkin
{
	public cSpineHelper_ManualSkin mManualSkin;

	public cSpineHelper_HumanNPCSkin(string bodyIn, cColor bodyColIn, string hatIn, cColor hatColIn,
		string weapBIn, cColor weapBColIn, string weapFIn, cColor weapFColIn,
		string hipsIn, cColor hipsColIn, string legBUIn, cColor legBUColIn, string legBLIn, cColor legBLColIn,
		string legFUIn, cColor legFUColIn, string legFLIn, cColor legFLColIn)
	{
		mManualSkin = new cSpineHelper_ManualSkin(new cSpineHelper_ManualSkin_Data[] {
			cr(DBItemTQ.mPlayerSlotBody, bodyIn, bodyColIn),
			cr(DBItemTQ.mPlayerSlotHat, hatIn, hatColIn),
			cr(DBItemTQ.mPlayerSlotWeapB, weapBIn, weapBColIn),
			cr(DBItemTQ.mPlayerSlotWeapF, weapFIn, weapFColIn),
			cr(DBItemTQ.mPlayerSlotHips, hipsIn, hipsColIn),
			cr(DBItemTQ.mPlayerSlotLegBU, legBUIn, legBUColIn),
			cr(DBItemTQ.mPlayerSlotLegBL, legBLIn, legBLColIn),
			cr(DBItemTQ.mPlayerSlotLegFU, legFUIn, legFUColIn),
			cr(DBItemTQ.mPlayerSlotLegFL, legFLIn, legFLColIn) });
	}

	public static cSpineHelper_ManualSkin_Data cr(cSpineHelper_ManualSkin_EfficientSlot slotIn, string attachmentNameIn, cColor colIn)
	{
		return attachmentNameIn == null ? null : new cSpineHelper_ManualSkin_Data(slotIn, attachmentNameIn, colIn);
	}

	/// <summary>
	/// Applies this skin alone; a character override applies it itself before its own slots.
	/// </summary>
	public void applyManualSkin_DontCallFromOverride(cSpineHelper spineHelperIn)
	{
		mManualSkin.applyManualSkin(spineHelperIn);
	}
}
