using UnityEngine;
using Xunit;

public class WorldTests
{
	static cMapPresenterTile ShownTile(int x, int y) => cMapPresenter.mMapPresenterTile[x - cMapPresenter.mSync_LastSyncedCameraTileX + cMapPresenter.mTilesOnShowMidpointX, y - cMapPresenter.mSync_LastSyncedCameraTileY + cMapPresenter.mTilesOnShowMidpointY];

	[Fact]
	public void Job06_WalkRollCameraLineOfSightAndWorldMap() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		float x0 = hero.mMapPosition.mX;
		Play.Do("hold D 60", "wait 30");
		Assert.InRange(hero.mMapPosition.mX - x0, 0.5f, 1.5f);
		Assert.Equal(hero.transform.position.x, Camera.main.transform.position.x, 1);

		// Roll: release Space quickly while holding a direction; it costs 50 SP.
		float sp = hero.mPlayerData.mStatSP;
		EngineLoop.SetKey(KeyCode.D, true);
		Play.Do("hold Space 5");
		EngineLoop.SetKey(KeyCode.D, false);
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
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void Job07_LadderTakesTheHeroToMap0AndBack() => Fresh.Run(() =>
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

	[Fact]
	public void Job20_SleepingInTheBedRestoresTheHeroAndTurnsDayToNight() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cGameChanger.modifyHP(hero, -10f);
		cGameChanger.modifySP(hero, -60f);
		Assert.True(cTimeOfDayManager.isDaytime());
		cGameChanger.teleport_SendEntityTo(hero, 356f, 702.3f);
		Play.Do("wait 5", "press E", "wait 200");
		Assert.Equal(hero.mStatTHP, hero.mStatHP_);
		Assert.Equal(hero.mPlayerData.mStatTSP, hero.mPlayerData.mStatSP);
		Assert.False(cTimeOfDayManager.isDaytime());
		Assert.True(cTimeOfDayManager.mCurrentLightingColor.mColor.b > cTimeOfDayManager.mCurrentLightingColor.mColor.r);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void Job21_KeyDoorOpensOnlyWithItsKeyAndLevelDoorStaysLockedAtLevel0() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cMapObjectPlaceholder keyDoor = null, levelDoor = null;
		for (int i = 0; i < cMapObjectPlaceholder.mStaticArrayTotal; i++)
		{
			cMapObjectPlaceholder p = cMapObjectPlaceholder.mStaticArray[i];
			if (p.mMapPosition.mY == 692 && p.mMapPosition.mX == 364) { keyDoor = p; }
			if (p.mMapPosition.mY == 692 && p.mMapPosition.mX == 362) { levelDoor = p; }
		}
		cGameChanger.teleport_SendEntityTo(hero, 364.5f, 693f);
		Play.Do("wait 5", "press E", "wait 30");
		Assert.True(keyDoor.mLock.mIsLocked);
		hero.mInventory.addItem(DBItemTQ.rQuestItem_AshwickSewerKey, 1);
		Play.Do("press E", "wait 30");
		Assert.False(keyDoor.mLock.mIsLocked);

		cGameChanger.teleport_SendEntityTo(hero, 362.5f, 693f);
		Play.Do("wait 5", "press E", "wait 30");
		Assert.True(levelDoor.mLock.mIsLocked);
		Assert.True(cWindow_Message.mSpecificClassInstance.mIsActive);
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
