using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests
{
	// The nearest living entity whose prefab name starts with prefabName.
	static cEntity Nearest(string prefabName)
	{
		Vector3 p = Play.Hero.transform.position;
		return Object.FindObjectsOfType<cEntity>().Where(e => e.name.StartsWith(prefabName) && !e.mIsDead)
			.OrderBy(e => (e.transform.position - p).magnitude).FirstOrDefault();
	}

	// The mouse moved onto the entity or map object, as the script command.
	static string AimAt(Component e)
	{
		Vector3 p = cCamera.mCameraComponent.WorldToScreenPoint(e.transform.position);
		return "move " + (int)p.x + " " + (int)p.y;
	}

	[Fact]
	public void HeldMouseKillsARat_ALaidLegTrapTheSlimeThatChasesTheHero_AHotbarFireBallBurnsTheNext() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		Play.Do("hold D 1120");
		cEntity rat = Nearest("rat");
		Assert.NotNull(rat);
		// From the next tile the first swing reaches it, the rat still a tile off.
		cGameChanger.teleport_SendEntityTo(hero, rat.mMapPosition.mX - 1f, rat.mMapPosition.mY);
		Play.Do("wait 5", AimAt(rat));
		float ratFullHP = rat.mStatHP_;
		EngineLoop.SetKey(KeyCode.Mouse0, true);
		Assert.True(Play.Until(() => rat.mStatHP_ < ratFullHP, 30));
		Assert.True((rat.transform.position - hero.transform.position).magnitude > 1.17f);
		Assert.True(Play.Until(() => rat.mIsDead, 900));
		EngineLoop.SetKey(KeyCode.Mouse0, false);

		// A leg trap laid from hotbar slot 2 near a slime is used up; the hero steps back and the slime coming after him springs it.
		cEntity slime = Nearest("slime");
		cWindow_Hotbar hotbar = hero.mControlledByPlayer.mPlayerWindow.mWindow_Hotbar;
		cGameChanger.hotbar_RequestSet(hotbar, hotbar.mButton_Slot[1], hero.mInventory.addItem(DBItemTQ.rLegTrap_S, 3));
		cGameChanger.teleport_SendEntityTo(hero, slime.mMapPosition.mX - 2f, slime.mMapPosition.mY);
		Play.Do("wait 5", "press Alpha2", "hold A 60");
		Assert.Equal(2, hero.mInventory.getQuantity(DBItemTQ.rLegTrap_S));
		Assert.True(Play.Until(() => slime.mIsDead, 600));

		// Fire Ball needs 8 Wisdom and a coin: spend three attribute points, get coins, unlock and bind it to slot 1.
		cPlayerData pd = hero.mPlayerData;
		cAbilityData fireBall = DBAbilityTQ.mProjectile_Fire1;
		cGameChanger.attributes_ModifyCurrentlyEditing(hero.mControlledByPlayer, cGameSettings.ATTRIBUTE_WIS, 3);
		cGameChanger.attributes_ConfirmCurrentlyEditingSpend(hero.mControlledByPlayer);
		cActionManager.processAction(new cAction(cActionManager.GAME_ABILITY_GIVECOIN, 3), hero, hero.mControlledByPlayer, null, 1f, hero);
		cGameChanger.ability_RequestUnlock(hero, fireBall);
		Play.Do("wait 5");
		cWindow_Message.mSpecificClassInstance.button_OKClicked();
		Assert.False(pd.mAbilityLocked[fireBall.mIndexInDatabase]);
		Assert.Equal(1, pd.mAbilityCoins_);
		cGameChanger.hotbar_RequestSet(hotbar, hotbar.mButton_Slot[0], null, fireBall);

		// Cast from hotbar slot 1 at the next rat, two tiles off, Fire Ball burns it.
		cEntity next = Nearest("rat");
		cGameChanger.teleport_SendEntityTo(hero, next.mMapPosition.mX - 2f, next.mMapPosition.mY);
		Play.Do("wait 5");
		float ratHP = next.mStatHP_, mp = pd.mStatMP;
		Play.Do(AimAt(next), "press Alpha1");
		Assert.Equal(mp - fireBall.mCost_Mana, pd.mStatMP, 1);
		Assert.True(Play.Until(() => next.mStatHP_ < ratHP, 120));

		// A left click on the HUD (a hotbar slot) is the window's: the hero doesn't swing at the cursor.
		Assert.True(Play.Until(() => !hero.mAI_IsAttacking, 120));
		Play.Click(hotbar.mButton_Slot[4]);
		Assert.False(hero.mAI_IsAttacking);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void MouseAttacksFromTheNextTileBreakARoguelikeFloorsBarrelOrCrate() => Fresh.Run(() =>
	{
		// A roguelike floor scatters barrels and crates; the hero stands on the centre of a ground tile beside one, with no
		// other map object within a tile, and attacks it (the terrain tells ground, as a generated floor's tiles bake none).
		// A floor with no such spot is left by its ladder.
		cEntity hero = CardsMountsRogueTests.RoguelikeGame();
		(cMapObject, float, float) Spot()
		{
			var objects = Object.FindObjectsOfType<cMapObject>().Where(m => m.mIsActive).ToList();
			return objects.Where(m => m.mMapObjectData.mName.StartsWith("Barrel") || m.mMapObjectData.mName.StartsWith("Crate"))
				.SelectMany(m => new[] { (-1, 0), (1, 0), (0, -1), (0, 1) }.Select(d => (m, (int)m.mMapPosition.mX + d.Item1 + 0.5f, (int)m.mMapPosition.mY + d.Item2 + 0.5f)))
				.FirstOrDefault(s => cMapManager.getTile((int)s.Item2, (int)s.Item3).mTerrainData.mCollisionTypeBYTE == DBTerrain.COLLISION_NORMAL_GROUND
					&& objects.All(o => Mathf.Abs(o.mMapPosition.mX - s.Item2) >= 1f || Mathf.Abs(o.mMapPosition.mY - s.Item3) >= 1f));
		}
		var (box, x, y) = Spot();
		for (int f = 2; box == null && f < 10; f++)
		{
			CardsMountsRogueTests.LadderDown(hero);
			Play.Do("wait 30");
			(box, x, y) = Spot();
		}
		Assert.NotNull(box);
		cGameChanger.teleport_SendEntityTo(hero, x, y);
		Play.Do("wait 5");
		Play.Do(AimAt(box), "hold Mouse0 600");
		Assert.True(box.mStatHP <= 0);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void DeathRespawnsAtTheSpawnPoint_ExpLevelsUpIntoAttributePointsSpentInTheMenu_SharedSkillExpTakesItsMultiplierOnce() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cPlayerData pd = hero.mPlayerData;
		Play.Do("hold D 300");
		Assert.True(hero.mMapPosition.mX > 368f);
		cGameChanger.modifyHP(hero, -10000f);
		Assert.True(hero.mIsDead);
		Assert.True(Play.Until(() => !hero.mIsDead, 600));
		Assert.Equal(hero.mStatTHP, hero.mStatHP_);
		Assert.Equal(366.5f, hero.mMapPosition.mX);
		Assert.Equal(702.5f, hero.mMapPosition.mY);

		int level = pd.mLevel;
		cGameChanger.exp_Give(hero, 500f);
		Assert.True(pd.mLevel > level);
		int points = pd.mAttribute_PointsToSpend;
		Assert.True(points >= 5);
		int wis = pd.mAttribute_Total[cGameSettings.ATTRIBUTE_WIS];
		// Player menu (C) > Attributes: "+" twice on wisdom, then Confirm; then the menu's Abilities.
		cPlayerWindowCollection pw = hero.mControlledByPlayer.mPlayerWindow;
		Play.Do("press C", "wait 30");
		Play.Click(System.Array.Find(pw.mWindow_PlayerMenu.mPlayerMenuButtons, b => b.mActive && b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_ATTRIBUTES).mButton);
		Play.Do("wait 30");
		cGUIButton plus = System.Array.Find(pw.mWindow_Attributes.mSub, s => s.mIndexInArray == cGameSettings.ATTRIBUTE_WIS).mButton_Plus;
		Play.Click(plus);
		Play.Click(plus);
		Play.Click(pw.mWindow_Attributes.mButton_Confirm);
		Assert.Equal(wis + 2, pd.mAttribute_Total[cGameSettings.ATTRIBUTE_WIS]);
		Assert.Equal(points - 2, pd.mAttribute_PointsToSpend);
		Play.Do("press Escape", "wait 5", "press C", "wait 30");
		Play.Click(System.Array.Find(pw.mWindow_PlayerMenu.mPlayerMenuButtons, b => b.mActive && b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_ABILITIES).mButton);
		Assert.True(pw.mWindow_Ability.mIsActive);

		// Skill experience shared by all players takes its multiplier once: 5 at twice gives 10.
		Assert.Equal(10f * pd.mBuff_SkillEXPGainMult, cGameChanger.skill_GiveExp_All(hero, DBSkillTQ.rCraft_Cooking, 5f, 2f), 2);
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
