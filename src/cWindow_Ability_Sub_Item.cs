/*
 * Fills one ability slot from an ability and the player's data. setValue stores the ability, greys
 * the icon and shows the lock and coin count when it is locked, shows the arrow when it has a
 * child, then pulls in the cooldown. syncCooldown feeds the player's remaining cooldown for the
 * linked ability into the overlay. Deactivating clears the linked ability, so syncCooldown does
 * nothing until setValue runs again.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// One ability slot of the ability window: icon, lock and coin cost while locked, an arrow when
/// the ability leads on to a child ability, and the cooldown overlay.
/// </summary>
public class cWindow_Ability_Sub_Item
{
	public GameObject mMainGameObject;
	public cGUIButton mButton;
	public Image mAbilityIcon;
	public Image mNextImage;
	public Image mLockedImage_Locked;
	public TextMeshProUGUI mText_AbilityPointsNeeded;
	public cGUIItemCooldown mCooldown;
	public cUnityAnimationHelper mUnityAnimationHelper;
	public cAbilityData mLinkedAbility;

	/// <summary>
	/// indexInRowIn is not kept, and the image, text and cooldown fields are not set here; setValue
	/// and syncCooldown skip any of them that stay unset.
	/// </summary>
	public cWindow_Ability_Sub_Item(GameObject gameObjectIn, int indexInRowIn)
	{
		mMainGameObject = gameObjectIn;
	}

	public void setActive(bool valIn)
	{
		if (!valIn)
		{
			mLinkedAbility = null;
		}
		if (mMainGameObject.activeSelf != valIn)
		{
			mMainGameObject.SetActive(valIn);
		}
	}

	public void setValue(cPlayerData pIn, cAbilityData abilityIn)
	{
		mLinkedAbility = abilityIn;
		bool locked = abilityIn.isLocked(pIn);
		if (mAbilityIcon)
		{
			mAbilityIcon.sprite = abilityIn.mSprite;
			mAbilityIcon.color = locked ? cColor.mUnityColor_GUI_GreyedOut : Color.white;
		}
		if (mNextImage) { mNextImage.gameObject.SetActive(abilityIn.mChildAbility != null); }
		if (mLockedImage_Locked) { mLockedImage_Locked.gameObject.SetActive(locked); }
		if (mText_AbilityPointsNeeded)
		{
			int coins = abilityIn.getAbilityCoinsRequired();
			// The coin text appears only for a locked ability with a positive cost: locked with a
			// cost of 3 shows "3", and every other case clears the text.
			mText_AbilityPointsNeeded.text = locked && coins > 0 ? "" + coins : "";
		}
		syncCooldown(pIn);
	}

	public void syncCooldown(cPlayerData pIn)
	{
		if (mCooldown && mLinkedAbility != null)
		{
			mCooldown.set(pIn.mAbilityCooldown_TimeLeft[mLinkedAbility.mIndexInDatabase], mLinkedAbility.mCooldown_DelayMS);
		}
	}
}
