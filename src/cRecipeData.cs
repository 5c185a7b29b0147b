/// <summary>
/// One recipe: the result, what it takes (fixed ingredients for type MODIFICATION, craft points
/// for type POINT_BASED), its lock, and how many made so far toward mastery.
/// </summary>
public class cRecipeData
{
	public const int MODIFICATION = 0;
	public const int POINT_BASED = 1;

	public int mIndexInDatabase;
	public string mName = "";
	public int mType;
	public cSkillData mRelatedSkill;
	public int mRelatedSkillLevel;
	public float mDifficulty;
	public cItemData mResult;
	public cLock mLock;
	public bool mLockedOnNewGame = true;
	public bool mCanBeMadeEvenIfIsLocked;
	public cRecipeData_Ingredient[] mIngredients;
	public cRecipeData_Ingredient[] mIngredients_ExtraThatsFlexible;
	public bool mExtraIngredientsThatsFlexible_AtLeastOneIsRequired;
	public int mIngredients_PointsBased_ItemCraftType_Priority;
	public float mIngredients_PointsBased_PointsRequired;
	public int mQuantityProducedMult = 1;
	public cReward mRewardOnMastered;
	public int mNumberSuccessfullyCreated;
	public int mTotalNeededForMastery;
	public bool mCanIncreaseMaxUniqueBuffSlots;
	public bool mShowRecipeNameInResultItemSmartBox;
	public int mPowerUpGem_ItemApplicationType;

	/// <summary>
	/// Buff type given to every crafted item (-1 none), scaled by the slotted items' potency.
	/// </summary>
	public int mUniqueItemBuffToGiveItems = -1;
	public float mUniqueItemBuffToGiveItems_FinalAmountMult = 1f;
	public cElementData mUniqueItemBuffToGiveItems_ElementData;
	public cAction mUniqueItemBuffToGiveItems_Action;

	public string getName()
	{
		if (!string.IsNullOrEmpty(mName) || mResult == null)
		{
			return mName;
		}
		return mResult.getName();
	}

	public bool isLocked()
	{
		return mLock != null && mLock.mIsLocked;
	}

	public cRecipeData_Ingredient findIngredient(cItemData itemDataIn)
	{
		for (int i = 0; mIngredients != null && i < mIngredients.Length; i++)
		{
			if (mIngredients[i].mItemData == itemDataIn) { return mIngredients[i]; }
		}
		for (int i = 0; mIngredients_ExtraThatsFlexible != null && i < mIngredients_ExtraThatsFlexible.Length; i++)
		{
			if (mIngredients_ExtraThatsFlexible[i].mItemData == itemDataIn) { return mIngredients_ExtraThatsFlexible[i]; }
		}
		return null;
	}

	public bool isItemInsideExtraIngredients(cItemData itemDataIn)
	{
		for (int i = 0; mIngredients_ExtraThatsFlexible != null && i < mIngredients_ExtraThatsFlexible.Length; i++)
		{
			if (mIngredients_ExtraThatsFlexible[i].mItemData == itemDataIn) { return true; }
		}
		return false;
	}

	/// <summary>
	/// True for a fixed or flexible ingredient of this recipe.
	/// </summary>
	public bool isNecessaryIngredient(cItemData itemDataIn)
	{
		return itemDataIn != null && findIngredient(itemDataIn) != null;
	}
}
