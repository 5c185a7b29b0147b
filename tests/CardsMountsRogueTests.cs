using System.Linq;
using UnityEngine;
using Xunit;

public class CardsMountsRogueTests
{
	static void Click(Transform t) => Play.Do("click " + (int)t.position.x + " " + (int)t.position.y);

	[Fact]
	public void CardGameWithAnNpcThenPlayer2_StarterCardsDeckPickedAndMatchesPlayedToTheirEnd() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cGameChanger.teleport_SendAllPlayerEntitiesTo(380.5f, 611.5f, 0, null);
		Play.Do("wait 300");
		cEntity npc = DBCharacterTQ.rAshwick_Wolten.mLinkedPlaceholder.mLinkedEntity;
		cGameChanger.teleport_SendEntityTo(hero, npc.mMapPosition.mX - 1f, npc.mMapPosition.mY, 0, false);
		Play.Do("wait 10", "press F");
		// No cards yet: the NPC offers starter cards ("Sure!"), then the match starts.
		Assert.True(Play.Until(() =>
		{
			if (!cDialogueManager.mChoice_IsActive) { Play.Do("press E"); }
			else { Play.Click(System.Array.Find(cDialogueManager.mChoice, c => c.mText.text == "Sure!").mButton); }
			Play.Do("wait 10");
			return cCardGameManager.isActive();
		}, 100));
		cCardInventory_Player cards = hero.mPlayerData.mCardInventory;
		Assert.True(cards.hasEnoughCardsForMatch());

		PlayMatchToItsEnd(hero);
		Assert.Equal(1, cards.mStat_NumberOfGamesPlayed);
		Assert.Equal(18, cCardGameManager.mPlayer1.mScore + cCardGameManager.mPlayer2.mScore);
		Assert.False(cCardGameManager.getWindow().mIsActive);

		// Deck menu: player menu (C), its Cards button shows the player's collection in the deck picker.
		OpenDeckMenu(hero);
		cWindow_CardSelection picker = cCardGameManager.getWindowCardSelect();
		Assert.True(picker.mIsActive);
		Assert.Same(cards, picker.getCardInventory_Player());

