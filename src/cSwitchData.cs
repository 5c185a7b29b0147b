/// <summary>
/// One switch record with its slot, name, active and permanent flags, actions, lock, flag and
/// owning POI, as filled in by DBSwitch.
/// </summary>
public class cSwitchData
{
    /// <summary>
    /// Slot in DBSwitch.mData for database switches, or position in the level-temporary table for
    /// those.
    /// </summary>
    public int mIndexInDatabase;
    public string mName;
    public int mAbilityCoinsToGive;
    public bool mIsActive = false;
    public bool mIsPermanent = false;
    public bool mEvent_AutoSetAsDoneOnSteppedOn = true;
    public cAction mAction_OnActivate;
    public cAction mAction_OnDeactivate;
    public cLock mLock = null;
    public cFlag mFlagData = null;
    public cPOIData mBelongsToPOIData = null;
}
