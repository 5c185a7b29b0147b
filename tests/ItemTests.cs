using System.Linq;
using UnityEngine;
using Xunit;

public class ItemTests
{
	static string At(Vector2 p) => (int)p.x + " " + (int)p.y;

	static void RightClick(cGUIButton b) => Play.Do("move " + At(b.getScreenCentre()), "press Mouse1");

	static void Drag(cGUIButton from, Vector2 to) => Play.Do("drag " + At(from.getScreenCentre()) + " " + At(to));

	static long Count(cInventory inv, string name) => inv.getQuantity(DBItem.getFromName(name));

	static void Click(cGUIButton b) => Play.Do("click " + At(b.getScreenCentre()), "wait 3");

	static cGUIButton Named(cWindow w, string name, int nth = 0) => w.mButtons.Where(b => b != null && b.mGameObject.name == name).ElementAt(nth);

	[Fact]
	public void InventoryUseEquipDropPickUpAndHotbar() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cPlayerWindowCollection pw = hero.mControlledByPlayer.mPlayerWindow;
		cWindow_Inventory_Player inv = pw.mWindow_Inventory_Player;
		Play.Do("press C", "wait 10");
		Assert.True(pw.mWindow_PlayerMenu.mIsActive && inv.mIsActive);

		// Right click an apple: it heals and one is eaten.
		hero.mStatHP_ = 100f;
		RightClick(inv.mButton_Slot[2]);
		Assert.True(hero.mStatHP_ > 100f);
		Assert.Equal(5, Count(hero.mInventory, "Apple"));

		// Right click the cloth vest: worn, and the skeleton shows it; again: taken off.
		cItem vest = inv.mButton_Slot[4].mLinkedItem;
		RightClick(inv.mButton_Slot[4]);
		Assert.True(vest.mEquippedToSlot >= 0);
		Assert.Equal("vest_cloth", hero.mSpineHelper_Base.mSkeleton.GetAttachment("equipTorso")?.Name);
		RightClick(inv.mButton_Slot[4]);
		Assert.True(vest.mEquippedToSlot < 0);

		// Drag the apples onto hotbar slot 1, then (past the apple's cooldown) press 1.
		Drag(inv.mButton_Slot[2], pw.mWindow_Hotbar.mButton_Slot[0].getScreenCentre());
		hero.mStatHP_ = 100f;
		Play.Do("wait 60", "press Alpha1", "wait 5");
		Assert.Equal(4, Count(hero.mInventory, "Apple"));
		Assert.True(hero.mStatHP_ > 100f);

		// Drag the bread out of the window: it lies on the map; walk off and back to pick it up.
		Drag(inv.mButton_Slot[1], new Vector2(300, 300));
		Assert.Equal(0, Count(hero.mInventory, "Bread Roll"));
		Assert.Equal(5, Count(cMapManager.mMapInventory[1], "Bread Roll"));
		Play.Do("press C", "hold D 200", "hold A 200", "wait 5");
		Assert.Equal(5, Count(hero.mInventory, "Bread Roll"));
		Assert.Equal(0, Count(cMapManager.mMapInventory[1], "Bread Roll"));
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void ChestTakeAllMiniBossSpecialDropAndRewardWindow() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cPlayerWindowCollection pw = hero.mControlledByPlayer.mPlayerWindow;
		long gold = hero.mInventory.mCurrencyTotal;

		// Walk up to the chest at 380,689 (treasure 4) and open it with E, then take all.
		Play.Do("hold D 798", "hold W 760", "press E", "wait 10");
		Assert.True(pw.mWindow_Inventory_Other.mIsActive);
		Assert.Same(DBTreasure.get(4).mReward_Inventory_CurrentGame, pw.mWindow_Inventory_Other.mCurrentSyncedInventory);
		Click(pw.mWindow_Inventory_Other.mButton_TakeAll);
		Assert.Equal(1, Count(hero.mInventory, "Wood Axe"));
		Assert.Equal(1, Count(hero.mInventory, "Wood Shiv"));
		Assert.Equal(gold + 14, hero.mInventory.mCurrencyTotal);
		Assert.True(DBTreasure.hasBeenClaimedSafe(4));

		// The hero kills a nearby rat that the kill counter made a mini-boss: it drops a special item with its own buffs.
		cEntityPlaceholder rat = System.Array.Find(cEntityPlaceholder.mStaticArray, p => p != null && p.mLinkedEntity != null && p.mEntityData.mName == "Rat");
		rat.mIsRandomMiniBoss = true;
		cGameChanger.modifyHP(rat.mLinkedEntity, -1e6f, hero);
		Play.Do("wait 30");
		Assert.Contains(cMapManager.mMapInventory[1].mItem, i => i != null && i.mPooled_IsActive && i.mUnique_Buffs != null && i.mUnique_Buffs[0] != null);

