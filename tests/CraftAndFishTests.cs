using System.Linq;
using UnityEngine;
using Xunit;

public class CraftAndFishTests
{
	// The crafting and enchanting windows' buttons, where host/Scenes.cs lays them out (1280x720).
	const string C_QTYUP = "click 330 390", C_RECIPE = "click 250 580", C_START = "click 250 280", C_ACTION = "click 250 200", C_COLLECT = "click 370 120", MSG_OK = "click 490 210";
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

	// Start the crafting window's minigame, keep the cursor in the band until it is complete, collect and close the message.
	static void CraftAndCollect(cWindow_Crafting w)
	{
		Play.Do(C_START);
		cRecipeActivity a = w.mRecipeActivity;
		Assert.NotNull(a);
		Assert.True(Play.Until(() =>
		{
			if (a.mMinigamePercChanger.mTarget < (a.mBar_Threshold_TooLow + a.mBar_Threshold_TooHigh) * 0.5f - 0.1f) { Play.Do(C_ACTION); }
			return a.isComplete();
		}, 1200));
		Play.Do(C_COLLECT, "wait 5", MSG_OK, "press Escape", "wait 10");
	}

	[Fact]
	public void CookAtTheFire_CraftAPowerGemAtTheJewellersTable_EnchantTheAxeWithIt() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cPlayerWindowCollection pw = hero.mControlledByPlayer.mPlayerWindow;
		cRecipeData broth = DBRecipeTQ.rCooking_SmellyBroth;
		Assert.True(broth.isLocked());

		// Foddy's quest unlocks the recipe. Foddy (on the world map, reached as the game's teleports go, then on foot) asks
		// for his Special Ingredients; Medium John gives the sewer key (stage 1).
		cCharacterData foddy = DBCharacterTQ.rAshwick_Foddy;
		cQuestData meal = DBQuestTQ.rAshwick_Foddy_Food;
		StoryTests.WalkUpTo(foddy);
		StoryTests.Choose(meal.mTitle);
		StoryTests.Choose("Of course.");
		StoryTests.TalkOn();
		Play.TalkTo(DBCharacterTQ.rAshwick_MediumJohn);
		StoryTests.Choose(meal.mTitle);
		StoryTests.TalkOn();
		Play.Click(cWindow_Message.mSpecificClassInstance.mButton_OK);
		// On map 1 the key opens the key door (stage 2); Take in the window of treasure 3's chest gives the ingredients,
		// whose on-receive action sets stage 3.
		Play.TravelTo(364.5f, 695f, 1);
		Play.WalkTo(364.5f, 693.3f);
		Play.Do("press E", "wait 30");
		Assert.Equal(2, meal.mQuestCurrentlyAtNode.mQuestID_ChildOnly);
		Play.TravelTo(386.5f, 627f, 1);
		Play.WalkTo(386.5f, 624.8f);
		Play.Do("press E", "wait 10");
		Play.Click(pw.mWindow_Inventory_Other.mButton_TakeAll);
		Assert.Equal(3, meal.mQuestCurrentlyAtNode.mQuestID_ChildOnly);
		// Handed to Foddy, they complete the quest: the recipe, carrots and water (with the chest's).
		Play.Do("press Escape", "wait 5");
		StoryTests.WalkUpTo(foddy);
		StoryTests.Choose(meal.mTitle);
		StoryTests.Choose("Yes");
		StoryTests.TalkOn();
		Play.Click(cWindow_Message.mSpecificClassInstance.mButton_OK);
		Assert.True(meal.isComplete_CallOnMainNodeOnly());
		Assert.False(broth.isLocked());
		Assert.Equal(7, hero.mInventory.getQuantity(DBItemTQ.rCarrot));
		Assert.Equal(11, hero.mInventory.getQuantity(DBItemTQ.rWater));
		Play.TravelTo(366.5f, 702.5f, 1);

		// Walk up to the cooking fire and interact: the cooking window opens beside the inventory.
		Play.Do("hold W 240");
		Assert.True(Play.Until(() => { Play.Do("hold A 10"); var c = hero.mPlayerData.mInteractionManager.mCurrentEntry; return c != null && c.mMapObject != null && c.mMapObject.mMapObjectData == DBMapObjectTQ.rKitchen_FryFire; }, 60));
		Play.Do("press E", "wait 10");
		cWindow_Crafting w = pw.mWindow_Crafting;
		Assert.True(w.mIsActive && pw.mWindow_Inventory_Player.mIsActive);

