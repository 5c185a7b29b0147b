using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests
{
	static cMapPresenterTile ShownTile(int x, int y) => cMapPresenter.mMapPresenterTile[x - cMapPresenter.mSync_LastSyncedCameraTileX + cMapPresenter.mTilesOnShowMidpointX, y - cMapPresenter.mSync_LastSyncedCameraTileY + cMapPresenter.mTilesOnShowMidpointY];

	[Fact]
	public void WalkRollCameraLineOfSightAndWorldMap() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		float x0 = hero.mMapPosition.mX;
		float minimapX = cWindow_Minimap.mSpecificClassInstance.mRawImage_Map.uvRect.x;
		Play.Do("hold D 60", "wait 30");
		Assert.InRange(hero.mMapPosition.mX - x0, 0.5f, 1.5f);
		Assert.Equal(hero.transform.position.x, Camera.main.transform.position.x, 1);
		// The minimap's view moves along.
		Assert.True(cWindow_Minimap.mSpecificClassInstance.mRawImage_Map.uvRect.x > minimapX);

		// Roll: Space tapped while walking; it costs 50 SP.
		float sp = hero.mPlayerData.mStatSP;
		Play.Do("hold D+Space 5");
		Assert.True(hero.mAI_IsLeaping);
		Assert.Equal(sp - 50f, hero.mPlayerData.mStatSP);

		// The map's edge wall (row 703) is lit, the tiles behind it are dark; the hero's own tile is lit.
		int hx = (int)hero.mMapPosition.mX;
		Assert.False(ShownTile(hx, 702).mLOS_IsBlack_Final);
		Assert.False(ShownTile(hx, 703).mLOS_IsBlack_Final);
		Assert.True(ShownTile(hx, 705).mLOS_IsBlack_Final);

		Play.Do("wait 60", "press M", "wait 5");
		Assert.True(cWindow_Fullmap.mSpecificClassInstance.mIsActive);
		Play.Do("press M", "wait 5");
		Assert.False(cWindow_Fullmap.mSpecificClassInstance.mIsActive);

		// The edge wall (row 703) stops the hero at its edge, and holding S with D slides along it.
		float x1 = hero.mMapPosition.mX;
		EngineLoop.SetKey(KeyCode.S, true);
		Play.Do("hold D 60");
		EngineLoop.SetKey(KeyCode.S, false);
		Assert.Equal(703f - hero.mCollider.bounds.extents.y / cGameSettings.UNITY_TILEH, hero.mMapPosition.mY, 2);
		Assert.InRange(hero.mMapPosition.mX - x1, 0.5f, 1.5f);
		// The pond (from x 372) stops the hero at its shore.
		cGameChanger.teleport_SendEntityTo(hero, 370.5f, 696.5f);
		Play.Do("wait 5", "hold D 90");
		Assert.Equal(372f - hero.mCollider.bounds.extents.x / cGameSettings.UNITY_TILEW, hero.mMapPosition.mX, 2);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void LadderTakesTheHeroToMap0AndBack() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cGameChanger.teleport_SendEntityTo(hero, 370.5f, 701f);
		Play.Do("wait 5", "press E", "wait 180");
		Assert.Equal(0, cMapManager.mCurrentMapIndex);
		Assert.Equal(0, hero.mMapPosition.mMapIndex);
		// The hero arrives on the return ladder: E again climbs back.
		Play.Do("press E", "wait 180");
		Assert.Equal(1, cMapManager.mCurrentMapIndex);
		Assert.Equal(1, hero.mMapPosition.mMapIndex);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	static void Click(cGUIButton b) => Play.Do("click " + (int)b.getScreenCentre().x + " " + (int)b.getScreenCentre().y, "wait 5");

	[Fact]
	public void SpawnPointPortalStoneHomeOnTheSameMapAndPortalToTheWorld() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		// The spawn point west of the start: Interact makes it the hero's spawn.
		cGameChanger.teleport_SendEntityTo(hero, 340.5f, 702.5f);
		Play.Do("wait 5", "press E", "wait 120");
		Assert.Equal(340.5f, hero.mPlayerData.mSpawnPosition.mX);
		Assert.Equal(701.5f, hero.mPlayerData.mSpawnPosition.mY);

		// Away from it, a spawn portal stone used from the inventory opens a personal portal; Interact on it
		// takes the hero back to the spawn point on this map.
		cGameChanger.teleport_SendEntityTo(hero, 366.5f, 690f);
		hero.mInventory.addItem(DBItemTQ.rSpawnPortalStone, 1);
		Play.Do("wait 5", "press C", "wait 10");
		cGUIButton stone = hero.mControlledByPlayer.mPlayerWindow.mWindow_Inventory_Player.mButton_Slot.First(b => b.mLinkedItem != null && b.mLinkedItem.mItemData == DBItemTQ.rSpawnPortalStone);
		Play.Do("move " + (int)stone.getScreenCentre().x + " " + (int)stone.getScreenCentre().y, "press Mouse1");
		Assert.Equal(0, hero.mInventory.getQuantity(DBItemTQ.rSpawnPortalStone));
		Play.Do("wait 90", "press Escape", "wait 5", "press E", "wait 240");
		Assert.Equal(1, cMapManager.mCurrentMapIndex);
		Assert.Equal(340.5f, hero.mMapPosition.mX, 1);

		// The portal beside it leads to the Ashwick travel post on the world map.
		cGameChanger.teleport_SendEntityTo(hero, 344.5f, 702.5f);
		Play.Do("wait 5", "press E", "wait 240");
		Assert.Equal(0, cMapManager.mCurrentMapIndex);
		Assert.Equal(DBPOI.getSafe(1).mMapPosition_NonDiscovery.mX, hero.mMapPosition.mX, 1);
		// It stands at the post (pushed out of the post's collider).
		Assert.InRange(hero.mMapPosition.mY, DBPOI.getSafe(1).mMapPosition_NonDiscovery.mY - 1f, DBPOI.getSafe(1).mMapPosition_NonDiscovery.mY + 1f);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void WalkingPastTwoTravelPostsThenTheTravelMasterFliesTheHeroForItsFee() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cPOIData ashwick = DBPOI.getSafe(1), elmson = DBPOI.getSafe(2);
		cGameChanger.teleport_SendEntityTo(hero, 370.5f, 701f);
		Play.Do("wait 5", "press E", "wait 180");
		// Walking into a travel post's area discovers it.
		cGameChanger.teleport_SendEntityTo(hero, 526.5f, 492f);
		Play.Do("wait 10", "hold D 40", "wait 70");
		cGameChanger.teleport_SendEntityTo(hero, 386.5f, 549f);
		Play.Do("wait 10", "hold D 40", "wait 70");
		Assert.True(ashwick.mDiscovery_HasDiscovered && elmson.mDiscovery_HasDiscovered);

		// The Ashwick travel master: "Fast Travel", then Elmson's post on the map, then yes.
		hero.mInventory.addItem(DBItem.mCurrencyItemData, 2000);
		long gold = hero.mInventory.getQuantity(DBItem.mCurrencyItemData);
		cMapPosition master = DBCharacterTQ.rTravelMaster_Ashwick.mLinkedPlaceholder.mMapPosition;
		cGameChanger.teleport_SendEntityTo(hero, master.mX, master.mY + 1f);
		Play.Do("wait 30", "press E", "wait 20");
		for (int i = 0; i < 20 && !cDialogueManager.mChoice_IsActive; i++) { Play.Do("press E", "wait 20"); }
		Assert.True(Play.Until(() => cWindow_Dialogue.mSpecificClassInstance.mCurrentState == cWindow_Dialogue.STATE_SHOWING_FINISHEDPLAYINGTEXT));
		Click(cDialogueManager.mChoice.First(c => c.mIsActive && c.mText.text.Contains("Fast Travel")).mButton);
		for (int i = 0; i < 20 && cDialogueManager.isActive(); i++) { Play.Do("press E", "wait 20"); }
		cWindow_Fullmap map = cWindow_Fullmap.mSpecificClassInstance;
		Assert.True(map.mIsActive && map.isContext_FastTravel());
		Click(map.mButtons.First(b => b is cGUIButton_MapCursor c && c.mLinkedPOIData == elmson && b.mGameObject.activeSelf));
		Click(cWindow_Message.mSpecificClassInstance.mButton_OK);
		Play.Do("wait 240");
		Assert.Equal(0, cMapManager.mCurrentMapIndex);
		Assert.Equal(elmson.mMapPosition_NonDiscovery.mX, hero.mMapPosition.mX, 1);
		Assert.Equal(gold - 2000, hero.mInventory.getQuantity(DBItem.mCurrencyItemData));
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void SleepingInTheBedRestoresTheHeroAndTurnsDayToNight() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		Assert.True(cTimeOfDayManager.isDaytime());
		// A roll into the bed beside the hero leaves the bed offered for Interact.
		cGameChanger.teleport_SendEntityTo(hero, 356f, 702.3f);
		EngineLoop.SetKey(KeyCode.A, true);
		Play.Do("wait 5", "hold Space 5");
		EngineLoop.SetKey(KeyCode.A, false);
		Assert.True(hero.mAI_IsLeaping);
		cGameChanger.modifyHP(hero, -10f);
		cGameChanger.modifySP(hero, -60f);
		Play.Do("wait 60", "press E", "wait 200");
		Assert.Equal(hero.mStatTHP, hero.mStatHP_);
		Assert.Equal(hero.mPlayerData.mStatTSP, hero.mPlayerData.mStatSP);
		Assert.False(cTimeOfDayManager.isDaytime());
		Assert.True(cTimeOfDayManager.mCurrentLightingColor.mColor.b > cTimeOfDayManager.mCurrentLightingColor.mColor.r);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void KeyDoorOpensOnlyWithItsKeyAndLevelDoorStaysLockedAtLevel0() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cMapObjectPlaceholder keyDoor = null, levelDoor = null;
		for (int i = 0; i < cMapObjectPlaceholder.mStaticArrayTotal; i++)
		{
			cMapObjectPlaceholder p = cMapObjectPlaceholder.mStaticArray[i];
			if (p.mMapPosition.mY == 692.5f && p.mMapPosition.mX == 364.5f) { keyDoor = p; }
			if (p.mMapPosition.mY == 692.5f && p.mMapPosition.mX == 362.5f) { levelDoor = p; }
		}
		cGameChanger.teleport_SendEntityTo(hero, 364.5f, 693.5f);
		Play.Do("wait 5", "press E", "wait 30");
		Assert.True(keyDoor.mLock.mIsLocked);
		// Locked, the door stops the hero below it.
		Play.Do("hold W 30");
		Assert.True(hero.mMapPosition.mY > 692.5f);
		hero.mInventory.addItem(DBItemTQ.rQuestItem_AshwickSewerKey, 1);
		Play.Do("press E", "wait 30");
		Assert.False(keyDoor.mLock.mIsLocked);
		// Unlocked, it opens and lets the hero through.
		Play.Do("hold W 150");
		Assert.True(hero.mMapPosition.mY < 691.5f);

		cGameChanger.teleport_SendEntityTo(hero, 362.5f, 693f);
		Play.Do("wait 5", "press E", "wait 30");
		Assert.True(levelDoor.mLock.mIsLocked);
		Assert.True(cWindow_Message.mSpecificClassInstance.mIsActive);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	// The gate of switch 4 at 336,697: closed it is alive and its tile solid, open neither.
	internal static void AssertGateOpen(bool open)
	{
		cMapObjectPlaceholder gate = null;
		for (int i = 0; i < cMapObjectPlaceholder.mStaticArrayTotal; i++)
		{
			cMapObjectPlaceholder p = cMapObjectPlaceholder.mStaticArray[i];
			if (p.mMapObjectData.mBaseType == DBMapObject.BASETYPE_GATE && p.mMapPosition.mX == 336.5f && p.mMapPosition.mY == 697.5f) { gate = p; }
		}
		Assert.Equal(4, gate.mFlag.mInt1);
		Assert.Equal(open ? cMapObjectPlaceholder.STATE_INACTIVE : cMapObjectPlaceholder.STATE_ALIVE, gate.mCurrentState);
		Assert.Equal(!open, cMapManager.getTileSafe(336, 697).mBakedCollisionType_Final == cCollision.STATE_SOLID);
	}

	[Fact]
	public void LeverOpensItsGateOrbChallengeAndFloorSpike() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		// The floor lever (switch 4) is turned on by Interact and opens its gate four tiles north.
		cGameChanger.teleport_SendEntityTo(hero, 336.5f, 702f);
		Play.Do("wait 5");
		AssertGateOpen(false);
		Play.Do("press E", "wait 30");
		Assert.True(DBSwitch.getSafe(4).mIsActive);
		AssertGateOpen(true);
		// The open gateway lets the hero walk north through it.
		cGameChanger.teleport_SendEntityTo(hero, 336.5f, 698.5f);
		Play.Do("wait 5", "hold W 150");
		Assert.True(hero.mMapPosition.mY < 696.5f);
		// The experience orb (switch 76) gives its experience, told in a message.
		cGameChanger.teleport_SendEntityTo(hero, 332.5f, 702f);
		Play.Do("wait 5", "press E", "wait 30");
		Assert.True(DBSwitch.getSafe(76).mIsActive);
		Assert.True(hero.mPlayerData.mLevel > 0);
		Assert.True(cWindow_Message.mSpecificClassInstance.mIsActive);
		Click(cWindow_Message.mSpecificClassInstance.mButton_OK);
		// Walking into the challenge trigger fires its event switch (718).
		cGameChanger.teleport_SendEntityTo(hero, 328.5f, 702.5f);
		Play.Do("wait 5", "hold W 40", "wait 30");
		Assert.True(DBSwitch.getSafe(718).mIsActive);
		// Walking onto the floor spike costs 28% of the hero's HP.
		float hp = hero.mStatHP_;
		cGameChanger.teleport_SendEntityTo(hero, 324.5f, 702.5f);
		Play.Do("wait 5", "hold W 40", "wait 30");
		Assert.Equal(hp - 0.28f * hero.mStatTHP, hero.mStatHP_, 1);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void AfterTheSkinMorphersFeeTheMagicMirrorChangesTheLook() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		hero.mInventory.addItem(DBItem.mCurrencyItemData, 10000);
		cCharacterData morpher = DBCharacterTQ.rMirrorKeeper;
		StoryTests.WalkUpTo(morpher);
		StoryTests.Choose("Give");
		StoryTests.TalkOn();
		Assert.True(DBSwitch.getSafe(650).mIsActive);
		Assert.Equal(100, hero.mInventory.getQuantity(DBItem.mCurrencyItemData));

		// The mirror beside him opens the appearance editor on the hero: the hair button gives the next hair, Submit keeps it.
		cGameChanger.teleport_SendEntityTo(hero, 612.5f, 496f);
		Play.Do("wait 5", "press E", "wait 10");
		cWindow_AppearanceEdit w = cWindow_AppearanceEdit.mSpecificClassInstance;
		Assert.True(w.mIsActive);
		Assert.Same(hero, w.mCurrentlyEditingEntity);
		int hair = hero.mPlayerData.mHairType;
		Click(w.mPlayerCreationModule.mButton_HairType);
		Click(w.mButtons.First(b => b != null && b.mGameObject.name == "buttonSubmit"));
		Assert.False(w.mIsActive);
		Assert.Equal((hair + 1) % 15, hero.mPlayerData.mHairType);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void Escape_ClosesThePlayersTopWindowAndOpensTheOptionsWhenNoneIsOpen() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		Play.Do("press Escape", "wait 5");
		Assert.True(cWindow_Options.mSpecificClassInstance.mIsActive);
		Play.Do("press Escape", "wait 5");
		Assert.False(cWindow_Options.mSpecificClassInstance.mIsActive);
		cWindow_Message.mSpecificClassInstance.reqNew_OK(hero.mControlledByPlayer, "Hello", null, "Hi");
		Play.Do("wait 5", "press Escape", "wait 5");
		Assert.False(cWindow_Message.mSpecificClassInstance.mIsActive);
		Play.Do("press M", "wait 5", "press Escape", "wait 5");
		Assert.False(cWindow_Fullmap.mSpecificClassInstance.mIsActive);
		Assert.False(cWindow_Options.mSpecificClassInstance.mIsActive);
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