		// A pending reward (as a quest gives): player menu > Rewards, pick the second choice, submit.
		cGameChanger.reward_Give_AllPlayers(new cReward(DBItem.getFromName("Apple"), 3, DBItem.getFromName("Water"), 2));
		Play.Do("press Escape", "wait 5", "press C", "wait 5");
		cWindow_PlayerMenu menu = pw.mWindow_PlayerMenu;
		Play.Click(System.Array.Find(menu.mPlayerMenuButtons, b => b.mActive && b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_REWARDS).mButton);
		Play.Do("wait 60");
		cWindow_Rewards rewards = cWindow_Rewards.mSpecificClassInstance;
		Assert.True(rewards.mIsActive);
		Click(Named(rewards, "buttonConfirm", 1));
		Click(Named(rewards, "buttonSubmit"));
		Assert.Equal(5, Count(hero.mInventory, "Water"));
		Assert.Equal(6, Count(hero.mInventory, "Apple"));
		Assert.Equal(0, hero.mPlayerData.mRewardsPending_Total);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void ShopBuysAndSellsAtTheTradersPricesAndTheBankKeepsItems() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cPlayerWindowCollection pw = hero.mControlledByPlayer.mPlayerWindow;
		cCharacterData foddy = DBCharacterTQ.rAshwick_Foddy;
		cItemData water = DBItem.getFromName("Water");
		long gold = hero.mInventory.mCurrencyTotal;

		// Foddy's dialogue opens her kitchen shop; right click the water, one more, buy.
		cGameChanger.shop_Request(DBShopTQ.rShop_Ashwick_Foddy_Kitchen, hero.mControlledByPlayer, foddy);
		Play.Do("wait 10");
		Assert.True(pw.mWindow_Shop.mIsActive && pw.mWindow_Inventory_Player.mIsActive);
		Assert.Same(water, pw.mWindow_Shop.mButton_Slot[0].mLinkedItem.mItemData);
		long price2 = cGameChanger.shop_GetBuyPrice(hero.mPlayerData, water, 2, foddy);
		RightClick(pw.mWindow_Shop.mButton_Slot[0]);
		Assert.True(pw.mWindow_ShopConfirm.mIsActive);
		Click(Named(pw.mWindow_ShopConfirm, "buttonMore"));
		Click(Named(pw.mWindow_ShopConfirm, "buttonOK"));
		Assert.Equal(5, Count(hero.mInventory, "Water"));
		Assert.Equal(gold - price2, hero.mInventory.mCurrencyTotal);

		// The third item, a potato, bought; selling it back pays the sell price; a closer friend sells cheaper.
		long potato = cGameChanger.shop_GetBuyPrice(hero.mPlayerData, DBItem.getFromName("Potato"), 1, foddy);
		RightClick(pw.mWindow_Shop.mButton_Slot[2]);
		Click(Named(pw.mWindow_ShopConfirm, "buttonOK"));
		Assert.Equal(1, Count(hero.mInventory, "Potato"));
		long sell = cGameChanger.shop_GetSellPrice(hero.mPlayerData, DBItem.getFromName("Potato"), 1, foddy);
		RightClick(pw.mWindow_Inventory_Player.mButton_Slot[7]);
		Click(Named(pw.mWindow_ShopConfirm, "buttonOK"));
		Assert.Equal(0, Count(hero.mInventory, "Potato"));
		Assert.Equal(gold - price2 - potato + sell, hero.mInventory.mCurrencyTotal);
		float relationship = foddy.mRelationship_WithPlayer_Current;
		foddy.mRelationship_WithPlayer_Current = 1f;
		Assert.True(cGameChanger.shop_GetBuyPrice(hero.mPlayerData, water, 2, foddy) < price2);
		foddy.mRelationship_WithPlayer_Current = relationship;
		// Bartering makes the trader pay more for what the hero sells.
		cSkill bartering = hero.mPlayerData.mSkill[DBSkillTQ.rBartering.mIndexInDatabase];
		long stone = cGameChanger.shop_GetSellPrice(hero.mPlayerData, DBItemTQ.rSpawnPortalStone, 1, foddy);
		int level = bartering.mLevel;
		bartering.mLevel = 100;
		Assert.True(cGameChanger.shop_GetSellPrice(hero.mPlayerData, DBItemTQ.rSpawnPortalStone, 1, foddy) > stone);
		bartering.mLevel = level;

		// A banker's dialogue opens the bank beside the inventory: right click puts the bread in and takes it out.
		Play.Do("press Escape", "wait 5");
		cGameChanger.bank_Request(hero);
		Play.Do("wait 10");
		Assert.Same(hero.mPlayerData.mInventoryBank, pw.mWindow_Inventory_Other.mCurrentSyncedInventory);
		RightClick(pw.mWindow_Inventory_Player.mButton_Slot[1]);
		Assert.Equal(5, Count(hero.mPlayerData.mInventoryBank, "Bread Roll"));
		Assert.Equal(0, Count(hero.mInventory, "Bread Roll"));
		RightClick(pw.mWindow_Inventory_Other.mButton_Slot[0]);
		Assert.Equal(0, Count(hero.mPlayerData.mInventoryBank, "Bread Roll"));
		Assert.Equal(5, Count(hero.mInventory, "Bread Roll"));
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
