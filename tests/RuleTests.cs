using System.IO;
using UnityEngine;
using Xunit;

// Rules the jobs rest on, each group checked on its own with the game's databases loaded.
public class RuleTests
{
	[Fact]
	public void Gui_PadNavigationInTheOptionsSkipsTheHiddenGooglePlayButtons() => Fresh.Run(() =>
	{
		// Pad 1 joins at the title; Escape goes back to "press start", where Escape opens the options.
		Play.Boot();
		Play.Do("pad 1 Start", "wait 10", "press Escape", "wait 5", "press Escape", "wait 5");
		cJoypadWrapper w = cPlayer.getMainPlayer().mInputManager_Mem.mJoypadWrapper;
		Assert.Same(cWindow_Options.mSpecificClassInstance, w.mGUINav_CurrentWindow);
		// Left from Camera Shake to Command, down to Credits, down again past the hidden Google Play pair to Exit.
		Play.Do("pad 1 Left", "pad 1 Down", "pad 1 Down");
		Assert.Equal("mT_Button_ExitGame", w.mGUINav_CurrentButton.mGameObject.name);
	});

	[Fact]
	public void Items_StackablesMergeGearDoesNotAndRemovalSpansStacks() => Fresh.Run(() =>
	{
		Play.Boot();
		cInventory inv = new cInventory(null, false);
		cItemData apple = DBItem.getFromName("Apple"), axe = DBItem.getFromName("Wood Axe");
		cItem stack = inv.addItem(apple, 3);
		Assert.Same(stack, inv.addItem(apple, 2));
		Assert.Equal(5, stack.mQuantity);
		cItem second = inv.addItem(apple, 4, true);
		Assert.NotSame(stack, second);
		Assert.Equal(9, inv.getQuantity(apple));

		// Gear never stacks: each one is its own item in its own slot.
		inv.addItem(axe, 2);
		cItem axe1 = inv.getItemAtSlot(2), axe2 = inv.getItemAtSlot(3);
		Assert.True(axe1.mItemData == axe && axe2.mItemData == axe && axe1.mQuantity == 1 && axe2.mQuantity == 1);

		// Taking 7 empties the first stack and takes 2 from the second; taking more than is held fails.
		Assert.True(inv.removeQuantity(apple, 7));
		Assert.False(stack.mPooled_IsActive);
		Assert.Equal(2, second.mQuantity);
		Assert.False(inv.removeQuantity(apple, 5));
		Assert.True(inv.removeQuantity(axe, 2));
		Assert.Equal(0, inv.getQuantity(axe));
	});

	[Fact]
	public void Items_SaveStringRoundTripKeepsStackGearAndUniqueBuffs_AndRefusesAnUnknownItem() => Fresh.Run(() =>
	{
		Play.Boot();
		cInventory inv = new cInventory(null, false);
		cItem apples = inv.addItem(DBItem.getFromName("Apple"), 7);
		cItem vest = inv.addItem(DBItem.getFromName("Cloth Vest"), 1);
		vest.mEquippedToSlot = 3;
		vest.mUnique_Buffs_MaxSlots = 4;
		vest.mUnique_Buffs = new[] { new cBuff(cBuff.TYPE_ELEMENT_MULT_ATTACK, 0.25f, 2), null, cBuff.crMovementSpeed(0.1f) };
		cItem unused = inv.getItemIndex_CreateIfNull(5);

		var ms = new MemoryStream();
		var w = new BinaryWriter(ms);
		apples.toSaveString_AsCoreItem(w);
		vest.toSaveString_AsCoreItem(w);
		unused.toSaveString_AsCoreItem(w);
		ms.Position = 0;
		var r = new BinaryReader(ms);
		cInventory back = new cInventory(null, false);
		cItem a = back.getItemIndex_CreateIfNull(0), v = back.getItemIndex_CreateIfNull(1), u = back.getItemIndex_CreateIfNull(2);
		Assert.True(a.parseFromString_AsCoreItem_(r) && v.parseFromString_AsCoreItem_(r) && u.parseFromString_AsCoreItem_(r));
		Assert.True(a.mItemData == apples.mItemData && a.mQuantity == 7 && a.mInventory_SlotPosition == apples.mInventory_SlotPosition);
		Assert.True(v.mItemData == vest.mItemData && v.mInventory_SlotPosition == vest.mInventory_SlotPosition && v.mEquippedToSlot == 3 && v.mUnique_Buffs_MaxSlots == 4);
		Assert.Equal(2, v.mUnique_Buffs.Length);
		Assert.True(v.mUnique_Buffs[0].mType == cBuff.TYPE_ELEMENT_MULT_ATTACK && v.mUnique_Buffs[0].mAmount == 0.25f && v.mUnique_Buffs[0].mCustomInt1 == 2);
		Assert.True(v.mUnique_Buffs[1].mType == cBuff.TYPE_MOVEMENTSPEED && v.mUnique_Buffs[1].mAmount == 0.1f);
		Assert.Equal(2, v.calcFreeBuffSlotsLeft());
		Assert.False(u.mPooled_IsActive);

		// An item index the database doesn't hold, or a cut stream, is refused.
		ms = new MemoryStream();
		w = new BinaryWriter(ms);
		w.Write(true); w.Write(DBItem.mTotal + 100);
		w.Write(1L); w.Write(0); w.Write(-1); w.Write(false); w.Write(0); w.Write(0);
		Assert.False(u.parseFromString_AsCoreItem_(new BinaryReader(new MemoryStream(ms.ToArray()))));
		Assert.False(u.parseFromString_AsCoreItem_(new BinaryReader(new MemoryStream(new byte[] { 1, 0 }))));
	});