		// Player 2 joins by pad (starter cards given as the NPC gives them); the deck menu's 2-player button starts a match
		// between the two players, which player 2 picks its deck for and plays with its pad.
		Play.Do("press Escape", "press Escape", "wait 10");
		cPlayer p2 = JoinPlayer2();
		Play.Do("click 640 360", "wait 10", "pad 2 Circle", "wait 30");
		cGameChanger.cardGame_GiveStarterCards(p2.mCurrentlyControllingEntity);
		OpenDeckMenu(hero);
		// The 2-player button is the menu's first.
		Play.Click(System.Array.Find(picker.mButtons, b => b != null && b.mGameObject.name == "menuButton0"));
		Assert.True(Play.Until(cCardGameManager.isActive, 120));
		Assert.Same(p2.mCurrentlyControllingEntity.mPlayerData, cCardGameManager.mPlayer2.mBelongTo_Player);
		PlayMatchToItsEnd(hero);
		Assert.Equal(2, cards.mStat_NumberOfGamesPlayed);
		Assert.Equal(1, p2.mCurrentlyControllingEntity.mPlayerData.mCardInventory.mStat_NumberOfGamesPlayed);
		Assert.Equal(18, cCardGameManager.mPlayer1.mScore + cCardGameManager.mPlayer2.mScore);
		Assert.Empty(EngineLoop.ErrorLog);
	});

	// Player 1's menu (C), turned to the page with its Cards button, which opens the deck menu.
	static void OpenDeckMenu(cEntity hero)
	{
		cWindow_PlayerMenu menu = hero.mControlledByPlayer.mPlayerWindow.mWindow_PlayerMenu;
		Play.Do("press C", "wait 30");
		Assert.True(menu.mIsActive);
		System.Predicate<cWindow_PlayerMenu_MainButton> cards = b => b.mActive && b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_CARDS;
		for (int i = 0; i < 4 && !System.Array.Exists(menu.mPlayerMenuButtons, cards); i++) { Play.Click(menu.mButtons.First(b => b != null && b.mGameObject.name == "buttonPageNext")); }
		Play.Click(System.Array.Find(menu.mPlayerMenuButtons, cards).mButton);
		Play.Do("wait 30");
	}

	// Player 2's path through the card picker: three Crosses on each card of the grid (each sends one copy to the deck), the
	// D-pad along the two rows, then L1 to the page before.
	static readonly string[] PAD_PICK = { "Right", "Right", "Right", "Down", "Left", "Left", "Left", "Up", "L1" };

	// Plays the started match to its end: player 1 by mouse, player 2 (unless the AI plays it) by pad 2.
	static void PlayMatchToItsEnd(cEntity hero)
	{
		cWindow_CardGame table = cCardGameManager.getWindow();
		cWindow_CardSelection picker = cCardGameManager.getWindowCardSelect();
		cCardGamePlayer me = cCardGameManager.mPlayer1, two = cCardGameManager.mPlayer2;
		int step = 0, padStep = 0;
		Assert.True(Play.Until(() =>
		{
			Play.Do("wait 10");
			step++;
			int state = cCardGameManager.mState_Current;
			if (cWindow_Literature.mSpecificClassInstance.mIsActive) { Click(cWindow_Literature.mSpecificClassInstance.transform.Find("buttonClose")); }
			else if (state == cCardGameManager.STATE_PICK_CARDS___PLAYER_1 && step > 20)
			{
				// Deck picking: each card of the grid page, then "use"; next page; with nine in the deck, accept.
				int k = step % 18;
				if (me.mDeck.mPickingCards_TotalPicked == cCardDeck.TOTAL_MAX_ONE_PLAYER) { Click(picker.mAcceptCards_ButtonTransform_P1); }
				else if (k == 16) { Click(picker.mCardPicker_PagesystemTransform.Find("buttonPageNext")); }
				else if (k < 16 && k % 2 == 0) { Click(picker.mCardPicker_CardContainer_Transform.GetChild(k / 2).GetComponent<cCard_GameObject>().mImage_Background.transform); }
				else if (k < 16) { Click(picker.mCardPicker_CardInfo_UseCard_ButtonTransform); }
			}
			else if (state == cCardGameManager.STATE_PICK_CARDS___PLAYER_2 && !two.isAI())
			{
				// With nine picked, Up leads from the grid's top row to player 2's accept button.
				cJoypadWrapper pad = two.getPlayer().mInputManager_Mem.mJoypadWrapper;
				if (two.mDeck.mPickingCards_TotalPicked == cCardDeck.TOTAL_MAX_ONE_PLAYER) { Play.Do(pad.mGUINav_CurrentButton == picker.mAcceptCards_Button_P2 ? "pad 2 Cross" : "pad 2 Up"); }
				else { Play.Do("pad 2 Cross", "pad 2 Cross", "pad 2 Cross", "pad 2 " + PAD_PICK[padStep++ % PAD_PICK.Length]); }
			}
			else if (state == cCardGameManager.STATE_PLAY_GAME && cCardGameManager.mCurrentGame_CurrentTurnPlayer == me)
			{
				// A card from the hand, then a slot: the middle ones (2 and 3) first.
				if (me.turnState_isPICKACARD()) { Play.Click(me.mDeck.getCard_WhichHasState(cCard_GameObject.STATE_INDECK).mButton); }
				else if (me.turnState_isPLACESELECTEDCARD()) { Play.Click(new[] { 2, 3, 0, 1, 4, 5 }.Select(i => table.mCardSlots[i]).First(s => s.hasSpaceForMoreCards()).mButton); }
			}
			// Player 2's turn: Cross takes the card the pad points at, Cross again places it on the slot it then points at.
			else if (state == cCardGameManager.STATE_PLAY_GAME && !two.isAI()) { Play.Do("pad 2 Cross"); }
			else if (state == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT && cCardGameManager.mCurrentGame_Winner == me)
			{
				cCard_GameObject won = System.Array.Find(two.mDeck.mCards, c => c.mCardData != null && c.mBelongsToPlayer == me && c.state_isInDeck());
				if (won != null) { Play.Click(won.mButton); }
			}
			else if (state == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT_CONFIRM && cCardGameManager.mCurrentGame_Winner == me) { Play.Click(table.mTakeACard_Button_Confirm); }
			else if ((state == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT || state == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT_CONFIRM) && !two.isAI()) { Play.Do("pad 2 Cross"); }
			else if (state == cCardGameManager.STATE_REMATCH_PROMPT) { Play.Click(table.mRematch_Button_Cancel); }
			return step > 30 && !cCardGameManager.isActive();
		}, 1000), "state " + cCardGameManager.mState_Current + " picked " + me.mDeck.mPickingCards_TotalPicked + "/" + two.mDeck.mPickingCards_TotalPicked + " lit " + cWindow_Literature.mSpecificClassInstance.mIsActive + " turn " + (cCardGameManager.mCurrentGame_CurrentTurnPlayer == me));
	}

	[Fact]
	public void MinecartRunsToTheTrackEnd_CalledCamelCarriesTheRiderAndInteractLeaves() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		// Next to the minecart on map 1 (track tiles 345-355 at y 696).
		cGameChanger.teleport_SendEntityTo(hero, 351, 696, 1, false);
		Play.Do("wait 30", "press E");
		Assert.True(Play.Until(() => hero.mExtension_Mount != null && hero.mExtension_Mount.mState == cEntityExtension_Mount.MOUNTSTATE_ACTIVE, 120));
		Assert.True(hero.mExtension_Mount.isRidingMinecart());
		float x = hero.transform.position.x;
		Play.Do("wait 40");
		Assert.True(Mathf.Abs(hero.transform.position.x - x) > 0.5f);
		// The cart runs to an end of the track and drops the rider there.
		Assert.True(Play.Until(() => hero.mExtension_Mount == null, 600));
		Assert.True(Mathf.Abs(hero.mMapPosition.mX - 350.5f) > 4f);

		// Camel call (map 0): the camel comes to the hero, Interact mounts it, it carries the hero, Interact leaves.
		cGameChanger.teleport_SendAllPlayerEntitiesTo(366.5f, 690.5f, 0, null);
		Play.Do("wait 300");
		Assert.Equal(0, hero.mMapPosition.mMapIndex);
		cCommandManager.requestProcess(hero.mControlledByPlayer, cCommandManager.GAME_CAMEL);
		Play.Do("wait 30", "press E");
		Assert.True(Play.Until(() => hero.isInMount() && hero.mExtension_Mount.mState == cEntityExtension_Mount.MOUNTSTATE_ACTIVE, 120));
		cEntity camel = DBCharacterTQ.rCamel.mLinkedPlaceholder.mLinkedEntity;
		x = camel.transform.position.x;
		Play.Do("hold D 60");
		Assert.True(camel.transform.position.x > x + 1f);
		Play.Do("press E");
		Assert.True(Play.Until(() => hero.mExtension_Mount == null, 120));
		Assert.Empty(EngineLoop.ErrorLog);
	});

	[Fact]
	public void RoguelikeNewGame_GeneratedFloorsLadderHubFloorChooserAndBoss() => Fresh.Run(() =>
	{
		cEntity hero = RoguelikeGame();
		Assert.True(cGameSettings.MODE_ROGUELIKE);
		Assert.Equal(1, cRogueManager.mCurrentFloor);
		Assert.Equal(1, hero.mMapPosition.mMapIndex);

		// The ladder down at the end of the floor's path leads to floor 2.
		cGameChanger.teleport_SendEntityTo(hero, cRogueManager.mMapPosition_EntryPoint.mX, cRogueManager.mMapPosition_EntryPoint.mY);
		Play.Do("wait 10");
		LadderDown(hero);
		Assert.Equal(2, cRogueManager.mCurrentFloor);

		// A floor's portal (as its Interact requests) leads to the hub, map 50.
		cRogueManager.portal_Process(1, hero.mControlledByPlayer, true, hero.mMapPosition, true);
		Assert.True(Play.Until(() => cMapManager.mCurrentMapIndex == cRogueManager.HUBWORLD_MAPINDEX && cRogueManager.isOnHubWorld(), 300));

		// The hub's portal opens the floor chooser; its first button goes to floor 5.
		cGameChanger.teleport_SendEntityTo(hero, 474f, 131f);
		Play.Do("wait 30", "press E", "wait 60");
		cWindow_RogueFloorChooser chooser = cWindow_RogueFloorChooser.mSpecificClassInstance;
		Assert.True(chooser.mIsActive);
		Vector2 b = chooser.mButton[0].getScreenCentre();
		Play.Do("click " + (int)b.x + " " + (int)b.y);
		Assert.True(Play.Until(() => cRogueManager.mCurrentFloor == 5 && hero.mMapPosition.mMapIndex == 5, 300));
		Assert.Equal(5, cRogueManager.mHighestFloorFound);

		// Back at the hub, its boss portal leads to the boss arena (map 51).
		cRogueManager.portal_Process(1, hero.mControlledByPlayer, true, hero.mMapPosition, true);
		Assert.True(Play.Until(() => cRogueManager.isOnHubWorld() && cMapManager.mCurrentMapIndex == cRogueManager.HUBWORLD_MAPINDEX, 300));
		cGameChanger.teleport_SendEntityTo(hero, 437f, 123f);
		Play.Do("wait 30", "press E");
		Assert.True(Play.Until(() => cRogueManager.isOnBossMap() && hero.mMapPosition.mMapIndex == cRogueManager.BOSSARENA_MAPINDEX, 300));

		// The arena's foe, weakened (and the hero made to outlast its blows) so a new hero can end it: its death completes the run (switch 727).
		cEntity boss = null;
		Assert.True(Play.Until(() => (boss = Object.FindObjectsOfType<cEntity>().FirstOrDefault(e => e.mEntityData == DBEntityTQ.rBoss_CursedLair_)) != null));
		Assert.False(DBSwitch.mData[DBSwitchTQ.SWITCH_ROGUE_COMPLETE].mIsActive);
		boss.mStatHP_ = 1f;
		hero.mStatHP_ = 1e6f;
		cGameChanger.teleport_SendEntityTo(hero, boss.mMapPosition.mX, boss.mMapPosition.mY + 1f);
		Play.Do("wait 5");
		EngineLoop.SetMousePosition(cCamera.mCameraComponent.WorldToScreenPoint(boss.transform.position));
		EngineLoop.SetKey(KeyCode.Mouse0, true);
		Assert.True(Play.Until(() => boss.mIsDead, 300));
		EngineLoop.SetKey(KeyCode.Mouse0, false);
		Assert.True(DBSwitch.mData[DBSwitchTQ.SWITCH_ROGUE_COMPLETE].mIsActive);

		// The arena's portal leads back to the hub, where the gate stands open and the Old Man speaks of the end.
		cGameChanger.teleport_SendEntityTo(hero, 345.5f, 471f);
		Play.Do("wait 30", "press E");
		Assert.True(Play.Until(() => cMapManager.mCurrentMapIndex == cRogueManager.HUBWORLD_MAPINDEX && !cRogueManager.isOnBossMap(), 600));
		cCharacterData oldMan = DBCharacterTQ.rRogue_OldMan;
		cGameChanger.teleport_SendEntityTo(hero, oldMan.mMapPosition_Current_.mX, oldMan.mMapPosition_Current_.mY + 1f);
		Assert.True(Play.Until(() => oldMan.mLinkedPlaceholder?.mLinkedEntity != null));
		Assert.Equal(cMapObjectPlaceholder.STATE_INACTIVE, Object.FindObjectsOfType<cMapObject>().First(m => m.mMapObjectData == DBMapObjectTQ.rGate_Iron).getState());
		cGameChanger.teleport_SendEntityTo(hero, 435.5f, 125.5f);
		Play.Do("wait 5", "hold W 150");
		Assert.True(hero.mMapPosition.mY < 123.5f);
		cGameChanger.teleport_SendEntityTo(hero, oldMan.mLinkedPlaceholder.mMapPosition.mX, oldMan.mLinkedPlaceholder.mMapPosition.mY + 1f);
		Play.Do("wait 30", "press E");
		Assert.True(Play.Until(() => cDialogueManager.isActive() && cWindow_Dialogue.mSpecificClassInstance.mCurrentText.Contains("saved us")));
		Assert.Empty(EngineLoop.ErrorLog);
	});

	// E on the floor's ladder down (at the end of its path) takes the hero to the next floor. Where the prompt offers
	// another object beside the ladder (an ability coin, a chest), Escape closes what is open and the hero steps around
	// the ladder (up to 0.8 tiles off) until the prompt is the ladder's.
	internal static void LadderDown(cEntity hero)
	{
		int next = cRogueManager.mCurrentFloor + 1;
		cMapPosition ladder = cRogueManager.mMapPosition_EndPoint;
		cInteractionManager sensor = hero.mPlayerData.mInteractionManager;
		bool down = false;
		for (int i = 0; i < 9 && !down; i++)
		{
			if (sensor.arePlayerWindowsOpen() || cWindow_Message.mSpecificClassInstance.mIsActive) { Play.Do("press Escape", "wait 10"); }
			cGameChanger.teleport_SendEntityTo(hero, ladder.mX + (i % 3 - 1) * 0.8f, ladder.mY + (i / 3 - 1) * 0.8f);
			Play.Do("wait 30");
			if (sensor.mCurrentEntry?.mMapObject == null || sensor.mCurrentEntry.mMapObject.mMapPosition.mX != ladder.mX || sensor.mCurrentEntry.mMapObject.mMapPosition.mY != ladder.mY) { continue; }
			Play.Do("press E");
			down = Play.Until(() => cRogueManager.mCurrentFloor == next && hero.mMapPosition.mMapIndex == next, 300);
		}
		Assert.True(down);
	}

	// A new game with the RogueLike mode ticked (its warning confirmed) starts on generated floor 1.
	internal static cEntity RoguelikeGame()
	{
		Play.Boot();
		Play.Do("press Return", "click 190 360", "wait 30", "click 190 320", "wait 30", "click 490 210", "wait 30",
			"click 640 560", "type Rogue", "press Return", "click 1090 80", "wait 300");
		return Play.Hero;
	}

	[Fact]
	public void GeneratedFloorWalkedByHeldKeysFromItsEntryToItsLadderDown() => Fresh.Run(() =>
	{
		cEntity hero = RoguelikeGame();
		// The hero's centre may stand on a quarter-tile grid where its box (h tiles each side, with a margin) meets no wall or water tile
		// and no box (the hero's size) of a map object that has a collision type; doors open as the hero comes.
		float h = hero.mCollider.bounds.extents.x / cGameSettings.UNITY_TILEW + 0.05f, step = hero.getMovementSpeed_Player() * Time.fixedDeltaTime / cGameSettings.UNITY_TILEW;
		System.Collections.Generic.List<(int, int)> Route()
		{
			// The floor's foes are taken off first: the walk is about its map objects.
			for (int i = 0; i < cEntityPlaceholder.mStaticArrayTotal; i++) { cEntityPlaceholder.mStaticArray[i].setState(cEntityPlaceholder.STATE_DEAD); }
			cMapPresenter.entity_DeactivateAll();
			var solid = cMapObjectPlaceholder.mStaticArray.Take(cMapObjectPlaceholder.mStaticArrayTotal).Where(o => o.mMapObjectData != null
				&& o.mMapObjectData.mCollision_NumberOfTilesToSetAsPathFindingCollision_X > 0 && o.mMapObjectData.mBaseType != DBMapObject.BASETYPE_AUTODOOR).Select(o => o.mMapPosition).ToList();
			bool Free((int, int) n)
			{
				float x = n.Item1 / 4f, y = n.Item2 / 4f;
				for (int tx = (int)(x - h); tx <= (int)(x + h); tx++)
					for (int ty = (int)(y - h); ty <= (int)(y + h); ty++) { if (cMapManager.getTileSafe(tx, ty).mTerrainData.mCollisionTypeBYTE != 0) { return false; } }
				return !solid.Exists(m => Mathf.Abs(m.mX - x) < 2 * h && Mathf.Abs(m.mY - y) < 2 * h);
			}
			// A breadth-first search from the hero to a spot within half a tile of the ladder down (at the end of the floor's path).
			cMapPosition ladder = cRogueManager.mMapPosition_EndPoint;
			var start = (Mathf.RoundToInt(hero.mMapPosition.mX * 4), Mathf.RoundToInt(hero.mMapPosition.mY * 4));
			var from = new System.Collections.Generic.Dictionary<(int, int), (int, int)> { [start] = start };
			var queue = new System.Collections.Generic.Queue<(int, int)>(new[] { start });
			while (queue.Count > 0)
			{
				var n = queue.Dequeue();
				if (Mathf.Abs(n.Item1 / 4f - ladder.mX) <= 0.5f && Mathf.Abs(n.Item2 / 4f - ladder.mY) <= 0.5f)
				{
					var path = new System.Collections.Generic.List<(int, int)> { n };
					while (path[0] != start) { path.Insert(0, from[path[0]]); }
					return path;
				}
				foreach (var m in new[] { (n.Item1 + 1, n.Item2), (n.Item1 - 1, n.Item2), (n.Item1, n.Item2 + 1), (n.Item1, n.Item2 - 1) })
				{
					if (!from.ContainsKey(m) && Free(m)) { from[m] = n; queue.Enqueue(m); }
				}
			}
			return null;
		}
		// Breakables are smashed rather than walked past: a floor whose every route meets one (most floors) is left by its ladder.
		var route = Route();
		for (int f = 2; route == null && f < 60; f++)
		{
			LadderDown(hero);
			Play.Do("wait 30");
			route = Route();
		}
		Assert.NotNull(route);
		int floor = cRogueManager.mCurrentFloor;
		// Held keys take the hero from corner to corner (D/A along x, S/W along y; the map's y grows downwards).
		for (int i = 1; i < route.Count; i++)
		{
			if (i + 1 < route.Count && (route[i + 1].Item1 == route[i - 1].Item1 || route[i + 1].Item2 == route[i - 1].Item2)) { continue; }
			for (int k = 0; k < 10; k++)
			{
				float dx = route[i].Item1 / 4f - hero.mMapPosition.mX, dy = route[i].Item2 / 4f - hero.mMapPosition.mY, d = Mathf.Abs(dx) > 0.02f ? dx : dy;
				if (Mathf.Abs(d) > 0.02f) { Play.Do("hold " + (Mathf.Abs(dx) > 0.02f ? (d > 0 ? "D " : "A ") : (d > 0 ? "S " : "W ")) + Mathf.Max(1, Mathf.RoundToInt(Mathf.Abs(d) / step))); }
			}
			Assert.True(Mathf.Abs(route[i].Item1 / 4f - hero.mMapPosition.mX) < 0.05f && Mathf.Abs(route[i].Item2 / 4f - hero.mMapPosition.mY) < 0.05f, "stopped at " + hero.mMapPosition.mX + "," + hero.mMapPosition.mY + " on the way to " + route[i].Item1 / 4f + "," + route[i].Item2 / 4f);
		}
		// At the ladder, E takes it (LadderDown steps round it where an object beside it holds the prompt).
		LadderDown(hero);
		Assert.Equal(floor + 1, cRogueManager.mCurrentFloor);
	});

	// Pad 2's Start asks to join and opens the assign window; two more presses move it to player 2; the main player confirms.
	static cPlayer JoinPlayer2()
	{
		Play.Do("pad 2 Start", "wait 10");
		Assert.True(cWindow_JoypadAssign.mSpecificClassInstance.mIsActive);
		Play.Do("pad 2 Start", "wait 10", "pad 2 Start", "wait 10");
		Click(cWindow_JoypadAssign.mSpecificClassInstance.transform.Find("buttonConfirm"));
		Play.Do("wait 60");
		return cPlayer.getPlayer(1);
	}

	[Fact]
	public void SecondPlayerJoinsByPad_UsesOwnWindows_LeavesAndDropsOutOnDisconnect() => Fresh.Run(() =>
	{
		cEntity hero = Play.NewGame();
		cPlayer p2 = JoinPlayer2();
		Assert.True(cPlayer.m2PlayerModeActive);
		Assert.True(p2.mIsActive_);
		Assert.NotSame(hero, p2.mCurrentlyControllingEntity);
		Assert.Equal(1, p2.mCurrentlyControllingEntity.mMapPosition.mMapIndex);
		// The main player dismisses the no-controller notice; player 2 backs out of the new look.
		Play.Do("click 640 360", "wait 10", "pad 2 Circle", "wait 30");
		Assert.False(cWindow_AppearanceEdit.mSpecificClassInstance.mIsActive);
		// Player 2 walks with its stick: right, then up (the map's y falls).
		Vector2 at = new Vector2(p2.mCurrentlyControllingEntity.mMapPosition.mX, p2.mCurrentlyControllingEntity.mMapPosition.mY);
		Play.Do("stick 2 MOVE 1 0 60", "stick 2 MOVE 0 1 60");
		Assert.True(p2.mCurrentlyControllingEntity.mMapPosition.mX > at.x + 0.5f);
		Assert.True(p2.mCurrentlyControllingEntity.mMapPosition.mY < at.y - 0.5f);

		// Player 2's Start opens the options for player 2; "leave" (action 42) drops player 2.
		Play.Do("pad 2 Start", "wait 30");
		Assert.True(cWindow_Options.mSpecificClassInstance.mIsActive);
		Assert.Same(p2, cWindow_Options.mSpecificClassInstance.mLinkedPlayer);
		cActionManager.processAction(new cAction(cActionManager.ACTION_GAMESTATE_GAME_PLAYER2_LEAVE), p2.mCurrentlyControllingEntity, p2);
		Play.Do("wait 60");
		Assert.False(cPlayer.m2PlayerModeActive);
		Assert.False(p2.mIsActive_);

		// Joined again, player 2's Circle opens its own player menu; unplugging pad 2 drops player 2.
		Play.Do("click 640 360", "wait 10");
		JoinPlayer2();
		Assert.True(cPlayer.m2PlayerModeActive);
		Play.Do("click 640 360", "wait 10", "pad 2 Circle", "wait 30");
		Assert.True(p2.mPlayerWindow.mWindow_PlayerMenu.mIsActive);
		Assert.NotSame(cPlayer.getMainPlayer().mPlayerWindow, p2.mPlayerWindow);
		// The force-kill action (options, "ashwyckspawn") takes both players' whole HP.
		cActionManager.processAction(new cAction(cActionManager.ACTION_SYSTEMBUTTON_FORCEKILLALLPLAYERS), hero, cPlayer.getMainPlayer());
		Assert.True(hero.mStatHP_ <= 0f && p2.mCurrentlyControllingEntity.mStatHP_ <= 0f);
		Play.Do("unplug 2", "wait 60");
		Assert.False(cPlayer.m2PlayerModeActive);
		Assert.False(p2.mIsActive_);
		Assert.Empty(EngineLoop.ErrorLog);
	});
}
