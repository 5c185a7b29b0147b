/// <summary>
/// What an item adds when crafted with: the skills it's used by, its craft type and potency, or a
/// crafting buff (1 double yield, 2 success rate, 3 elemental), or which gear a power-up gem applies to.
/// </summary>
public class cItemData_CraftData
{
	public cSkillData[] mRelevantCraftSkill;
	public int mCraftTypeIndex = -1;
	public float mPotency = 1f;
	public int mCraftBuff;
	public cElementData mElement_CanBeNull;
	public int mPowerGem_EquipmentApplicationType = DBItemCraft.POWERUPGEM_APPLICATIONTYPE_NONE;
	public bool INIT_SPECIAL_HasDataBeenManipulatedByMonster;

	public bool isBuff() { return mCraftBuff > 0; }
	public bool hasSkill(cSkillData skillIn) { return mRelevantCraftSkill != null && System.Array.IndexOf(mRelevantCraftSkill, skillIn) >= 0; }

	public void set(cSkillData[] relevantCraftSkillIn, int craftTypeIn, float potencyIn)
	{
		mRelevantCraftSkill = relevantCraftSkillIn;
		mCraftTypeIndex = craftTypeIn;
		mPotency = potencyIn;
	}

	public void setAsSimpleIngredient(cSkillData[] relevantCraftSkillIn)
	{
		mRelevantCraftSkill = relevantCraftSkillIn;
	}
}