	[Fact]
	public void Actions_PotionsHealByTheirSize_RefusedAtFullHP_UnknownAndEmptyIndicesDoNothing() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		hero.mStatTHP = 5000f;
		hero.mStatHP_ = 1f;
		Assert.True(cActionManager.processAction(new cAction(cActionManagerTQ.ACTION_ITEM_POTION_HP_S), hero));
		Assert.Equal(1f + (5000f * 0.15f + 100f) * 1.3f, hero.mStatHP_, 1);
		hero.mStatHP_ = 1f;
		Assert.True(cActionManager.processAction(new cAction(cActionManagerTQ.ACTION_ITEM_POTION_HP_M), hero));
		Assert.Equal(1f + (5000f * 0.2f + 600f) * 1.3f, hero.mStatHP_, 1);

		// At full HP a potion, and a positive HP change, are refused and change nothing.
		hero.mStatHP_ = 5000f;
		Assert.False(cActionManager.processAction(new cAction(cActionManagerTQ.ACTION_ITEM_POTION_HP_L), hero));
		Assert.False(cActionManager.processAction(cAction.crModHP(50), hero));
		Assert.Equal(5000f, hero.mStatHP_);
		// A negative one still applies; its child chain runs first.
		Assert.True(cActionManager.processAction(cAction.crModHP(-100, true, cAction.crModHP(-50)), hero));
		Assert.Equal(4850f, hero.mStatHP_, 1);

		// Index 0 and an index no handler knows do nothing and report false.
		Assert.False(cActionManager.processAction(new cAction(0, 0, 0f, cAction.crModHP(-10)), hero));
		Assert.False(cActionManager.processAction(new cAction(99999), hero));
		Assert.Equal(4850f, hero.mStatHP_, 1);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	// A projectile that hits with physicalIn attack at a target; the random part of the damage is 0.9..1.1.
	static float Hit(cEntity target, float physicalIn)
	{
		cProjectile p = new GameObject("shot").AddComponent<cProjectile>();
		p.mProjectileData = DBProjectile.mData[1];
		p.mProjectileData.mCombat_DamageMult = 1f;
		p.mCombat_WeaponHitData.mElementStats_Attack.mStat[DBElementTQ.rPhysical.mIndexInDatabase] = physicalIn;
		return cFormulaManagerTQ.combat_CalcDamageFromProjectile(p, target, null);
	}

	[Fact]
	public void Combat_AttackRaisesDamage_DefenceCutsItUpTo80Percent_KillExpGrowsWithTheEnemysLevel() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cElementStats def = hero.mPlayerData.mElementStats_Defence;
		int phys = DBElementTQ.rPhysical.mIndexInDatabase;
		def.mStat[phys] = 0f; def.mStat_MULT[phys] = 1f;
		Assert.InRange(Hit(hero, 100f), 90f, 110f);
		Assert.InRange(Hit(hero, 200f), 180f, 220f);
		def.mStat[phys] = 50f;
		Assert.InRange(Hit(hero, 100f), 45f, 55f);
		def.mStat[phys] = 1e5f;
		Assert.InRange(Hit(hero, 1000f), 180f, 220f);
		// An elemental hit (a trap's or spell's action) takes the flat defence off: 100 against 30 costs 70 HP.
		def.mStat[phys] = 30f;
		hero.mStatHP_ = 5000f;
		cActionManager.processAction(cAction.cr_Elemental_Hit(DBElementTQ.rPhysical, 100), hero);
		Assert.Equal(4930f, hero.mStatHP_, 1);

