/*
 * Drives a freshly started game through scripted input and the game's own calls, then asserts on
 * game state: catching a rat into the creature party, moving it to storage and back, reviving a
 * fallen pet, taking control of the companion, Crystal Bean revival, and permadeath. Each test
 * body runs inside Fresh.Run, so every test starts from the game's initial statics. Field<T>
 * reaches buttons and page systems that the windows keep in fields the tests cannot otherwise
 * name. Every test ends by requiring an empty EngineLoop.ErrorLog.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class CreatureTests
{
	/// <summary>
	/// Reads an instance field, public or not, from the object's runtime type. An unknown name
	/// makes GetField return null, so the call throws NullReferenceException; a wrong T throws
	/// InvalidCastException.
	/// </summary>
	static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

	[Fact]
	public void TrapsCatchARatIntoThePartyTheWindowsStoreAndReturnItAndTabSwitchesToTheCompanion() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cPlayer pl = hero.mControlledByPlayer;
		cPlayerData pd = hero.mPlayerData;
		hero.mInventory.addItem(DBItemTQ.rCreature_Bait_L, 10);
		hero.mInventory.addItem(DBItemTQ.rCreature_SnareTrap_L, 10);
		Play.Do("hold D 1120");
		Vector3 p = hero.transform.position;
		// First, unlike FirstOrDefault, throws when no living rat is loaded, so the test fails at
		// this line.
		cEntity rat = Object.FindObjectsOfType<cEntity>().Where(e => e.name.StartsWith("rat") && !e.mIsDead).OrderBy(e => (e.transform.position - p).magnitude).First();

		// Lay a trap at the hero's feet and step back: the rat, coming after the hero, walks over it. Bait charms it, a snare then catches it.
		for (int i = 0; i < 12 && !rat.hasStatus(DBStatusTQ.rCreature_Pacified); i++)
		{
			// Snares are used only once the rat is charmed; until then bait is laid. The loop
			// stops after 12 rounds or as soon as the rat is pacified.
			Assert.True(cGameChangerTQ.item_RequestUseItem(rat.hasStatus(DBStatusTQ.rCreature_Charm) ? DBItemTQ.rCreature_SnareTrap_L : DBItemTQ.rCreature_Bait_L, hero));
			Play.Do("hold A 100");
			// The Until result is not asserted: a round where the rat never comes within 1.5
			// simply moves on to the next item.
			Play.Until(() => (rat.transform.position - hero.transform.position).magnitude < 1.5f, 400);
		}
		Assert.True(rat.hasStatus(DBStatusTQ.rCreature_Pacified));
		// Walks back toward the pacified rat until it is within 1.2, closer than the 1.5 used
		// above, so the next press of E reaches it.
		EngineLoop.SetKey(KeyCode.D, true);
		Play.Until(() => (rat.transform.position - hero.transform.position).magnitude < 1.2f, 300);
		EngineLoop.SetKey(KeyCode.D, false);
		Play.Do("wait 2", "press E", "wait 10");
		Assert.Equal(1, pd.mCreatureParty_EntityList_Total);
		Assert.False(rat.mIsActive);
		Assert.True(DBAchievementTQ.aCreature_Catch1.mHasBeenAchieved_OnceAndSaved);
		Play.Click(cWindow_Message.mSpecificClassInstance.mButton_OK);

		// Player menu, page "other" → creature party → manage → to storage (yes), then from the storage page back into the party.
		Play.Do("press C", "wait 20");
		cWindow_PlayerMenu menu = pl.mPlayerWindow.mWindow_PlayerMenu;
		// Three page turns reach the menu page that holds the creature party button; the button is
		// looked up among the active buttons only.
		for (int i = 0; i < 3; i++) { Play.Click(Field<cGUIPageSystem>(menu, "mPageSystem").mButton_PageNext); }
		Play.Click(System.Array.Find(menu.mPlayerMenuButtons, b => b.mActive && b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_CREATURES_PARTY).mButton);
		cWindow_CreatureParty party = pl.mPlayerWindow.mWindow_CreatureParty;
		cWindow_CreatureManage manage = pl.mPlayerWindow.mWindow_CreatureManage;
		Assert.True(party.mIsActive);
		Assert.Equal("Pet Rat", party.mCreaturePartyData[0].mText_Name.text);
		Play.Click(party.mCreaturePartyData[0].mButton_Manage);
		Play.Click(Field<cGUIButton>(manage, "mButton_RemoveFromParty"));
		// OK answers the confirmation; only after it does the rat leave the party for storage.
		Play.Click(cWindow_Message.mSpecificClassInstance.mButton_OK);
		Assert.Equal(0, pd.mCreatureParty_EntityList_Total);
		Assert.Equal(1, pd.mCreatureParty_Storage_Total);
		// The party window's next page lists stored creatures, which is why only active Manage
		// buttons are counted there.
		Play.Click(Field<cGUIPageSystem>(party, "mPageSystem").mButton_PageNext);
		// The storage page shows the stored rat alone.
		Assert.Equal("Pet Rat", Assert.Single(party.mCreaturePartyData, c => c.mButton_Manage.mIsActive).mText_Name.text);
		Play.Click(party.mCreaturePartyData[0].mButton_Manage);
		Play.Click(Field<cGUIButton>(manage, "mButton_AddToParty"));
		Assert.Equal(1, pd.mCreatureParty_EntityList_Total);
		Assert.Equal(0, pd.mCreatureParty_Storage_Total);
		Assert.True(pd.mCreatureParty_EntityList[0].mIsActive);
		Play.Click(Field<cGUIButton>(party, "mButton_Close"));
		Play.Do("press Escape", "wait 10");
		Assert.False(menu.mIsActive);

		// The pet falls; it goes along to map 0 and back (rats about again), and the hero's next respawn revives it.
		cEntity pet = pd.mCreatureParty_EntityList[0];
		cGameChanger.modifyHP(pet, -1e6f);
		Play.Do("wait 200");
		float x = hero.mMapPosition.mX, y = hero.mMapPosition.mY;
		// The hero's map position is saved first so the second teleport returns to the same place.
		// Each leg waits until both the map index and the fade have settled.
		cGameChanger.teleport_SendAllPlayerEntitiesTo(370.5f, 700.5f, 0, null);
		Assert.True(Play.Until(() => cMapManager.mCurrentMapIndex == 0 && cFadeManager.mState == cFadeManager.STATE_CLEAR));
		cGameChanger.teleport_SendAllPlayerEntitiesTo(x, y, 1, null);
		Assert.True(Play.Until(() => cMapManager.mCurrentMapIndex == 1 && cFadeManager.mState == cFadeManager.STATE_CLEAR));
		// After the round trip the dead pet is still in the scene and still tied to its party
		// data, so the revival below acts on the same entity.
		Assert.True(pet.mIsActive && pet.mIsDead && pet.mCreaturePartyData != null);
		cGameChanger.modifyHP(hero, -1e6f);
		Assert.True(Play.Until(() => !hero.mIsDead && cFadeManager.mState == cFadeManager.STATE_CLEAR, 900));
		Assert.False(pet.mIsDead);

		// The companion, unlocked (the quest's action 720) and ordered to follow from the player menu, joins the hero; Tab takes control of it.
		cEntity companion = cGameSaveManager.playerEntity_GetFirstCompanionEntity(false);
		cActionManager.processAction(new cAction(cActionManager.GAME_COMPANION_UNLOCK, 0, 0, null), hero, pl);
		Play.Do("wait 10");
		Assert.Equal(DBTutorialTQ.COMPANION_NOWUNLOCKED, DBTutorialTQ.mCompanion.mState);
		Assert.True(cWindow_Literature.mSpecificClassInstance.mIsActive);
		Play.Do("press Escape", "wait 10");
		cGameChanger.companion_SetInstructionForOther_Follow(pl);
		Play.Do("wait 10", "press Tab", "wait 10");
		Assert.Same(companion, pl.mCurrentlyControllingEntity);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void DeathWithACrystalBeanOffersARevivalWhereTheHeroFell_DeclinedAtTheSpawnPoint() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		hero.mInventory.addItem(DBItem.mDefaultItemCrystalBean, 2);
		Play.Do("hold D 300");
		float x = hero.mMapPosition.mX;
		cGameChanger.modifyHP(hero, -10000f);
		Play.Do("wait 60");
		// The same prompt instance is used again for the second death.
		cWindow_Respawn_CrystalBean prompt = cWindow_Respawn_CrystalBean.mSpecificClassInstance;
		Assert.True(prompt.mIsActive);
		Assert.True(hero.mIsDead);
		Play.Click(Field<cGUIButton>(prompt, "mButton_Yes"));
		Play.Do("wait 600");
		Assert.False(hero.mIsDead);
		// The revival happens where the hero fell: x matches to one decimal place, and exactly one
		// of the two beans is used.
		Assert.Equal(x, hero.mMapPosition.mX, 1);
		Assert.Equal(1, hero.mInventory.getQuantity(DBItem.mDefaultItemCrystalBean));
		// Declined, the next death respawns at the spawn point and keeps the bean.
		cGameChanger.modifyHP(hero, -10000f);
		Play.Do("wait 60");
		Play.Click(Field<cGUIButton>(prompt, "mButton_No"));
		Play.Do("wait 600");
		Assert.False(hero.mIsDead);
		// Declining puts the hero back at the spawn x that the combat tests also check.
		Assert.Equal(366.5f, hero.mMapPosition.mX);
		Assert.Equal(1, hero.mInventory.getQuantity(DBItem.mDefaultItemCrystalBean));
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void PermadeathEndsAtTheMenuAndTheDeadSaveOnlyOffersDeletion() => Fresh.Run(() =>
	{
		const string OK = "click 490 210", SLOT0 = "click 190 360";
		Play.Boot();
		// Starts a new game from the main menu by screen clicks, typing a name, before waiting for
		// the game to load.
		Play.Do("press Return", SLOT0, "wait 30", "click 190 480", OK, "click 640 560", "type Mortal", "press Return", "click 1090 80", "wait 300");
		Assert.True(cGameSettings.MODE_PERMADEATH);
		cGameChanger.modifyHP(Play.Hero, -10000f);
		Play.Do("wait 30", OK, "wait 600");
		Assert.True(cCore.isInMainMenu());
		// Selecting slot 0 a second time must not enter the game; the message that appears instead
		// is dismissed, and this leaves save 0 invalid.
		Play.Do("press Return", "wait 30", SLOT0, "wait 10", SLOT0, "wait 300");
		Assert.False(cCore.isInGame());
		cWindow_Message.mSpecificClassInstance.button_OKClicked();
		Assert.False(cGameSaveManager.mGameSaveData[0].isValid());
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
