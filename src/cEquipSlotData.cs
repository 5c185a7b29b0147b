/// <summary>An equipment slot type: its name, whether it holds the main or secondary weapon, and the slot (and weapon skill) it relies on.</summary>
public class cEquipSlotData
{
	public int mIndexInDatabase = -1;
	public bool mWeapon_IsMain;
	public bool mWeapon_IsSecondary;
	public cEquipSlotData mRelyOnOtherEquipSlotData;
	public cSkillData mRelyOnOtherEquipSlotData_MustHaveThisItemSkillEquipped;
}
