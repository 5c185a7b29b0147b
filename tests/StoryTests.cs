using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests
{
	// Advances the dialogue with the interact key until it offers choices or ends.
	internal static void TalkOn()
	{
		for (int i = 0; i < 60 && cDialogueManager.isActive() && !cDialogueManager.mChoice_IsActive; i++) { Play.Do("press E", "wait 20"); }
	}

	// Clicks the offered choice whose text holds the given words, once its question has been typed out.
	internal static void Choose(string words)
	{
		TalkOn();
		Assert.True(Play.Until(() => cWindow_Dialogue.mSpecificClassInstance.mCurrentState == cWindow_Dialogue.STATE_SHOWING_FINISHEDPLAYINGTEXT));
		Vector2 p = cDialogueManager.mChoice.First(c => c.mIsActive && c.mText.text.Contains(words)).mButton.getScreenCentre();
		Play.Do($"click {(int)p.x} {(int)p.y}", "wait 10");
	}

	// To a character on the world map as the game's teleports go, a few tiles south of him, then on foot up to him and E.
	internal static void WalkUpTo(cCharacterData c)
	{
		Play.TravelTo(c.mMapPosition_Current_.mX, c.mMapPosition_Current_.mY + 4f, 0);
		Play.TalkTo(c);
	}

	[Fact]
	public void QuestsStartAndEnd_BlossunsRequest_MaxTheLostCatHandedInToSteeph_BlonirTakesTheTenSnakeSkins() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		// Blossun, at work in the morning, offers her quest beside her shop; choosing it plays her request, which starts it.
		cCharacterData blossun = DBCharacterTQ.rHoldune_Blossun;
		cQuestData gift = DBQuestTQ.rHoldune_Blossun_And_Cradley;
		Play.TravelTo(blossun.mMapPosition_Current_.mX, blossun.mMapPosition_Current_.mY + 4f, 0);
		WalkUpTo(blossun);
		Choose(gift.mTitle);
		TalkOn();
		Assert.True(gift.hasStarted());

		cCharacterData steeph = DBCharacterTQ.rLorwyck_Steeph, max = DBCharacterTQ.rPet_Cat_Max;
		cQuestData quest = DBQuestTQ.rLorwyck_Steeph;
		WalkUpTo(steeph);
		TalkOn();
		Assert.True(quest.hasStarted());

		// Max, far off on the world map, agrees to follow; back at Steeph he is there too and is handed in.
		WalkUpTo(max);
		TalkOn();
		WalkUpTo(steeph);
		Choose("Here he is!");
		TalkOn();
		Assert.True(quest.isComplete_CallOnMainNodeOnly());

		// Blonir's snake-skin quest (Escape closes the reward message first), handed in with the ten skins he asks
		// for: the skins go, other snake gear stays.
		Play.Do("press Escape", "wait 10");
		cItemData skin = DBItemTQ.rSnakeSkin_Green, leggings = DBItemTQ.rSnakeskin_Leggings;
		hero.mInventory.addItem(skin, 10);
		hero.mInventory.addItem(leggings, 1);
		WalkUpTo(DBCharacterTQ.rAshwick_Blonir);
		TalkOn();
		WalkUpTo(DBCharacterTQ.rAshwick_Blonir);
		TalkOn();
		Assert.True(DBQuestTQ.rAshwick_Blonir_SnakeSkin.isComplete_CallOnMainNodeOnly());
		Assert.Equal(0, hero.mInventory.getQuantity(skin));
		Assert.Equal(1, hero.mInventory.getQuantity(leggings));
		Assert.Equal(1, hero.mInventory.getQuantity(DBItemTQ.rSnakeSkin_LightShield));
		Assert.Empty(EngineLoop.ErrorLog);
	});

	// Interact at a sign or book: the literature window opens and shows its text.
	static void ReadAt(float x, float y, int literature)
	{
		cGameChanger.teleport_SendEntityTo(Play.Hero, x, y);
		Play.Do("wait 5", "press E", "wait 10");
		Assert.True(cWindow_Literature.mSpecificClassInstance.mIsActive);
		Assert.Same(DBLiterature.getSafe(literature), cWindow_Literature.mSpecificClassInstance.mCurrentLiterature);
		Assert.NotEmpty(cWindow_Literature.mSpecificClassInstance.mCurrentContext.mText_Main.text);
		Play.Do("press Escape", "wait 5");
		Assert.False(cWindow_Literature.mSpecificClassInstance.mIsActive);
	}

	[Fact]
	public void SignAndBook_TheCooksQuestInTheQuestLog_FlienLeadsTheHeroToGhenril() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		// The book text north-west of the start and the gate's sign on map 1.
		ReadAt(352.5f, 685f, 9);
		ReadAt(340.5f, 698f, 8);
		cCharacterData cook = DBCharacterTQ.rAshwick_Foddy;
		cQuestData quest = DBQuestTQ.rAshwick_Foddy_Food;
		WalkUpTo(cook);
		Assert.Same(DBDialogueTQ.rAshwick_Foddy, cDialogueManager.mDia_Current);

		Choose(quest.mTitle);
		Choose("Of course.");
		TalkOn();
		Assert.False(cDialogueManager.isActive());
		Assert.True(quest.hasStarted());
		Assert.Same(quest, quest.mQuestCurrentlyAtNode);

		// Player menu > Quest log: the started quest is the first row; clicking it opens its story.
		cPlayerWindowCollection windows = hero.mControlledByPlayer.mPlayerWindow;
		windows.requestWindow_QuestLog();
		Play.Do("wait 30");
		cWindow_QuestLog_Sub row = windows.mWindow_QuestLog.mSub[0];
		Assert.Same(quest, row.mLinkedQuestData);
		Assert.Equal(quest.mTitle, row.mText.text);
		Vector2 p = row.mButton.getScreenCentre();
		Play.Do($"click {(int)p.x} {(int)p.y}", "wait 30");
		cWindow_Literature story = cWindow_Literature.mSpecificClassInstance;
		Assert.True(story.mIsActive);
		Assert.Equal(quest.mTitle, story.mCurrentContext.mText_Title.text);
		Assert.Equal(story.mCurrentLiterature.getTextArraySafe(0), story.mCurrentContext.mText_Main.text);
		Assert.NotEmpty(story.mCurrentContext.mText_Main.text);
		// Escape closes the story, then the quest log.
		Play.Do("press Escape", "wait 5", "press Escape", "wait 5");

		// Flien: "Yes, I was just training!" sends her and the hero along their routes to Ghenril, who speaks to the
		// hero at its end (a route left after six tries at a node would end without him).
		cCharacterData flien = DBCharacterTQ.rAshwick_Flein;
		cGameChanger.teleport_SendEntityTo(hero, flien.mMapPosition_Current_.mX, flien.mMapPosition_Current_.mY + 1f);
		Assert.True(Play.Until(() => flien.mLinkedPlaceholder?.mLinkedEntity != null));
		Play.Do("wait 30", "press E");
		Assert.True(Play.Until(() => cDialogueManager.isActive()));
		Assert.Same(DBDialogueTQ.rAshwick_Flein, cDialogueManager.mDia_Current);
		Choose("Yes, I was just training!");
		TalkOn();
		Assert.True(hero.waypoint_HasOverride());
		Assert.True(Play.Until(() => cDialogueManager.isActive(), 3600));
		Play.Do("wait 10");
		Assert.Same(DBDialogueTQ.rMQ_Ghenril, cDialogueManager.mDia_Current);
		Assert.InRange(hero.mMapPosition.mX, 389f, 390f);
		Assert.InRange(hero.mMapPosition.mY, 608f, 609f);
		// Flien has walked her own route to Ghenril's west side.
		Assert.InRange(flien.mLinkedPlaceholder.mLinkedEntity.mMapPosition.mX, 387.5f, 389f);
		Assert.InRange(flien.mLinkedPlaceholder.mLinkedEntity.mMapPosition.mY, 607f, 608.5f);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	// Options > Command: the prompt takes the typed line and Return sends it; a reply box is closed with its OK button.
	static void Command(string line)
	{
		Play.Do("press Escape", "wait 30", "click 340 530", "wait 30");
		Assert.True(cWindow_Message.mSpecificClassInstance.mOnScreenKeyboardModule.isActive());
		Play.Do("type " + line, "press Return", "wait 30");
		if (cWindow_Message.mSpecificClassInstance.mIsActive)
		{
			Vector2 ok = cWindow_Message.mSpecificClassInstance.mButton_OK.getScreenCentre();
			Play.Do($"click {(int)ok.x} {(int)ok.y}", "wait 30");
		}
		Assert.False(cWindow_Message.mSpecificClassInstance.mIsActive);
	}

	[Fact]
	public void TypedCommandsGiveItemsCoinsACreatureOpenTheGateAndSetHardMode() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cItemData broth = DBItemTQ.rCooking_SmellyBroth;
		Command("itemg " + broth.mItemName.ToLower());
		Command("abilitycoin");
		Command("ratty");
		Command("donatorty");
		// opengate opens the nearest gate, the floor lever's north-west of the start.
		cGameChanger.teleport_SendEntityTo(hero, 338.5f, 699f);
		Play.Do("wait 5");
		WorldTests.AssertGateOpen(false);
		Command("opengate");
		WorldTests.AssertGateOpen(true);
		Command("hardmode");
		Assert.Equal(1, hero.mInventory.getQuantity(broth));
		Assert.Equal(3, hero.mPlayerData.mAbilityCoins_);
		Assert.Equal(1, hero.mPlayerData.mCreatureParty_EntityList_Total);
		Assert.Equal(3, hero.mInventory.getQuantity(DBItemTQ.rScroll_Luck));
		Assert.True(cGameSettings.MODE_HARDMODE);
		Command("normalmode");
		Assert.False(cGameSettings.MODE_HARDMODE);
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