		// A kill's experience: 11 + 7.5 per enemy level, times 0.9..1.2.
		cEntityPlaceholder ratAt = System.Array.Find(cEntityPlaceholder.mStaticArray, e => e != null && e.mEntityData.mName == "Rat");
		cGameChanger.teleport_SendEntityTo(hero, ratAt.mMapPosition.mX - 2f, ratAt.mMapPosition.mY);
		Play.Do("wait 10");
		cEntity rat = ratAt.mLinkedEntity;
		int ratExp = cFormulaManager.mInstance.calcEXPFromDeadEntity(rat, hero);
		int level = rat.mEntityData.mLevel;
		rat.mEntityData.mLevel = level + 4;
		Assert.Equal(ratExp + 30, cFormulaManager.mInstance.calcEXPFromDeadEntity(rat, hero));
		rat.mEntityData.mLevel = level;
		cGameChanger.exp_Give(hero, 10f);
		Assert.Equal(1, hero.mPlayerData.mLevel);
		float exp = hero.mPlayerData.mEXP;
		cGameChanger.modifyHP(rat, -1e6f, hero);
		Assert.True(rat.mIsDead);
		Assert.InRange(hero.mPlayerData.mEXP - exp, ratExp * 0.9f - 1f, ratExp * 1.2f + 1f);
	});

	[Fact]
	public void Crafting_CursorInTheBandRaisesTheChance_AboveLowersIt_BelowSlowsTheWork() => Fresh.Run(() =>
	{
		Play.Boot();
		cRecipeActivity a = cRecipeActivity.findFree();
		a.startActivity(null, DBRecipeTQ.rCooking_SmellyBroth, 3, null);
		a.startActivity_FinishedAllSetup(null);
		a.mMinigame_Cursor_SpeedFluctuationAmount = 0f;
		float low = a.mBar_Threshold_TooLow, high = a.mBar_Threshold_TooHigh;
		Assert.True(low >= 0.3f && high > low);

		// Held inside the band for a second: the chance rises and the work runs at full speed.
		for (int i = 0; i < 10; i++) { a.mMinigamePercChanger.setCurrentAndTarget_AsSame((low + high) * 0.5f); a.update(0.1f); }
		Assert.Equal(1f + cRecipeActivity.CHANCEMULT_RISE_PER_SECOND, a.mMinigame_CurrentOneChanceOfSuccessMult, 2);
		Assert.Equal(1f / cRecipeActivity.TIME_PER_ITEM, a.mCurrentOne_Progress, 2);

		// Above the band the chance falls; below it the chance stays and the work slows to a quarter.
		float chance = a.mMinigame_CurrentOneChanceOfSuccessMult, progress = a.mCurrentOne_Progress;
		for (int i = 0; i < 10; i++) { a.mMinigamePercChanger.setCurrentAndTarget_AsSame(1f); a.update(0.1f); }
		Assert.Equal(chance - 0.5f, a.mMinigame_CurrentOneChanceOfSuccessMult, 2);
		chance = a.mMinigame_CurrentOneChanceOfSuccessMult;
		progress = a.mCurrentOne_Progress;
		for (int i = 0; i < 10; i++) { a.mMinigamePercChanger.setCurrentAndTarget_AsSame(0f); a.update(0.1f); }
		Assert.Equal(chance, a.mMinigame_CurrentOneChanceOfSuccessMult);
		Assert.Equal(progress + cRecipeActivity.PROGRESS_MULT_TOOLOW / cRecipeActivity.TIME_PER_ITEM, a.mCurrentOne_Progress, 2);

		// A press that lifts the cursor into the band earns attempt experience; one that overshoots doesn't.
		a.mMinigamePercChanger.setCurrentAndTarget_AsSame(low + 0.01f - cRecipeActivity.CURSOR_PUSH);
		a.minigame_Action();
		Assert.True(a.mSkillExpReward_FromAttempts > 0f);
		float earned = a.mSkillExpReward_FromAttempts;
		a.mMinigamePercChanger.setCurrentAndTarget_AsSame(high);
		a.minigame_Action();
		Assert.Equal(earned, a.mSkillExpReward_FromAttempts);
	});

	[Fact]
	public void TimeOfDay_ClockRollsIntoTheNextDay_DayAndNightBoundaries_SaveRoundTrip() => Fresh.Run(() =>
	{
		Play.NewGame();
		// Saved at 23:59 on Sunday, changed, read back; a minute later it is Monday 0:00.
		cTimeOfDayManager.mHour = 23; cTimeOfDayManager.mMinute = 59; cTimeOfDayManager.mDayOfWeek = (int)cTimeOfDayManager.eDayOfWeek.Sunday;
		var ms = new MemoryStream();
		cTimeOfDayManager.toSaveString(new BinaryWriter(ms));
		cTimeOfDayManager.setAsDaytime();
		cTimeOfDayManager.parseFromSaveString(new BinaryReader(new MemoryStream(ms.ToArray())));
		Assert.True(cTimeOfDayManager.mHour == 23 && cTimeOfDayManager.mMinute == 59 && cTimeOfDayManager.mDayOfWeek == (int)cTimeOfDayManager.eDayOfWeek.Sunday);
		Play.Do("wait 70");
		Assert.Equal(0, cTimeOfDayManager.mHour);
		Assert.Equal(0, cTimeOfDayManager.mMinute);
		Assert.Equal((int)cTimeOfDayManager.eDayOfWeek.Monday, cTimeOfDayManager.mDayOfWeek);

		foreach (var (hour, minute, day) in new[] { (5, 59, false), (6, 0, true), (19, 59, true), (20, 0, false) })
		{
			cTimeOfDayManager.mHour = hour; cTimeOfDayManager.mMinute = minute;
			Assert.Equal(day, cTimeOfDayManager.isDaytime());
		}
		// Sleeping wakes at 8:00 in daylight, on the next day only when slept from the evening.
		cTimeOfDayManager.mHour = 2;
		cTimeOfDayManager.setAsDaytime();
		Assert.True(cTimeOfDayManager.mHour == 8 && cTimeOfDayManager.mDayOfWeek == (int)cTimeOfDayManager.eDayOfWeek.Monday);
		Assert.Equal(Color.white, cTimeOfDayManager.mCurrentLightingColor.mColor);
		cTimeOfDayManager.setAsNighttime();
		cTimeOfDayManager.setAsDaytime();
		Assert.Equal((int)cTimeOfDayManager.eDayOfWeek.Tuesday, cTimeOfDayManager.mDayOfWeek);

		// Dusk blends daylight into night.
		cTimeOfDayManager.mHour = 19; cTimeOfDayManager.mMinute = 30;
		cTimeOfDayManager.syncLightingColor();
		Color dusk = cTimeOfDayManager.mCurrentLightingColor.mColor;
		Assert.True(dusk.b > dusk.r && dusk.r < 1f && dusk.r > 0.25f);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void Map_AMissingFileLoadsNothing_AWrongMarkerKeepsTheTilesButStillPlacesTheHero() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		int x = (int)hero.mMapPosition.mX, y = (int)hero.mMapPosition.mY;
		cTerrainData terrain = cMapManager.mTileData[x, y].mTerrainData;
		cMapManager.carryOverEntityList_Add(hero);

		// No file for map 77: nothing is read and the post-load step (which places the carried-over hero) doesn't run.
		cMapManager.loadMap_BinaryReader(77, true, x - 3.5f, y + 0.5f);
		Assert.Equal(x, (int)hero.mMapPosition.mX);

		// A map 78 whose marker isn't 8: its sections are skipped, the tiles stay, the hero is placed at the entry.
		string data = Path.Combine(Play.DataDir, "data");
		Directory.CreateDirectory(Path.Combine(data, "Map_Files"));
		File.WriteAllBytes(Path.Combine(data, "Map_Files", "bc78.bytes"), System.BitConverter.GetBytes(7));
		EngineLoop.DataFolder = data;
		cMapManager.loadMap_BinaryReader(78, true, x - 3.5f, y + 0.5f);
		Assert.Same(terrain, cMapManager.mTileData[x, y].mTerrainData);
		Assert.Equal(x - 3.5f, hero.mMapPosition.mX);
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
