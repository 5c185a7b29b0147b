/// <summary>
/// A single character's changes to its human NPC type's clothes and hair, set by chained calls; slots
/// not set keep the type's look.
/// </summary>
public class cSpineHelper_HumanNPCSkinOverride
{
	/// <summary>
	/// Each slot stays null until its setter runs; cSpineHelper_ManualSkin.apply skips null
	/// entries, so unset slots keep whatever the base skin put there.
	/// </summary>
	public cSpineHelper_ManualSkin_Data mHair, mBody, mHips, mLegBU, mLegBL, mLegFU, mLegFL;

	/// <summary>
	/// Every setter replaces any earlier value for its slot and returns this, so calls chain.
	/// Unlike cSpineHelper_HumanNPCSkin.cr, a null attachment name still creates data, which then
	/// passes null to SetAttachment.
	/// </summary>
	public cSpineHelper_HumanNPCSkinOverride setHair(string attachmentNameIn, cColor colIn) { mHair = new cSpineHelper_ManualSkin_Data(DBItemTQ.mPlayerSlotHair, attachmentNameIn, colIn); return this; }
	public cSpineHelper_HumanNPCSkinOverride setBody(string attachmentNameIn, cColor colIn) { mBody = new cSpineHelper_ManualSkin_Data(DBItemTQ.mPlayerSlotBody, attachmentNameIn, colIn); return this; }
	public cSpineHelper_HumanNPCSkinOverride setHips(string attachmentNameIn, cColor colIn) { mHips = new cSpineHelper_ManualSkin_Data(DBItemTQ.mPlayerSlotHips, attachmentNameIn, colIn); return this; }
	public cSpineHelper_HumanNPCSkinOverride setLegBU(string attachmentNameIn, cColor colIn) { mLegBU = new cSpineHelper_ManualSkin_Data(DBItemTQ.mPlayerSlotLegBU, attachmentNameIn, colIn); return this; }
	public cSpineHelper_HumanNPCSkinOverride setLegBL(string attachmentNameIn, cColor colIn) { mLegBL = new cSpineHelper_ManualSkin_Data(DBItemTQ.mPlayerSlotLegBL, attachmentNameIn, colIn); return this; }
	public cSpineHelper_HumanNPCSkinOverride setLegFU(string attachmentNameIn, cColor colIn) { mLegFU = new cSpineHelper_ManualSkin_Data(DBItemTQ.mPlayerSlotLegFU, attachmentNameIn, colIn); return this; }
	public cSpineHelper_HumanNPCSkinOverride setLegFL(string attachmentNameIn, cColor colIn) { mLegFL = new cSpineHelper_ManualSkin_Data(DBItemTQ.mPlayerSlotLegFL, attachmentNameIn, colIn); return this; }

	/// <summary>
	/// The base skin goes first and these slots after it, so on a shared slot the override wins;
	/// hair comes only from here, and hat and weapons only from the base.
	/// </summary>
	public void applyManualSkin(cSpineHelper_HumanNPCSkin baseSkinIn, cSpineHelper spineHelperIn)
	{
		// With no base skin, only the override's own slots are set.
		if (baseSkinIn != null)
		{
			baseSkinIn.mManualSkin.applyManualSkin(spineHelperIn);
		}
		new cSpineHelper_ManualSkin(new cSpineHelper_ManualSkin_Data[] { mHair, mBody, mHips, mLegBU, mLegBL, mLegFU, mLegFL }).applyManualSkin(spineHelperIn);
	}
}