		// Recipe opens the journal, which lists the broth as known; its entry (pointed at, then clicked) places water and
		// carrot. Three portions, start, keep the cursor in the band, collect.
		Play.Do(C_RECIPE, "wait 10");
		cWindow_Journal journal = pw.mWindow_Journal;
		System.Func<cRecipeData, cGUIButton> entry = r => journal.mButtons.FirstOrDefault(b => b != null && b.mIsActive && journal.getSub_FromGUIButton(b)?.mLinkedRecipeData == r);
		Assert.False(journal.getSub_FromGUIButton(entry(broth)).mIsEntryHidden);
		Play.Do("move " + (int)entry(broth).getScreenCentre().x + " " + (int)entry(broth).getScreenCentre().y, "wait 5");
		Play.Click(entry(broth));
		Assert.Equal(broth, w.mRecipeResolvedCurrent);
		Play.Do(C_QTYUP, C_QTYUP);
		CraftAndCollect(w);
		Assert.True(hero.mInventory.getQuantity(DBItemTQ.rCooking_SmellyBroth) >= 1);
		Assert.Equal(8, hero.mInventory.getQuantity(DBItemTQ.rWater));
		Assert.Equal(4, hero.mInventory.getQuantity(DBItemTQ.rCarrot));
		Assert.True(hero.mPlayerData.mSkill[DBSkillTQ.rCraft_Cooking.mIndexInDatabase].mEXP > 0f);

		// Gemmy Le-Gem's reward for the 25 Goblin Blood her quest asks (and leaves): the Magical attack gem's recipe and
		// eight crystal shards. At the jeweller's table the blood, right-clicked first, takes a slot; Recipe opens the journal,
		// whose entry sets the recipe; the slots fill with a shard and keep the blood in its one slot: its 25 make 3 gems.
		cRecipeData gem = DBRecipeTQ.rJewelery_Weapon_ElementAttack_Magical;
		cActionManager.processAction(DBQuestTQ.rElmson_GemmyLeGem.mChildQuestData[0].mAction_OnChecked, hero, hero.mControlledByPlayer);
		hero.mInventory.addItem(DBItemTQ.rGoblinBlood, 25);
		hero.mInventory.addItem(DBItemTQ.rWood_Axe, 1, true);
		cGameChanger.teleport_SendEntityTo(hero, 356.5f, 685f);
		Play.Do("wait 5", "press E", "wait 10");
		RightClick(Slot(hero, DBItemTQ.rGoblinBlood));
		Play.Do(C_RECIPE, "wait 10");
		Assert.True(pw.mWindow_Journal.mIsActive);
		for (int i = 0; i < 10 && entry(gem) == null; i++) { Play.Click(journal.mPageSystem.mButton_PageNext); }
		Play.Click(entry(gem));
		Assert.True(w.mIsActive);
		Assert.Equal(gem, w.mRecipeResolvedCurrent);
		Assert.Single(w.mItemDataSlots.mItemDataSlot, d => d == DBItemTQ.rGoblinBlood);
		Assert.Equal(3, w.mMaxQuantityCraftable);
		CraftAndCollect(w);
		cItem made = Slot(hero, gem.mResult).mLinkedItem;
		Assert.Equal(gem.mUniqueItemBuffToGiveItems, Assert.Single(made.mUnique_Buffs).mType);
		Assert.Equal(7, hero.mInventory.getQuantity(DBItemTQ.rJewelers_CrystalShard_S));

		// The gem used from the inventory opens enchanting; the axe is its target; confirm moves the buff onto the axe.
		Play.Do("press C", "wait 10");
		RightClick(Slot(hero, made.mItemData));
		Assert.True(pw.mWindow_Enchanting.mIsActive);
		cItem axe = Slot(hero, DBItemTQ.rWood_Axe).mLinkedItem;
		RightClick(Slot(hero, axe.mItemData));
		Assert.Equal(axe, pw.mWindow_Enchanting.mItemToEnchant);
		Play.Do(E_CONFIRM, "wait 10");
		Assert.Equal(gem.mUniqueItemBuffToGiveItems, Assert.Single(axe.mUnique_Buffs).mType);
		Assert.Equal(0, hero.mInventory.getQuantity(gem.mResult));
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void CastAtThePondWaitForABiteAndReelInAFish() => Fresh.Run(() =>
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
