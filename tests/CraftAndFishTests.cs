using UnityEngine;
using Xunit;

public class CraftAndFishTests
{
	// The crafting and enchanting windows' buttons, where host/Scenes.cs lays them out (1280x720).
	const string C_QTYUP = "click 330 390", C_START = "click 250 280", C_ACTION = "click 250 200", C_COLLECT = "click 370 120", MSG_OK = "click 490 210";
	const string E_CONFIRM = "click 250 220";

	static void RightClick(cGUIButton b) => Play.Do("move " + (int)b.getScreenCentre().x + " " + (int)b.getScreenCentre().y, "press Mouse1");

	static cGUIButton_InvSlot Slot(cEntity hero, cItemData d)
	{
		foreach (cGUIButton_InvSlot s in hero.mControlledByPlayer.mPlayerWindow.mWindow_Inventory_Player.mButton_Slot)
		{
			if (s.mLinkedItem != null && s.mLinkedItem.mItemData == d) { return s; }
		}
		return null;
	}

	[Fact]
	public void Job13_CookAtTheFireAfterUnlockingTheRecipeThenEnchantTheVest() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cPlayerWindowCollection pw = hero.mControlledByPlayer.mPlayerWindow;
		cRecipeData broth = DBRecipeTQ.rCooking_SmellyBroth;
		Assert.True(broth.isLocked());
		cActionManager.processAction(cAction.crUnlockRecipe(broth), hero, hero.mControlledByPlayer);
		Assert.False(broth.isLocked());
		hero.mInventory.addItem(DBItemTQ.rCarrot, 3);

		// Walk up to the cooking fire and interact: the cooking window opens beside the inventory.
		Play.Do("hold W 240");
		Assert.True(Play.Until(() => { Play.Do("hold A 10"); var c = hero.mPlayerData.mInteractionManager.mCurrentEntry; return c != null && c.mMapObject != null && c.mMapObject.mMapObjectData == DBMapObjectTQ.rKitchen_FryFire; }, 60));
		Play.Do("press E", "wait 10");
		cWindow_Crafting w = pw.mWindow_Crafting;
		Assert.True(w.mIsActive && pw.mWindow_Inventory_Player.mIsActive);

		// Place water and carrot (right click), three portions, start, keep the cursor in the band, collect.
		RightClick(Slot(hero, DBItemTQ.rWater));
		RightClick(Slot(hero, DBItemTQ.rCarrot));
		Assert.Equal(broth, w.mRecipeResolvedCurrent);
		Play.Do(C_QTYUP, C_QTYUP, C_START);
		cRecipeActivity a = w.mRecipeActivity;
		Assert.NotNull(a);
		Assert.True(Play.Until(() =>
		{
			if (a.mMinigamePercChanger.mTarget < (a.mBar_Threshold_TooLow + a.mBar_Threshold_TooHigh) * 0.5f - 0.1f) { Play.Do(C_ACTION); }
			return a.isComplete();
		}, 1200));
		Play.Do(C_COLLECT, "wait 5");
		long made = hero.mInventory.getQuantity(DBItemTQ.rCooking_SmellyBroth);
		Assert.True(made >= 1);
		Assert.Equal(0, hero.mInventory.getQuantity(DBItemTQ.rWater));
		Assert.Equal(0, hero.mInventory.getQuantity(DBItemTQ.rCarrot));
		Assert.True(hero.mPlayerData.mSkill[DBSkillTQ.rCraft_Cooking.mIndexInDatabase].mEXP > 0f);
		Play.Do(MSG_OK, "press Escape", "wait 10");

		// A power gem (as jewel crafting makes it) used from the inventory opens enchanting; the vest is its target.
		cItem gem = hero.mInventory.addItem(DBItemTQ.rJewelers_PowerGem_ElemDefence_Phys, 1, true);
		gem.mUnique_Buffs = new[] { new cBuff(cBuff.TYPE_ELEMENT_MULT_ATTACK, 0.1f, DBElementTQ.rPhysical.mIndexInDatabase) };
		Play.Do("press C", "wait 10");
		RightClick(Slot(hero, gem.mItemData));
		Assert.True(pw.mWindow_Enchanting.mIsActive);
		cItem vest = Slot(hero, DBItem.getFromName("Cloth Vest")).mLinkedItem;
		RightClick(Slot(hero, vest.mItemData));
		Assert.Equal(vest, pw.mWindow_Enchanting.mItemToEnchant);
		Play.Do(E_CONFIRM, "wait 10");
		Assert.Single(vest.mUnique_Buffs);
		Assert.Equal(cBuff.TYPE_ELEMENT_MULT_ATTACK, vest.mUnique_Buffs[0].mType);
		Assert.Equal(0, hero.mInventory.getQuantity(gem.mItemData));
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void Job16_CastAtThePondWaitForABiteAndReelInAFish() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		hero.mInventory.addItem(DBItemTQ.rFishingRod_Basic, 1, true);
		hero.mInventory.addItem(DBItemTQ.rFishingBait_Bread, 5);

		// Equip rod and bait (right click in the inventory), walk to the pond's west shore, aim east and cast.
		Play.Do("press C", "wait 10");
		RightClick(Slot(hero, DBItemTQ.rFishingRod_Basic));
		RightClick(Slot(hero, DBItemTQ.rFishingBait_Bread));
		Play.Do("press C", "hold W 300", "hold D 240", "move 900 360", "hold Mouse0 40");
		cFishingGameData f = hero.mPlayerData.mFishingGameData;
		Assert.NotNull(f);
		Assert.True(Play.Until(() => f.mCurrentState == cFishingGameManager.STATE_WAITING_FOR_BITE, 120));

		// Strike on the bite, then reel only while the fish rests (or is worn out), until it is landed.
		Assert.True(Play.Until(() =>
		{
			if (f.mCurrentState == cFishingGameManager.STATE_LURE_BIT
				|| (f.mCurrentState == cFishingGameManager.STATE_CATCHING && (f.mMinigame_Catching_FishState != cFishingGameManager.FISHSTATE_SWIMMING_AWAY || f.mMinigame_Catching_FishStamina <= 0.15f)))
			{
				Play.Do("hold Mouse0 2");
			}
			return !f.isActive();
		}, 4000));
		cItem fish = null;
		for (int i = 0; i < hero.mInventory.mTotalInArray; i++)
		{
			cItem it = hero.mInventory.mItem[i];
			if (it.mPooled_IsActive && it.mItemData.mFishingData != null) { fish = it; }
		}
		Assert.NotNull(fish);
		Assert.Equal(1, fish.mItemData.mFishingData.mNumberCaught);
		Assert.True(fish.mItemData.mFishingData.mLargestFoundCM > 0f);
		Assert.Equal(4, hero.mInventory.getQuantity(DBItemTQ.rFishingBait_Bread));
		Assert.True(hero.mPlayerData.mSkill[DBSkillTQ.rCraft_Fishing.mIndexInDatabase].mEXP > 0f);
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
