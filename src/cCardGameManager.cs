/*
 * Runs a two-player card game as a static, frame-driven state machine that every caller shares.
 * request_Play records who asked and fades to black, which leads to request_Start_Fulfil. From
 * then on updateManual, called once per frame, moves mState_Current and mState_Sub through setup,
 * logo, deck picking, the spinning turn decider, play, end of game, taking an opponent's card and
 * the rematch prompt. During play, GUI or AI calls to game_RequestPickCard and
 * game_RequestChooseCardSlot change turn states and start a chain of substates that show battle
 * markers, compare stats with elemental bonuses, flip slots and recount scores.
 * mState_PauseUpdateForTime freezes updateManual until it counts down, mState_IsFirstFrameSinceSet
 * lets each state run one-time setup on its first update, and the rule_ methods decide whether
 * each request is accepted.
 */
using UnityEngine;

public class cCardGameManager
{
    /// <summary>
    /// MAX_CARDS_ONSLOT is the slot limit that isSlotToSideFull_Or_SlotIsAtEdge compares against.
    /// DELAYBETWEENAUTOPICKINGCARDS is the pause between each automatic pick while an AI fills its
    /// deck.
    /// </summary>
    public const int MAX_CARDS_IN_DECK = 9; //number of cards in decks (cards Max)
    public const int MAX_STATS_ON_CARD = 3; //left middle and right (3)
    public const int MAX_RARITY_LEVELS = 3; //bronze, silver, gold (3)
    public const float DELAYBETWEENAUTOPICKINGCARDS = 0.1f; //the time between each card being picked automatically in AI turns, for pickings
    public const int MAX_CARDS_ONSLOT = 3; //max number of cards on a slot
    public const int MAX_DECK_PLAYERPRESETS = 3; // the number of different decks players can have saved

    //card stats:
    public const int CARDSTAT_LEFT = 0; // left card value
    /// <summary>
    /// The three CARDSTAT_ values index a card's stats. game_CompareCards_ResolveStats uses MIDDLE
    /// when both cards share a slot, and LEFT or RIGHT by slot order otherwise. The battle markers
    /// receive the same 0, 1 and 2 as their side argument.
    /// </summary>
    public const int CARDSTAT_MIDDLE = 1; // middle card value
    public const int CARDSTAT_RIGHT = 2; // right card value

    //general states:
    public const int STATE_INACTIVE = 0; //inactive, not doing anything (a game isn't in play)
    public const int STATE_SETUPFORNEWGAME = 1; //reset and init the game for start
    public const int STATE_SHOWGAMELOGO = 3; //logo is showing on screen
    public const int STATE_PICK_CARDS___PLAYER_1 = 5; //STATE_PICK_CARDS___PLAYER1
    public const int STATE_PICK_CARDS___PLAYER_2 = 6;

    public const int STATE_PICK_CARDS_FINISHED = 7; //run when a player has accepted their hand of cards to player (and other player is done)
    public const int STATE_DECIDE_WHO_GOES_FIRST = 10; //shows spinny, and decides who goes first
    /// <summary>
    /// While mState_Current is STATE_PLAY_GAME, mState_Sub steps 1 to 6 after each placement and
    /// then returns to 0 for the next turn. Each ___DELAYBEFOREDOING value is the number of seconds
    /// handed to state_PauseUpdate on entering that substate, so the next step waits that long. The
    /// DIDNTFLIP delay is also reused as a short pause in picking, the turn decider and
    /// take-a-card.
    /// </summary>
    public const int STATE_PLAY_GAME = 20; //sub for sub states
    public const int SUBSTATE_PLAYGAME_WAITING_FOR_CURRENT_PLAYER_TURN = 0; //input only allowed for current player turn (auto-complete for ai, activate buttons for human)
    public const int SUBSTATE_PLAYGAME_PROCESS_CARDJUSTBEENPLACED = 1; //just a setup to be a slightly ntier state
    public const float SUBSTATE_PLAYGAME_PROCESS_CARDJUSTBEENPLACED___DELAYBEFOREDOING = 0.3f; //just a start
    public const int SUBSTATE_PLAYGAME_SHOWINGBATTLEMARKERS_SIDE_CARDS = 2; //midway through, showing the battle markers on the left and right
    public const float SUBSTATE_PLAYGAME_SHOWINGBATTLEMARKERS_SIDE_CARDS___DELAYBEFOREDOING = 0.75f;
    public const int SUBSTATE_PLAYGAME_FLIPPING_SIDE_CARDS = 3; //actually flipping the left and the right cards!
    public const float SUBSTATE_PLAYGAME_FLIPPING_SIDE_CARDS___DELAYBEFOREDOING = 0.4f;
    public const float SUBSTATE_PLAYGAME_DIDNTFLIP___DELAYBEFOREDOING = 0.2f;
    public const int SUBSTATE_PLAYGAME_SHOWINGBATTLEMARKERS_MIDDLE_CARD = 4; //midway through, showing the battle markers on the middle card
    public const float SUBSTATE_PLAYGAME_SHOWINGBATTLEMARKERS_MIDDLE_CARD___DELAYBEFOREDOING = 0.8f;
    public const int SUBSTATE_PLAYGAME_FLIPPING_MIDDLE_CARD = 5; //actually flipping the middle card!
    public const float SUBSTATE_PLAYGAME_FLIPPING_MIDDLE_CARD___DELAYBEFOREDOING = 0.4f;
    public const int SUBSTATE_PLAYGAME_CHANGE_TURN_TO_OTHER_PLAYER = 6; //change to next player, check for end of match, go to process again
    public const float SUBSTATE_PLAYGAME_CHANGE_TURN_TO_OTHER_PLAYER___DELAYBEFOREDOING = 0.6f;
    public const int STATE_END_OF_GAME = 30; //show who won (relative to main player, who won, who lost
    public const int STATE_TAKE_CARD_FROM_OPPONENT = 40; // sub=0 - fly in the designated take a card thing, pick a card in opponents deck to take
    public const int STATE_TAKE_CARD_FROM_OPPONENT_CONFIRM = 41; // confirm the card chosen from the opponents deck
    public const int STATE_TAKE_CARD_FROM_OPPONENT_COMPLETE = 42; // the chosen card has been taken
    public const int STATE_REMATCH_PROMPT = 50; // sub=0 - show rematch buttons
    public const int DIRECTION_MINUS1 = -1, DIRECTION_PLUS1 = 1; // page_Change steps


    /// <summary>
    /// mState_Sub is reset to 0 by state_Set. Many branches assign mState_Sub directly instead,
    /// which moves between substates without re-raising the first-frame flags, so the parent
    /// state's one-time setup does not run again.
    /// </summary>
    public static int
        mState_Current = STATE_INACTIVE,
        mState_Sub = 0;
    /// <summary>
    /// mState_IsFirstFrameSinceSet stays true from state_Set until the end of an update in which no
    /// further state_Set happened. mState_HasJustChanged is cleared near the start of every
    /// unpaused update and raised again by state_Set. A state entered in the middle of an update
    /// therefore still gets its own first frame on the next update.
    /// </summary>
    public static bool
        mState_IsFirstFrameSinceSet = true,
        mState_HasJustChanged = true;
    /// <summary>
    /// This holds the seconds left before updateManual does any work again, and it is decreased by
    /// Time.deltaTime each frame. For example, 0.3 at 60 frames per second skips about 18 frames.
    /// </summary>
    public static float mState_PauseUpdateForTime = 0f;
    /// <summary>
    /// This flag makes fullyInit_ThisGameSaveSession link the decks only once, until
    /// resetFromReturnToMainMenu clears it.
    /// </summary>
    public static bool
        mHasFullyInit_ThisGameSaveStateSession = false;
    /// <summary>
    /// The turn decider angle is in degrees and is kept between 0 and 360 while spinning. The
    /// velocity starts between 1 and 1.6 and drops by 1 per second until it reaches zero.
    /// </summary>
    public static float
        mTurnDecider_CurrentAngle_Deg = 0,
        mTurnDecider_Velocity = 0;
    /// <summary>
    /// Used only in turn decider substate 3, where it eases the needle from its stop angle to 270
    /// degrees for player 1 or 90 degrees for player 2.
    /// </summary>
    public static cPercChanger_Rotation
        mTurnDecider_PercChangerRotation = new cPercChanger_Rotation(0, 200, 0.2f);
    /// <summary>
    /// Holds the next angle threshold, 180 or 0, whose crossing plays another spin sound. The value
    /// swaps between the two after each sound.
    /// </summary>
    public static float
        mTurnDecider_PlayNextSpinSFXWhenAngleGoesOver = 0f;
    /// <summary>
    /// mCurrentGame_Winner is assigned at end of game only when the scores differ, and the
    /// take-a-card states and rules read it.
    /// </summary>
    public static cCardGamePlayer
        mCurrentGame_CurrentTurnPlayer = null,
        mCurrentGame_Winner = null;
    /// <summary>
    /// Set by request_ForfeitFulful. It makes end of game keep the forced scores instead of
    /// recounting, and it makes the take-a-card completion quit instead of offering a rematch.
    /// </summary>
    public static bool
        mCurrentGame_HasForfeit = false;
    /// <summary>
    /// mCurrentGame_CardThatHasJustBeenPlaced is read by every step of the placement pipeline.
    /// mCurrentGame_TakeACard_Chosen holds the opponent card waiting for confirmation after a win.
    /// </summary>
    public static cCard_GameObject
        mCurrentGame_CardThatHasJustBeenPlaced = null,
        mCurrentGame_TakeACard_Chosen = null;
    /// <summary>
    /// There are two fixed player objects, and many checks compare by reference, for example p ==
    /// mPlayer1, to decide sides and cursor positions.
    /// </summary>
    public static cCardGamePlayer
        mPlayer1 = new cCardGamePlayer(),
        mPlayer2 = new cCardGamePlayer();
    /// <summary>
    /// Remembered so that request_Quit_Fulfil can reopen the challenger's dialogue for the same
    /// cPlayer after the game closes.
    /// </summary>
    public static cPlayer
        mPlayer_ThatRequestOriginallyCameFrom = null;
    public static cCharacterData
        mCharacterData_ThatRequestOriginallyCameFrom = null;
    /// <summary>
    /// Set when quitting starts. It stops updateManual and the request handlers until request_Play
    /// clears it again.
    /// </summary>
    public static bool
        mIsClosing = false;

    //:::::::::

    public static void fullyInit_ThisGameSaveSession()
    {
        // Every call either syncs the card game window, when it is already active, or activates
        // it. The early return after that means the decks are assigned only on the first call of a
        // session. The decks are taken from the window's own deck objects, so the window instance
        // must exist at that point.
        if (cWindow_CardGame.mSpecificClassInstance != null)
        {
            if (cWindow_CardGame.mSpecificClassInstance.mIsActive)
            {
                cWindow_CardGame.mSpecificClassInstance.sync(false);
            }
            else
            {
                cWindow_CardGame.mSpecificClassInstance.setActive(true, true);
            }
        }
        if (mHasFullyInit_ThisGameSaveStateSession)
        {
            return;
        }
        mPlayer1.mDeck = cWindow_CardGame.mSpecificClassInstance.mCardDeck_Player1;
        mPlayer2.mDeck = cWindow_CardGame.mSpecificClassInstance.mCardDeck_Player2;
        mHasFullyInit_ThisGameSaveStateSession = true;
    }

    /// <summary>
    /// Clears per-match state: the forfeit flag, both players, the placed card and every slot.
    /// mCurrentGame_Winner is not touched here. The slot loop is skipped when the window or its
    /// slots are not there yet.
    /// </summary>
    public static void resetForAboutToPlayAGame()
    {
        //reset some shizniz!'
        mCurrentGame_HasForfeit = false;
        mPlayer1.reset_ForAboutToPlayAGame();
        mPlayer2.reset_ForAboutToPlayAGame();
        mCurrentGame_CardThatHasJustBeenPlaced = null;
        cWindow_CardGame c = getWindow();
        if (c != null && c.mCardSlots != null)
        {
            for (int i = 0; i < c.mCardSlots.Length; i++)
            {
                c.mCardSlots[i].reset_ForAboutToPlayAGame();
            }
        }
    }

    /// <summary>
    /// Clears the once-per-session flag and both deck references, so the next
    /// fullyInit_ThisGameSaveSession links fresh decks from the window.
    /// </summary>
    public static void resetFromReturnToMainMenu()
    {
        cCardGameManager.mHasFullyInit_ThisGameSaveStateSession = false;
        cCardGameManager.mPlayer1.mDeck = null;
        cCardGameManager.mPlayer2.mDeck = null;
    }

    //:::::::::

    public static bool isPlayerStillInGame(cCardGamePlayer p)
    {
        // A player backed by character data always counts as present. A player backed by player
        // data counts only while its controlling cPlayer exists and is active. If either side
        // fails, updateManual quits at once without a forfeit prompt.
        if (p.mBelongTo_CharacterData != null)
        {
            return true;
        }
        if (p.mBelongTo_Player != null &&
            p.mBelongTo_Player.mLinkedEntity.mControlledByPlayer != null &&
            p.mBelongTo_Player.mLinkedEntity.mControlledByPlayer.mIsActive_)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Anything that is not mPlayer1, including null or an unrelated object, gets mPlayer1 back, so
    /// only an exact reference to mPlayer1 yields mPlayer2.
    /// </summary>
    public static cCardGamePlayer getOtherCardGamePlayer(cCardGamePlayer origIn)
    {
        if (origIn != mPlayer1)
        {
            return mPlayer1;
        }
        return mPlayer2;
    }

    /// <summary>
    /// True in every state other than STATE_INACTIVE, including setup, picking and the rematch
    /// prompt. isActuallyPlayingTheGameRightNow is true only during STATE_PLAY_GAME.
    /// </summary>
    public static bool isActive()
    {
        return (cCardGameManager.mState_Current != 0);
    }
    public static bool isActuallyPlayingTheGameRightNow()
    {
        return (cCardGameManager.mState_Current == cCardGameManager.STATE_PLAY_GAME);
    }

    public static cWindow_CardGame getWindow()
    {
        return cWindow_CardGame.mSpecificClassInstance;
    }
    public static cWindow_CardSelection getWindowCardSelect()
    {
        return cWindow_CardSelection.mSpecificClassInstance;
    }

    //::::::::
    //this stuff is also used for AI:

    public static cCardGamePlayer getCardGamePlayerFromPlayerOrCharacter(cPlayer sourcePlayer, cCharacterData sourceCharacter = null)
    {
        // A given character takes priority and is matched against mPlayer2 first. Without one, the
        // players are matched by the cPlayer controlling their linked entity. When nothing
        // matches, the result falls back to mPlayer2, so this never returns null. For example, a
        // call with both arguments null yields mPlayer2.
        if (sourceCharacter != null)
        {
            if (cCardGameManager.mPlayer2.mBelongTo_CharacterData == sourceCharacter)
            {
                return cCardGameManager.mPlayer2;
            }
            if(cCardGameManager.mPlayer1.mBelongTo_CharacterData == sourceCharacter)
            {
                return cCardGameManager.mPlayer1;
            }
        }
        else if (sourcePlayer != null)
        {
            if (cCardGameManager.mPlayer1.mBelongTo_Player != null && cCardGameManager.mPlayer1.mBelongTo_Player.mLinkedEntity.mControlledByPlayer == sourcePlayer)
            {
                return cCardGameManager.mPlayer1;
            }
            if (cCardGameManager.mPlayer2.mBelongTo_Player != null && cCardGameManager.mPlayer2.mBelongTo_Player.mLinkedEntity.mControlledByPlayer == sourcePlayer)
            {
                return cCardGameManager.mPlayer2;
            }
        }
        return cCardGameManager.mPlayer2;
    }

    /// <summary>
    /// Uses two passes: the first counts slots with space, the second fills an array of exactly
    /// that size in slot order. When every slot is full it returns null rather than an empty array,
    /// so callers must check for null.
    /// </summary>
    public static cCardSlot_GameObject[] getAllCardSlotsThatArentFull()
    {
        cCardSlot_GameObject[] everySlot = cWindow_CardGame.mSpecificClassInstance.mCardSlots;
        int count = 0;
        for (int i = 0; i < everySlot.Length; i++)
        {
            if (everySlot[i].hasSpaceForMoreCards())
            {
                count++;
            }
        }
        if (count <= 0)
        {
            return null;
        }
        else
        {
            cCardSlot_GameObject[] result = new cCardSlot_GameObject[count];
            int c2 = 0;
            for (int i = 0; i < everySlot.Length; i++)
            {
                if (everySlot[i].hasSpaceForMoreCards())
                {
                    result[c2] = everySlot[i];
                    c2++;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Uses the same two-pass pattern, but keeps only outer slots that have space: indices 0 and
    /// Length-1, plus 1 and Length-2 when includeThoseThatAre2In is set. For example, with six
    /// slots and the flag set, indices 0, 1, 4 and 5 qualify. mIndexInArray is assumed to match
    /// each slot's position in the array.
    /// </summary>
    public static cCardSlot_GameObject[] getAllCardSlotsThatArentFull_AndAreOnEdges(bool includeThoseThatAre2In)
    {
        cCardSlot_GameObject[] everySlot = cWindow_CardGame.mSpecificClassInstance.mCardSlots;
        int count = 0;
        for (int i = 0; i < everySlot.Length; i++)
        {
            if (everySlot[i].hasSpaceForMoreCards())
            {
                if (
                    (everySlot[i].mIndexInArray == 0) ||
                    (everySlot[i].mIndexInArray == everySlot.Length - 1) ||
                    (includeThoseThatAre2In && everySlot[i].mIndexInArray == 1) ||
                    (includeThoseThatAre2In && everySlot[i].mIndexInArray == everySlot.Length - 2)
                )
                    count++;
            }
        }
        if (count <= 0)
        {
            return null;
        }
        else
        {
            cCardSlot_GameObject[] result = new cCardSlot_GameObject[count];
            int c2 = 0;
            for (int i = 0; i < everySlot.Length; i++)
            {
                if (everySlot[i].hasSpaceForMoreCards())
                {
                    if (
                        (everySlot[i].mIndexInArray == 0) ||
                        (everySlot[i].mIndexInArray == everySlot.Length - 1) ||
                        (includeThoseThatAre2In && everySlot[i].mIndexInArray == 1) ||
                        (includeThoseThatAre2In && everySlot[i].mIndexInArray == everySlot.Length - 2)
                    )
                    {
                        result[c2] = everySlot[i];
                        c2++;
                    }
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Collects the slots for which is1AwayFromBeingFull is true, again in slot order, and returns
    /// null when there are none.
    /// </summary>
    public static cCardSlot_GameObject[] getAllCardSlotsThatAre1AwayFromFull()
    {
        cCardSlot_GameObject[] everySlot = cWindow_CardGame.mSpecificClassInstance.mCardSlots;
        int count = 0;
        for (int i = 0; i < everySlot.Length; i++)
        {
            if (everySlot[i].is1AwayFromBeingFull())
            {
                count++;
            }
        }
        if (count <= 0)
        {
            return null;
        }
        else
        {
            cCardSlot_GameObject[] result = new cCardSlot_GameObject[count];
            int c2 = 0;
            for (int i = 0; i < everySlot.Length; i++)
            {
                if (everySlot[i].is1AwayFromBeingFull())
                {
                    result[c2] = everySlot[i];
                    c2++;
                }
            }
            return result;
        }
    }


    /// <summary>
    /// The game ends once no slot has space left, meaning every slot holds its maximum number of
    /// cards.
    /// </summary>
    public static bool isEndOfGame()
    {
        cCardSlot_GameObject[] everySlot = cWindow_CardGame.mSpecificClassInstance.mCardSlots;
        int count = 0;
        for (int i = 0; i < everySlot.Length; i++)
        {
            if (everySlot[i].hasSpaceForMoreCards())
            {
                count++;
            }
        }
        return count <= 0;
    }

    /// <summary>
    /// Returns the top card of the neighbouring slot, where an offset of -1 is the left neighbour
    /// and +1 the right. The top card is at index mCardsOnSlot_Total-1, so a slot holding two cards
    /// gives index 1. The result is null past either edge or when the neighbour slot is empty.
    /// </summary>
    public static cCard_GameObject getCardToSide(cCardSlot_GameObject slotIn, int indexOffsetIn)
    {
        cCardSlot_GameObject s = cCardGameManager.getWindow().getCardSlotSafe(slotIn.mIndexInArray + indexOffsetIn);
        if (s == null || s.mCardsOnSlot_Total <= 0)
        {
            return null;
        }
        return s.getCardSafe(s.mCardsOnSlot_Total - 1);
    }

    /// <summary>
    /// A missing neighbour, meaning the slot is at the edge, counts the same as a full one.
    /// </summary>
    public static bool isSlotToSideFull_Or_SlotIsAtEdge(cCardSlot_GameObject slotIn, int indexOffsetIn)
    {
        cCardSlot_GameObject s = cCardGameManager.getWindow().getCardSlotSafe(slotIn.mIndexInArray + indexOffsetIn);
        if (s == null)
        {
            return true;
        }
        return (s.mCardsOnSlot_Total >= MAX_CARDS_ONSLOT);
    }

    /// <summary>
    /// Finds a human cPlayer to address messages to, even when the given player is an AI. It tries
    /// the given player, then that player's opponent, then player 1, then player 2, and finally the
    /// main player. A null argument skips the first two steps.
    /// </summary>
    public static cPlayer getActualPlayer(cCardGamePlayer priorityIn)
    {
        cPlayer p = (priorityIn != null ? priorityIn.getPlayer() : null);
        if (p == null && priorityIn != null)
        {
            p = cCardGameManager.getOtherCardGamePlayer(priorityIn).getPlayer();
        }
        if (p == null)
        {
            p = cCardGameManager.mPlayer1.getPlayer();
        }
        if (p == null)
        {
            p = cCardGameManager.mPlayer2.getPlayer();
        }
        if (p == null)
        {
            p = cPlayer.getMainPlayer();
        }
        return p;
    }

    //turn control

    public static void set_CurrentGame_Turn(cCardGamePlayer p, bool moveTurnCursorToo, bool setWindowControl, bool setTurnStateAsPickACard)
    {
        // The boolean flags let callers choose which parts of a turn change happen. The turn
        // decider passes all false to record the winner only, while play passes all true.
        mCurrentGame_CurrentTurnPlayer = p;
        cWindow_CardGame w = cCardGameManager.getWindow();
        cCardGamePlayer pOther = cCardGameManager.getOtherCardGamePlayer(p);
        if (moveTurnCursorToo)
        {
            // The cursor moves to the marker for whichever side now has the turn and plays that
            // side's animation.
            w.mTurnCursor.movement_GoTo_LocalPosition((p == mPlayer1 ? w.mTransform_MyTurnCursorPosition_Player1.localPosition : w.mTransform_MyTurnCursorPosition_Player2.localPosition), false);
            if (p == mPlayer1)
            {
                w.mTurnCursor.animation_Play_P1(true);
            }
            else
            {
                w.mTurnCursor.animation_Play_P2(true);
            }
        }
        if (setWindowControl)
        {
            // Window control goes to p if a cPlayer controls it, and otherwise to the opponent if
            // that side is human. In a human-versus-AI game the human therefore keeps the window
            // during the AI's turn.
            if (p.mBelongTo_Player != null && p.mBelongTo_Player.mLinkedEntity != null && p.mBelongTo_Player.mLinkedEntity.mControlledByPlayer != null)
            {
                cCardGameManager.setWindowPlayerAndGUINavForPlayerBasedOnState(p);
            }
            else if (pOther.mBelongTo_Player != null && pOther.mBelongTo_Player.mLinkedEntity != null && pOther.mBelongTo_Player.mLinkedEntity.mControlledByPlayer != null)
            {
                cCardGameManager.setWindowPlayerAndGUINavForPlayerBasedOnState(pOther);
            }
        }
        // The player without the turn is always disabled, whatever the flags say.
        pOther.turnState_SetDisabled();

        // When the flag is false, the current player is disabled as well, which leaves nobody able
        // to act, as the turn decider needs. When it is true, an AI is told its turn is starting
        // so cCardAI can prepare before update_AI runs.
        if (setTurnStateAsPickACard)
        {
            p.turnState_SetPickACard();
            if (p.isAI())
            {
                cCardAI.setAIPlayerJustAboutToStartTurn(p);
            }
        }
        else
        {
            p.turnState_SetDisabled();
        }
    }

    //game states:

    public static void state_Set(int stateIn, int subStateIn = 0, float pauseUpdateFortime = 0f)
    {
        // Resets the substate and raises both first-frame flags. The pause replaces any pending
        // pause instead of adding to it, so state_Set(x) with no delay cancels a running pause.
        mState_Current = stateIn;
        mState_Sub = subStateIn;
        mState_IsFirstFrameSinceSet = true;
        mState_HasJustChanged = true;
        mState_PauseUpdateForTime = pauseUpdateFortime;

        cWindow_CardGame w = cCardGameManager.getWindow();
        if (w != null && w.mHasFullyInit)
        {
            // The close button is shown only while playing, and only once the window has finished
            // initialising. setWindowPlayerAndGUINavForPlayerBasedOnState may hide it again for
            // joypad users.
            w.mButton_Close.setActive(mState_Current == cCardGameManager.STATE_PLAY_GAME);
        }
    }

    //after the set, should set state_set and set some crap:
    public static void state_NotifyFinishedPickingCards(cCardGamePlayer playerIn)
    {
        // Picking runs player 1 and then player 2. The call for player 2, or any player who is not
        // mPlayer1, moves on to STATE_PICK_CARDS_FINISHED.
        if (playerIn == mPlayer1)
        {
            cCardGameManager.state_Set(STATE_PICK_CARDS___PLAYER_2);
        }
        else
        {
            cCardGameManager.state_Set(STATE_PICK_CARDS_FINISHED);
        }
    }

    public static void state_PauseUpdate(float delayIn)
    {
        // Overwrites any remaining pause. Two calls in the same update keep only the last value.
        mState_PauseUpdateForTime = delayIn;
    }

    //external requests:

    public static void request_Play(cPlayerData sourcePlayerData, cCharacterData challengerCharacterData)
    {
        // Player 1 is always the requesting human and player 2 the challenging character. After a
        // 1.4 second fade to black the crCardGame_StartFulfil action runs. The game timer is
        // paused and the card music starts straight away, without waiting for the fade.
        cCardGameManager.mPlayer_ThatRequestOriginallyCameFrom = sourcePlayerData.mLinkedEntity.mControlledByPlayer;
        cCardGameManager.mCharacterData_ThatRequestOriginallyCameFrom = challengerCharacterData;
        cCardGameManager.mIsClosing = false;
        cCardGameManager.mPlayer1.setBelong(sourcePlayerData, null);
        cCardGameManager.mPlayer2.setBelong(null, challengerCharacterData);

        cFadeManager.request_FadeToBlack(
            1.4f,
            cAction.crCardGame_StartFulfil(null),
            null, false
        );
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_PLAYINGCARDGAME, true);
        cAudioMusic.playCardGameMusic();
    }

    public static void request_Play(cPlayerData sourcePlayerData, cPlayerData sourcePlayerData_2)
    {
        // Human-versus-human variant. With no character recorded, request_Quit_Fulfil has no
        // dialogue to reopen afterwards.
        cCardGameManager.mPlayer_ThatRequestOriginallyCameFrom = sourcePlayerData.mLinkedEntity.mControlledByPlayer;
        cCardGameManager.mCharacterData_ThatRequestOriginallyCameFrom = null;
        cCardGameManager.mIsClosing = false;
        cCardGameManager.mPlayer1.setBelong(sourcePlayerData, null);
        cCardGameManager.mPlayer2.setBelong(sourcePlayerData_2, null);

        cFadeManager.request_FadeToBlack(
            1.4f,
            cAction.crCardGame_StartFulfil(null), 
            null, false
        );
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_PLAYINGCARDGAME, true);
        cAudioMusic.playCardGameMusic();
    }

    public static void request_Start_Fulfil()
    {
        // The window is initialised before reset because resetForAboutToPlayAGame walks the
        // window's slots. The big black window and the hidden map cover the world during the game.
        // The setup state repeats init and reset on its first frame; init skips relinking because
        // its flag is already set.
        fullyInit_ThisGameSaveSession();
        cWindow_BigBlack.mSpecificClassInstance.setActive(true, true);
        cMapPresenter.hidden_SetHidden(true);
        resetForAboutToPlayAGame();
        cCardGameManager.state_Set(STATE_SETUPFORNEWGAME);
    }
    public static void request_Rematch()
    {
        // The big black window and hidden map are already in place from the previous match, so a
        // rematch only re-initialises, resets and restarts setup.
        fullyInit_ThisGameSaveSession();
        resetForAboutToPlayAGame();
        cCardGameManager.state_Set(STATE_SETUPFORNEWGAME);
    }

    public static void request_Forfeit()
    {
        string s;
        // Shows a yes/no prompt addressed to a human via getActualPlayer, using the current turn
        // player as the first choice. The yes answer runs the crCardGame_QuitForfeit action.
        // cLanguage.CARDGAME_FORFEIT supplies both the message and, through s, a second text.
        cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(
            cCardGameManager.getActualPlayer(mCurrentGame_CurrentTurnPlayer),
            cLanguage.CARDGAME_FORFEIT(out s),
            cAction.crCardGame_QuitForfeit(null), null,
            s
        );
    }
    public static void request_ForfeitFulful(cPlayer playerIn)
    {
        // The forfeiting side is the player matching playerIn, and every card in that player's
        // deck is reassigned to the opponent. The opponent's score ends at 18, and the forfeit
        // flag makes end of game skip the recount so that score stands. Because every forfeited
        // card now belongs to the winner, the take-a-card rule accepts any card in the loser's
        // deck.
        cCardGamePlayer p1 = cCardGameManager.getCardGamePlayerFromPlayerOrCharacter(playerIn, null);
        cCardGamePlayer p2 = cCardGameManager.getOtherCardGamePlayer(p1);
        for (int i = 0; i < p1.mDeck.mCards.Length; i++)
        {
            p1.mDeck.mCards[i].mBelongsToPlayer = p2;
        }
        p2.mScore = 0;
        p2.mScore = 18;
        mCurrentGame_HasForfeit = true;
        state_Set(STATE_END_OF_GAME);
    }

    public static void request_Quit(bool checkForForfeit = true)
    {
        // Quitting during play goes through the forfeit prompt. Any other state, or a call with
        // checkForForfeit false, starts closing straight away.
        if (checkForForfeit && mState_Current == STATE_PLAY_GAME)
        {
            request_Forfeit();
        }
        else
        {
            // mIsClosing is set before anything else, so updateManual and all request handlers
            // ignore input while the one-second fade runs. The decks, rematch buttons and
            // selection window are hidden before the screen goes black.
            cCardGameManager.mIsClosing = true;
            cCardGameManager.getWindow().rematch_Hide(false);
            mPlayer1.mDeck.animation_HideAll(false);
            mPlayer2.mDeck.animation_HideAll(false);
            cCardGameManager.getWindowCardSelect().setActive(false, true);

            cFadeManager.request_FadeToBlack(
                1f,
                cAction.crCardGame_QuitFulfil(null),
                null, false
            );
        }
    }
    public static void request_Quit_Fulfil()
    {
        // Runs after the quit fade. It deactivates the window and its message animator, returns to
        // STATE_INACTIVE and unpauses the game timer. It then reveals the map and, when the
        // challenger's dialogue asks for it, reopens that dialogue for the original player.
        // Finally it removes the black cover, resyncs map discovery and the minimap from the
        // camera position, and resumes normal music.
        cWindow_CardGame w = cCardGameManager.getWindow();
        w.setActive(false, true);
        if(w.mGameMessage_Animator != null && w.mGameMessage_Animator.gameObject != null)
        {
            w.mGameMessage_Animator.gameObject.SetActive(false);
        }
        cCardGameManager.state_Set(STATE_INACTIVE);
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_PLAYINGCARDGAME, false);
        cMapPresenter.hidden_SetHidden(false);
        if (mCharacterData_ThatRequestOriginallyCameFrom != null && mCharacterData_ThatRequestOriginallyCameFrom.mDialogue != null && mCharacterData_ThatRequestOriginallyCameFrom.mDialogue.autoOpenDialogueAfterCardGameFinished())
        {
            cGameChanger.dialogue_ReqestFromInteraction(mPlayer_ThatRequestOriginallyCameFrom, mCharacterData_ThatRequestOriginallyCameFrom);
        }
        cWindow_BigBlack.mSpecificClassInstance.setActive(false, true);
        DBPOI.discovery_SyncFromMapPosition(cCamera.mMapPosition, false, true, true);
        cWindow_Minimap.mSpecificClassInstance.sync(true, false);
        cAudioMusic.playDefaultOrRequestedMusicNowFromMapLoad();
    }

    public static bool game_RequestPickCard(cCardDeck_GameObject deckIn, cCard_GameObject cardIn, cPlayer sourcePlayer, bool wasFromMouseClick)
    {
        // A click is routed by state: the take-a-card states pick an opponent card, the picking
        // states return a card from the deck being built, and any other state is an in-game card
        // selection.
        if (mIsClosing)
        {
            return false;
        }

        if (mState_Current == STATE_TAKE_CARD_FROM_OPPONENT || mState_Current == STATE_TAKE_CARD_FROM_OPPONENT_CONFIRM)
        {
            return game_RequestPickCard_ForTakeCard(cardIn, sourcePlayer, wasFromMouseClick);
        }
        if (mState_Current == STATE_PICK_CARDS___PLAYER_1 || mState_Current == STATE_PICK_CARDS___PLAYER_2)
        {
            return game_RequestPickCard_CardPicking_PutCardBack(cardIn, sourcePlayer);
        }

        cCardGamePlayer p = cCardGameManager.getCardGamePlayerFromPlayerOrCharacter(sourcePlayer, null);
        if (!rule_CanSelectCard(deckIn, cardIn, sourcePlayer))
        {
            // The error sound plays only for the human whose turn it is while in the pick state,
            // so clicks from the other player or an AI fail silently.
            if (p != null && p == mCurrentGame_CurrentTurnPlayer && !p.isAI() && p.turnState_isPICKACARD())
            {
                cCardGameManager.sfx_Card_ChooseSlot_Error();
            }
            return false;
        }
        // On success the card is marked as selected and shown lifted, and the deck owner's turn
        // moves to placing. The can't-place holders are resynced. Passing true moves joypad focus
        // to the first slot with space.
        cardIn.state_SetHasBeenSelectedFromDeck_AboutToPlace();
        deckIn.animation_ShowCardAsSelected(cardIn);
        deckIn.mLinkedPlayer.turnState_SetPlaceSelectedCard();
        cCardGameManager.getWindow().cantPlaceHolders_SyncAllThatNeedShowing(false);
        cCardGameManager.setWindowPlayerAndGUINavForPlayerBasedOnState(p, true);
        return true;
    }

    public static bool game_RequestChooseCardSlot(cCardSlot_GameObject cardSlotIn, cPlayer sourcePlayer, cCharacterData sourceCharacter)
    {
        if (mIsClosing)
        {
            return false;
        }
        // The card to place is not passed in: the rule looks it up in the player's deck via
        // getCard_WhichHasState(2).
        cCardGamePlayer p = cCardGameManager.getCardGamePlayerFromPlayerOrCharacter(sourcePlayer, sourceCharacter);
        if(!rule_CanPlaceCurrentCardOnCardSlot(cardSlotIn, p, out cCard_GameObject card))
        {
            if (p != null && p == mCurrentGame_CurrentTurnPlayer && !p.isAI() && p.turnState_isPLACESELECTEDCARD())
            {
                cCardGameManager.sfx_Card_ChooseSlot_Error();
            }
            cCardGameManager.sfx_Card_ChooseSlot_Error();
            return false;
        }

        // The order matters. The card's state and animation come first, then the slot records the
        // card, so the slot's count includes it. The player's turn is marked done, and the card is
        // remembered for the pipeline that follows.
        card.state_SetOnCardSlot(cardSlotIn);
        card.mLinkedCardDeck.animation_PutCardOnSlot(card, cardSlotIn);
        cardSlotIn.card_AddCard(card);
        p.turnState_SetDone();
        mCurrentGame_CardThatHasJustBeenPlaced = card;
        cCardGameManager.getWindow().cantPlaceHolders_SetAllHidden(false);

        // The substate is set directly instead of through state_Set, so the STATE_PLAY_GAME
        // first-frame setup does not rerun. The 0.3 second pause lets the placement animation play
        // before side battles are checked.
        cCardGameManager.mState_Sub = SUBSTATE_PLAYGAME_PROCESS_CARDJUSTBEENPLACED;
        cCardGameManager.state_PauseUpdate(SUBSTATE_PLAYGAME_PROCESS_CARDJUSTBEENPLACED___DELAYBEFOREDOING);
        cCardGameManager.sfx_Card_ChooseSlot();
        
        return true;
    }

    public static void game_ProcessCardJustBeenPlacedConsequences_CheckForBattleMarkers_Side()
    {
        // Compares the placed card with the top card of each neighbouring slot. Each card is moved
        // to its target position while its marker is placed and then reverted, so the markers are
        // shown against where the cards are headed.
        cWindow_CardGame w = cCardGameManager.getWindow();
        cCard_GameObject cardThatsJustBeenPlaced = cCardGameManager.mCurrentGame_CardThatHasJustBeenPlaced;
        if (cardThatsJustBeenPlaced == null)
        {
            return;
        }
        cCard_GameObject c1 = cCardGameManager.getCardToSide(cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn, -1);
        cCard_GameObject c2 = cCardGameManager.getCardToSide(cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn, 1);
        cardThatsJustBeenPlaced.movement_SetAtTargetPosition_Temporary();
        bool r = false;
        bool didPlacedCardWin;
        // For the left neighbour, the placed card's marker uses side 0 (left stat) and the
        // neighbour's uses side 2 (right stat), matching the stats chosen by
        // game_CompareCards_ResolveStats. For the right neighbour the sides are swapped.
        if (cCardGameManager.game_CompareCards_IsBattleNeeded(cardThatsJustBeenPlaced, c1, false, out didPlacedCardWin))
        {
            r = true;
            c1.movement_SetAtTargetPosition_Temporary();
            cCardBattleMarker_GameObject battleMarker_P1, battleMarker_P2;
            battleMarker_P1 = w.battleMarker_FindFree();
            // The second marker is searched for with the first one excluded, so the two markers in
            // a pair are always different objects.
            battleMarker_P2 = w.battleMarker_FindFree(battleMarker_P1);
            battleMarker_P1.request_Show(cardThatsJustBeenPlaced, battleMarker_P2, 0, w.mTransform_LocationBattleMarkerTargetNormal.transform.position, didPlacedCardWin, false);
            battleMarker_P2.request_Show(c1, battleMarker_P1, 2, w.mTransform_LocationBattleMarkerTargetNormal.transform.position, !didPlacedCardWin, false);
            c1.movement_RevertFromTemporaryTargetPosition();
        }
        if (cCardGameManager.game_CompareCards_IsBattleNeeded(cardThatsJustBeenPlaced, c2, false, out didPlacedCardWin))
        {
            r = true;
            c2.movement_SetAtTargetPosition_Temporary();
            cCardBattleMarker_GameObject battleMarker_P1, battleMarker_P2;
            battleMarker_P1 = w.battleMarker_FindFree();
            battleMarker_P2 = w.battleMarker_FindFree(battleMarker_P1);
            battleMarker_P1.request_Show(cardThatsJustBeenPlaced, battleMarker_P2, 2, w.mTransform_LocationBattleMarkerTargetNormal.transform.position, didPlacedCardWin, false);
            battleMarker_P2.request_Show(c2, battleMarker_P1, 0, w.mTransform_LocationBattleMarkerTargetNormal.transform.position, !didPlacedCardWin, false);
            c2.movement_RevertFromTemporaryTargetPosition();
        }
        cardThatsJustBeenPlaced.movement_RevertFromTemporaryTargetPosition();

        // If any battle was shown, the next step is Flips_Side after 0.75 seconds. If there was
        // none, the substate jumps straight to FLIPPING_SIDE_CARDS with no pause, so the next
        // update goes directly to the middle-card check and Flips_Side never runs.
        if (r)
        {
            cCardGameManager.mState_Sub = SUBSTATE_PLAYGAME_SHOWINGBATTLEMARKERS_SIDE_CARDS;
            cCardGameManager.state_PauseUpdate(SUBSTATE_PLAYGAME_SHOWINGBATTLEMARKERS_SIDE_CARDS___DELAYBEFOREDOING);
            cCardGameManager.sfx_Card_AboutToBattle();
        }
        else
        {
            cCardGameManager.mState_Sub = SUBSTATE_PLAYGAME_FLIPPING_SIDE_CARDS;
        }
    }

    /// <summary>
    /// Recomputes both neighbours and asks the neighbour's slot to flip all its cards to the
    /// winner. When the flip call returns false and the owners differ, the placed card lost that
    /// side and shakes. For example, if the placed card's relevant stat totals 4 against the
    /// neighbour's 6, the neighbour's owner wins and the placed card shakes.
    /// </summary>
    public static void game_ProcessCardJustBeenPlacedConsequences_CheckForFlips_Side()
    {
        cWindow_CardGame w = cCardGameManager.getWindow();
        cCard_GameObject cardThatsJustBeenPlaced = cCardGameManager.mCurrentGame_CardThatHasJustBeenPlaced;
        if (cardThatsJustBeenPlaced == null)
        {
            return;
        }
        cCard_GameObject c1 = cCardGameManager.getCardToSide(cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn, -1);
        cCard_GameObject c2 = cCardGameManager.getCardToSide(cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn, 1);
        
        bool r = false;
        if (c1 != null)
        {
            cCardGamePlayer winner1 = cCardGameManager.game_CompareCards_Final_AndGetWinner(cardThatsJustBeenPlaced, c1);
            if (c1.mCardSlot_CurrentlyOn.card_FlipAllCardsAndSetBelongToPlayer(winner1))
            {
                r = true;
            }
            else if(cardThatsJustBeenPlaced.mBelongsToPlayer != c1.mBelongsToPlayer)
            {
                cardThatsJustBeenPlaced.animation_ShakeFromLostCardBattleFromSide(true);
            }
        }
        if (c2 != null)
        {
            cCardGamePlayer winner2 = cCardGameManager.game_CompareCards_Final_AndGetWinner(cardThatsJustBeenPlaced, c2);
            if (c2.mCardSlot_CurrentlyOn.card_FlipAllCardsAndSetBelongToPlayer(winner2))
            {
                r = true;
            }
            else if (cardThatsJustBeenPlaced.mBelongsToPlayer != c2.mBelongsToPlayer)
            {
                cardThatsJustBeenPlaced.animation_ShakeFromLostCardBattleFromSide(true);
            }
        }

        cCardGameManager.mState_Sub = SUBSTATE_PLAYGAME_FLIPPING_SIDE_CARDS;
        // Scores are recounted after the flips. A flip gets the flip sound and a 0.4 second pause;
        // otherwise there is a 0.2 second pause.
        cCardGameManager.game_Score_RecalcAndResyncAll();
        if (r)
        {
            cCardGameManager.sfx_Card_Flip();
            cCardGameManager.state_PauseUpdate(SUBSTATE_PLAYGAME_FLIPPING_SIDE_CARDS___DELAYBEFOREDOING);
        }
        else
        {
            cCardGameManager.state_PauseUpdate(SUBSTATE_PLAYGAME_DIDNTFLIP___DELAYBEFOREDOING);
        }
    }

    public static void game_ProcessCardJustBeenPlacedConsequences_CheckForBattleMarkers_Middle()
    {
        cWindow_CardGame w = cCardGameManager.getWindow();
        cCard_GameObject cardThatsJustBeenPlaced = cCardGameManager.mCurrentGame_CardThatHasJustBeenPlaced;
        if (cardThatsJustBeenPlaced == null)
        {
            return;
        }
        // The card directly beneath the placed one is at index total-2, because the placed card
        // has already been added to the slot. When the placed card is alone, the index is -1, and
        // a null result means no middle battle.
        cCard_GameObject c = cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn.getCardSafe(cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn.mCardsOnSlot_Total - 2);
        cardThatsJustBeenPlaced.movement_SetAtTargetPosition_Temporary();
        bool r = false;
        bool didPlacedCardWin;
        if (cCardGameManager.game_CompareCards_IsBattleNeeded(cardThatsJustBeenPlaced, c, false, out didPlacedCardWin))
        {
            r = true;
            c.movement_SetAtTargetPosition_Temporary();
            cCardBattleMarker_GameObject battleMarker_P1, battleMarker_P2;
            battleMarker_P1 = w.battleMarker_FindFree();
            battleMarker_P2 = w.battleMarker_FindFree(battleMarker_P1);
            // Both markers use side 1 (the middle stat). The covered card's marker sits at the
            // higher target, and the placed card is animated downwards onto the card it is
            // compared with.
            battleMarker_P1.request_Show(cardThatsJustBeenPlaced, battleMarker_P2, 1, w.mTransform_LocationBattleMarkerTargetNormal.transform.position, didPlacedCardWin, true);
            battleMarker_P2.request_Show(c, battleMarker_P1, 1, w.mTransform_LocationBattleMarkerTargetHigher.transform.position, !didPlacedCardWin, true);
            c.movement_RevertFromTemporaryTargetPosition();
            cardThatsJustBeenPlaced.mLinkedCardDeck.animation_PutCardOnSlot_MoveDownwards_AboutToBeCompared(cardThatsJustBeenPlaced, cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn);
        }
        cardThatsJustBeenPlaced.movement_RevertFromTemporaryTargetPosition();

        // A middle battle waits 0.8 seconds before Flips_Middle runs. Without one, the substate
        // skips straight to FLIPPING_MIDDLE_CARD and the next update moves on to the turn change.
        if (r)
        {
            cCardGameManager.mState_Sub = SUBSTATE_PLAYGAME_SHOWINGBATTLEMARKERS_MIDDLE_CARD;
            cCardGameManager.state_PauseUpdate(SUBSTATE_PLAYGAME_SHOWINGBATTLEMARKERS_MIDDLE_CARD___DELAYBEFOREDOING);
            cCardGameManager.sfx_Card_AboutToBattle();
        }
        else
        {
            cCardGameManager.mState_Sub = SUBSTATE_PLAYGAME_FLIPPING_MIDDLE_CARD;
        }

    }

    public static void game_ProcessCardJustBeenPlacedConsequences_CheckForFlips_Middle()
    {
        cCard_GameObject cardThatsJustBeenPlaced = cCardGameManager.mCurrentGame_CardThatHasJustBeenPlaced;
        if (cardThatsJustBeenPlaced == null)
        {
            return;
        }
        // Here the loser's card shares the slot with the placed card, so flipping that slot turns
        // every card on it to the winner. For example, if the placed card's middle stat beats the
        // covered card's, the whole stack becomes the placer's, including cards further down.
        cCard_GameObject c = cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn.getCardSafe(cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn.mCardsOnSlot_Total - 2);
        bool r = false;
        if (c != null)
        {
            cCardGamePlayer winner = cCardGameManager.game_CompareCards_Final_AndGetWinner(cardThatsJustBeenPlaced, c);
            if (c.mCardSlot_CurrentlyOn.card_FlipAllCardsAndSetBelongToPlayer(winner))
            {
                r = true;
            }
        }
        
        cCardGameManager.mState_Sub = SUBSTATE_PLAYGAME_FLIPPING_MIDDLE_CARD;
        cCardGameManager.game_Score_RecalcAndResyncAll();
        if (r)
        {
            cCardGameManager.sfx_Card_Flip();
            cCardGameManager.state_PauseUpdate(SUBSTATE_PLAYGAME_FLIPPING_MIDDLE_CARD___DELAYBEFOREDOING);
        }
        else
        {
            cCardGameManager.state_PauseUpdate(SUBSTATE_PLAYGAME_DIDNTFLIP___DELAYBEFOREDOING);
        }

    }

    public static void game_CompareCards_ResolveStats(cCard_GameObject cardThatsJustBeenPlaced, cCard_GameObject cardOther)
    {
        if (cGameSettings.CHEAT_IMMORTAL)
        {
            if (cardThatsJustBeenPlaced.mBelongsToPlayer.mBelongTo_Player != null)
            {
                cardThatsJustBeenPlaced.mStat_CurrentlyUsingForComparison = 25;
                cardOther.mStat_CurrentlyUsingForComparison = 0;
            }
            else
            {
                cardOther.mStat_CurrentlyUsingForComparison = 25;
                cardThatsJustBeenPlaced.mStat_CurrentlyUsingForComparison = 0;
            }
        }

        // Cards on the same slot compare their middle stats. Otherwise the card on the lower-index
        // slot uses its right stat and the other its left. For example, a card placed on slot 2
        // against slot 3 uses RIGHT against LEFT, and against slot 1 uses LEFT against RIGHT.
        // Elemental extras are then added to both cards.
        if (cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn == cardOther.mCardSlot_CurrentlyOn)
        {
            cardThatsJustBeenPlaced.setStat_AboutToUseForComparison_FromStatType(cCardGameManager.CARDSTAT_MIDDLE);
            cardOther.setStat_AboutToUseForComparison_FromStatType(cCardGameManager.CARDSTAT_MIDDLE);
        }
        else if (cardThatsJustBeenPlaced.mCardSlot_CurrentlyOn.mIndexInArray < cardOther.mCardSlot_CurrentlyOn.mIndexInArray)
        {
            cardThatsJustBeenPlaced.setStat_AboutToUseForComparison_FromStatType(cCardGameManager.CARDSTAT_RIGHT);
            cardOther.setStat_AboutToUseForComparison_FromStatType(cCardGameManager.CARDSTAT_LEFT);
        }
        else
        {
            cardThatsJustBeenPlaced.setStat_AboutToUseForComparison_FromStatType(cCardGameManager.CARDSTAT_LEFT);
            cardOther.setStat_AboutToUseForComparison_FromStatType(cCardGameManager.CARDSTAT_RIGHT);
        }

        //elemetnal buffs
        game_CompareCards_AddElementalBuffs(cardThatsJustBeenPlaced, cardOther);
    }

    /// <summary>
    /// Sets the placed card to its left stat and the other card to its right, adds elemental
    /// extras, and returns the higher-total card as winner, with ties going to the placed card.
    /// </summary>
    public static void game_CompareCards_ResolveStats_FromAIChoosing(cCard_GameObject cardThatsJustBeenPlaced, cCard_GameObject cardOther, int statToUseIndex, out cCard_GameObject winner)
    {
        cardThatsJustBeenPlaced.setStat_AboutToUseForComparison_FromStatType(cCardGameManager.CARDSTAT_LEFT);
        cardOther.setStat_AboutToUseForComparison_FromStatType(cCardGameManager.CARDSTAT_RIGHT);

        //elemetnal buffs
        game_CompareCards_AddElementalBuffs(cardThatsJustBeenPlaced, cardOther);
        winner = (cardThatsJustBeenPlaced.getStat_CurrentlyUsing_Total() >= cardOther.getStat_CurrentlyUsing_Total() ? cardThatsJustBeenPlaced : cardOther);
    }

    /// <summary>
    /// No battle happens when there is no other card or when both cards have the same owner.
    /// Otherwise the stats are resolved and the placed card is reported as winning on a tie,
    /// because the test is &gt;=. For example, 5 against 5 shows the placed card winning.
    /// </summary>
    public static bool game_CompareCards_IsBattleNeeded(cCard_GameObject cardThatsJustBeenPlaced, cCard_GameObject cardOther, bool isMiddleStat, out bool didPlacedCardWin)
    {
        didPlacedCardWin = false;
        if (cardOther == null)
        {
            return false;
        }
        if (cardThatsJustBeenPlaced.mBelongsToPlayer == cardOther.mBelongsToPlayer)
        {
            return false;
        }
        cCardGameManager.game_CompareCards_ResolveStats(cardThatsJustBeenPlaced, cardOther);
        didPlacedCardWin = (cardThatsJustBeenPlaced.getStat_CurrentlyUsing_Total() >= cardOther.getStat_CurrentlyUsing_Total());
        return true;
    }

    /// <summary>
    /// With CHEAT_IMMORTAL set, the side whose card belongs to a player with player data always
    /// wins, without comparing stats. Otherwise the totals are compared and a tie also goes to the
    /// placed card's owner, so a placed 5 against 5 flips the other slot.
    /// </summary>
    public static cCardGamePlayer game_CompareCards_Final_AndGetWinner(cCard_GameObject cardThatsJustBeenPlaced, cCard_GameObject cardOther)
    {
        if (cGameSettings.CHEAT_IMMORTAL)
        {
            if (cardThatsJustBeenPlaced.mBelongsToPlayer.mBelongTo_Player != null)
            {
                return cardThatsJustBeenPlaced.mBelongsToPlayer;
            }
            return cardOther.mBelongsToPlayer;
        }
        game_CompareCards_ResolveStats(cardThatsJustBeenPlaced, cardOther);
        if(cardThatsJustBeenPlaced.getStat_CurrentlyUsing_Total() == cardOther.getStat_CurrentlyUsing_Total())
        {
            return cardThatsJustBeenPlaced.mBelongsToPlayer;
        }
        if (cardThatsJustBeenPlaced.getStat_CurrentlyUsing_Total() > cardOther.getStat_CurrentlyUsing_Total())
        {
            return cardThatsJustBeenPlaced.mBelongsToPlayer;
        }
        return cardOther.mBelongsToPlayer;
    }

    /// <summary>
    /// Extras are cleared first, so values never carry over from an earlier comparison. If only one
    /// card has an element, that card gets +2. Fire beats Earth, Earth beats Ice and Ice beats
    /// Fire, each by +3 to the winner. Light against Dark gives Light +3 in either order.
    /// </summary>
    public static void game_CompareCards_AddElementalBuffs(cCard_GameObject c1, cCard_GameObject c2)
    {
        c1.mStat_CurrentlyUsingForComparison_Extra = 0;
        c2.mStat_CurrentlyUsingForComparison_Extra = 0;
        if (c1.mCardData.mElement == null && c2.mCardData.mElement == null)
        {
            return;
        }
        if(c1.mCardData.mElement == null)
        {
            c2.mStat_CurrentlyUsingForComparison_Extra += 2;
            return;
        }
        if (c2.mCardData.mElement == null)
        {
            c1.mStat_CurrentlyUsingForComparison_Extra += 2;
            return;
        }


        //fire
        if (c1.mCardData.mElement == DBElementTQ.rFire)
        {
            if(c2.mCardData.mElement == DBElementTQ.rEarth)
            {
                c1.mStat_CurrentlyUsingForComparison_Extra += 3;
                return;
            }
            if (c2.mCardData.mElement == DBElementTQ.rIce)
            {
                c2.mStat_CurrentlyUsingForComparison_Extra += 3;
                return;
            }
            if (c2.mCardData.mElement == DBElementTQ.rDark)
            {
                c2.mStat_CurrentlyUsingForComparison_Extra += 2;
                return;
            }
        }

        //ice
        if (c1.mCardData.mElement == DBElementTQ.rIce)
        {
            if (c2.mCardData.mElement == DBElementTQ.rFire)
            {
                c1.mStat_CurrentlyUsingForComparison_Extra += 3;
                return;
            }
            if (c2.mCardData.mElement == DBElementTQ.rEarth)
            {
                c2.mStat_CurrentlyUsingForComparison_Extra += 3;
                return;
            }
            if (c2.mCardData.mElement == DBElementTQ.rDark)
            {
                c2.mStat_CurrentlyUsingForComparison_Extra += 2;
                return;
            }
        }

        //earth
        if (c1.mCardData.mElement == DBElementTQ.rEarth)
        {
            if (c2.mCardData.mElement == DBElementTQ.rIce)
            {
                c1.mStat_CurrentlyUsingForComparison_Extra += 3;
                return;
            }
            if (c2.mCardData.mElement == DBElementTQ.rFire)
            {
                c2.mStat_CurrentlyUsingForComparison_Extra += 3;
                return;
            }
            if (c2.mCardData.mElement == DBElementTQ.rDark)
            {
                c2.mStat_CurrentlyUsingForComparison_Extra += 2;
                return;
            }
        }

        //dark
        if (c1.mCardData.mElement == DBElementTQ.rDark)
        {
            // Dark's bonus depends on order. When c1, the placed card, is Dark against Fire, Ice
            // or Earth, c1 gets +1. When c1 is one of those against a Dark c2, c2 gets +2. Pairs
            // not listed, such as two cards of the same element, get no extra.
            if (c2.mCardData.mElement == DBElementTQ.rFire || c2.mCardData.mElement == DBElementTQ.rIce || c2.mCardData.mElement == DBElementTQ.rEarth)
            {
                c1.mStat_CurrentlyUsingForComparison_Extra += 1;
                return;
            }
            if (c2.mCardData.mElement == DBElementTQ.rLight)
            {
                c2.mStat_CurrentlyUsingForComparison_Extra += 3;
                return;
            }
        }

        //light
        if (c1.mCardData.mElement == DBElementTQ.rLight)
        {
            if (c2.mCardData.mElement == DBElementTQ.rDark)
            {
                c1.mStat_CurrentlyUsingForComparison_Extra += 3;
                return;
            }
        }
    }

    /// <summary>
    /// Zeroes both scores and syncs the display, passing true to syncScores, whereas the recount
    /// passes false.
    /// </summary>
    public static void game_Score_ResetAndResync()
    {
        mPlayer1.mScore = 0;
        mPlayer2.mScore = 0;
        cCardGameManager.getWindow().syncScores(true);
    }
    /// <summary>
    /// Every card on every slot adds one point to its current owner. For example, slots holding
    /// [P1, P2], [P2] and [P1, P1, P1] give player 1 four points and player 2 two.
    /// </summary>
    public static void game_Score_RecalcAndResyncAll()
    {
        mPlayer1.mScore = 0;
        mPlayer2.mScore = 0;
        cWindow_CardGame w = cCardGameManager.getWindow();
        cCardSlot_GameObject[] cslots = w.mCardSlots;
        for (int s = 0; s < cslots.Length; s++)
        {
            for (int k = 0; k < cslots[s].mCardsOnSlot_Total; k++)
            {
                cslots[s].mCardsOnSlot[k].mBelongsToPlayer.mScore ++;
            }
        }
        w.syncScores(false);
    }

    /// <summary>
    /// The rule fills displayErrorString only for the own-deck and never-flipped cases, and only
    /// those failures show a message, play the error sound and shake the card.
    /// </summary>
    public static bool game_RequestPickCard_ForTakeCard(cCard_GameObject cardIn, cPlayer sourcePlayer, bool wasFromMouseClick)
    {
        if (mIsClosing)
        {
            return false;
        }
        string displayErrorString = "";
        if (!rule_CanSelectCard_ForTakeACard(cardIn, sourcePlayer, ref displayErrorString))
        {
            if (displayErrorString != "")
            {
                cCardGameManager.getWindow().gameMessage_Request(displayErrorString);
                cCardGameManager.sfx_Card_ChooseSlot_Error();
                cardIn.animation_ShakeFromLostCardBattleFromSide(false);
            }
            return false;
        }
        // Any card already waiting for confirmation goes back to its deck first, so only one card
        // is ever pending.
        if(mCurrentGame_TakeACard_Chosen != null)
        {
            mCurrentGame_TakeACard_Chosen.mLinkedCardDeck.animation_PutCardBackInDeck_FromAboutToConfirm(mCurrentGame_TakeACard_Chosen);
        }
        mCurrentGame_TakeACard_Chosen = cardIn;
        cardIn.state_SetAboutToTake();
        mCurrentGame_Winner.mDeck.animation_TakeCard_ForAboutToTakeCardConfirm(cardIn, cCardGameManager.getWindow().mCardSlot_TakeACard);

        mCurrentGame_Winner.turnState_SetPickACard_ToTakeFromOpponent_Confirm();

        cCardGameManager.sfx_Card_ChooseSlot();
        cCardGameManager.state_Set(cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT_CONFIRM);
        return true;
    }

    public static void game_RequestPickCard_ForTakeCard_PutCurrentCardBack(cPlayer sourcePlayer)
    {
        // Only the winner may send the pending card back. The return to
        // STATE_TAKE_CARD_FROM_OPPONENT uses substate 1, so the first-frame block skips the
        // one-time substate 0 setup but still reshows the choose-card UI and navigation.
        if (cCardGameManager.getCardGamePlayerFromPlayerOrCharacter(sourcePlayer, null) != mCurrentGame_Winner)
        {
            return;
        }
        if (mCurrentGame_TakeACard_Chosen != null)
        {
            mCurrentGame_TakeACard_Chosen.mLinkedCardDeck.animation_PutCardBackInDeck_FromAboutToConfirm(mCurrentGame_TakeACard_Chosen);
            cCardGameManager.sfx_Card_Move(0.7f);
        }

        cCardGameManager.state_Set(cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT, 1);
    }

    public static void game_RequestPickCard_ForTakeCard_ConfirmCurrentCard(cPlayer sourcePlayer)
    {
        // Acting requires the confirm state, the winner as requester and a chosen card. The card's
        // data moves from the loser's inventory to the winner's before the deck animation runs.
        if (cCardGameManager.mState_Current != STATE_TAKE_CARD_FROM_OPPONENT_CONFIRM)
        {
            return;
        }
        if (cCardGameManager.getCardGamePlayerFromPlayerOrCharacter(sourcePlayer, null) != mCurrentGame_Winner)
        {
            return;
        }
        if (mCurrentGame_TakeACard_Chosen == null)
        {
            return;
        }
        cGameChanger.cardGame_RemoveCard(cCardGameManager.getOtherCardGamePlayer(mCurrentGame_Winner).mLinkedCardInventory, mCurrentGame_TakeACard_Chosen.mCardData);
        cGameChanger.cardGame_GiveCard(mCurrentGame_Winner.mLinkedCardInventory, mCurrentGame_TakeACard_Chosen.mCardData);
        mCurrentGame_Winner.mDeck.animation_TakeOpponentsCardAndPutItInMyDeck(mCurrentGame_TakeACard_Chosen);

        // When an AI wins, the human has just lost a card, so the lose sound plays. A human winner
        // hears the take sound, and the achievement is notified with the winner's inventory cast
        // to the player type.
        if (mCurrentGame_Winner.isAI())
        {
            cCardGameManager.sfx_Card_LoseCard();
        }
        else
        {
            cCardGameManager.sfx_Card_TakeCard();
            DBAchievementTQ.notify_CardGameWon(mCurrentGame_Winner.mLinkedCardInventory as cCardInventory_Player);
        }

        cCardGameManager.state_Set(cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT_COMPLETE);
    }

    public static bool game_RequestPickCard_CardPicking_PutCardBack(cCard_GameObject cardIn, cPlayer sourcePlayer)
    {
        string displayErrorString = "";
        // displayErrorString is filled by the rule but not shown here; a rejected card simply
        // returns false.
        if(!rule_CanSelectCard_PickingCard_PutCardBack(cardIn, sourcePlayer, ref displayErrorString))
        {
            return false;
        }
        cCardGamePlayer p = cCardGameManager.getCardGamePlayerFromPlayerOrCharacter(sourcePlayer, null);
        if (p == null)
        {
            return false;
        }
        // The card data is kept before the card goes back, so the info panel can be refreshed only
        // if it was showing this same card. The grid and the accept button are resynced every
        // time.
        cCardData mCardData = cardIn.mCardData;
        p.mDeck.cardPicking_PutCardBack(cardIn);

        cWindow_CardSelection w = cCardGameManager.getWindowCardSelect();
        if (w != null && w.mIsActive)
        {
            w.cardPicker_SyncGrid(true, null);
            if (mCardData == w.mCardPicker_CurrentCardData)
            {
                w.cardPicker_SyncCurrentCardInfo(false, false, false);
            }
            w.acceptCards_ForceSync();
            cCardGameManager.sfx_Card_Move();
        }
        return true;
    }

    public static void setWindowPlayerAndGUINavForPlayerBasedOnState(cCardGamePlayer cp, bool override_HasJustPickedACardInGame = false, cCard_GameObject override_CardGameObjectIn = null)
    {
        cWindow_CardGame w = cCardGameManager.getWindow();
        // An AI side has no cPlayer, so the window gets null and the joypad handling below is
        // skipped.
        cPlayer p = (cp.mBelongTo_Player != null ? cp.mBelongTo_Player.mLinkedEntity.mControlledByPlayer : null);
        w.setPlayer(p);

        //make sure the other person isn't using a joypad! (in a game, it'll cause conflicts):
        cCardGamePlayer cpOther = cCardGameManager.getOtherCardGamePlayer(cp);
        // If the other side is a human on a joypad, that joypad's GUI navigation is switched off
        // so it cannot drive this player's buttons.
        if (
            (cpOther != null) &&
            (cpOther.mBelongTo_Player != null) &&
            (cpOther.mBelongTo_Player.mLinkedEntity.mControlledByPlayer != null) &&
            (cpOther.mBelongTo_Player.mLinkedEntity.mControlledByPlayer.mInputManager_Mem != null) && 
            (cpOther.mBelongTo_Player.mLinkedEntity.mControlledByPlayer.mInputManager_Mem.mJoypadWrapper != null) && 
            (cpOther.mBelongTo_Player.mLinkedEntity.mControlledByPlayer.mInputManager_Mem.mJoypadWrapper.mIsUsingJoypad)
        )
        {
            cpOther.mBelongTo_Player.mLinkedEntity.mControlledByPlayer.mInputManager_Mem.mJoypadWrapper.guiNav_SetActive(false);
        }
        
        // The focus setup below runs only when this player's most recently used input method is 3.
        if (p != null && p.mInputManager_Mem.mMostRecentlyUsedInputMethod == 3)
        {
            //joypad!

            w.mButton_Close.setActive(!p.mInputManager_Mem.mJoypadWrapper.mIsUsingJoypad); //mouse-only-allowed

            cGUIButton button = null;

            // Chooses the button to focus by state. During a human turn that player's deck buttons
            // are enabled and the opponent's disabled. Focus goes to the first slot with space
            // right after a pick, to an explicitly given card, or else to the deck card returned
            // by getCard_WhichHasState(1). Take-a-card focuses an opponent card, then the confirm
            // button, and the rematch prompt focuses its confirm button. The button may stay null
            // and is still passed on.
            if (cCardGameManager.mState_Current == cCardGameManager.STATE_PLAY_GAME)
            {
                if (cCardGameManager.mState_Sub == cCardGameManager.SUBSTATE_PLAYGAME_WAITING_FOR_CURRENT_PLAYER_TURN)
                {
                    if (!cCardGameManager.mCurrentGame_CurrentTurnPlayer.isAI())
                    {
                        cp.mDeck.setAllCardButtonsGUINavActive(true, 1);
                        cpOther.mDeck.setAllCardButtonsGUINavActive(false, 1);
                        if (override_HasJustPickedACardInGame)
                        {
                            cCardSlot_GameObject firstSpace = w.getFirstCardSlotWithSpace();
                            if (firstSpace != null)
                            {
                                button = firstSpace.mButton;
                            }
                        }
                        else if(override_CardGameObjectIn != null)
                        {
                            button = override_CardGameObjectIn.mButton;
                        }
                        else
                        {
                            cCard_GameObject cardWhichCurrentlyHasCurrentState = cp.mDeck.getCard_WhichHasState(1);
                            if (cardWhichCurrentlyHasCurrentState != null)
                            {
                                button = cardWhichCurrentlyHasCurrentState.mButton;
                            }
                        }
                    }
                }
            }
            else if (cCardGameManager.mState_Current == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT)
            {
                cCard_GameObject cardWhichCurrentlyHasCurrentState = cpOther.mDeck.getCard_WhichHasState(1);
                if (cardWhichCurrentlyHasCurrentState != null)
                {
                    button = cardWhichCurrentlyHasCurrentState.mButton;
                }
            }
            else if (cCardGameManager.mState_Current == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT_CONFIRM)
            {
                button = w.mTakeACard_Button_Confirm;
            }
            else if (cCardGameManager.mState_Current == cCardGameManager.STATE_REMATCH_PROMPT)
            {
                button = w.mRematch_Button_Confirm;
            }

            p.mInputManager_Mem.mJoypadWrapper.guiNav_SetCurrentButton(button);
            w.mCurrentDefaultButton = button;
        }
    }
    
    //::::::::
    //rules!

    public static bool rule_CanSelectCard(cCardDeck_GameObject deckIn, cCard_GameObject cardIn, cPlayer sourcePlayer)
    {
        // A human caller may never pick from a deck owned by a character, and must control the
        // player data that owns the deck. A null sourcePlayer, as from the AI, skips both
        // ownership checks. The remaining checks need the deck owner's turn, a pick or place turn
        // state, STATE_PLAY_GAME, and a card still in the deck.
        if(sourcePlayer != null && deckIn.mLinkedPlayer.mBelongTo_CharacterData != null)
        {
            cUtil.log("111 - Can't pick card ~ Not your deck");
            return false;
        }
        if (deckIn.mLinkedPlayer.mBelongTo_Player != null && sourcePlayer != null && sourcePlayer.mCurrentlyControllingEntity != null && sourcePlayer.mCurrentlyControllingEntity.mPlayerData != deckIn.mLinkedPlayer.mBelongTo_Player)
        {
            cUtil.log("222 - Can't pick card ~ Not your deck");
            return false;
        }
        if(deckIn.mLinkedPlayer != mCurrentGame_CurrentTurnPlayer)
        {
            cUtil.log("333 - Can't pick card ~ Not your turn");
            return false;
        }
        // Allowing PLACESELECTEDCARD as well as PICKACARD lets a player switch to another deck
        // card after selecting one but before placing it.
        if(!deckIn.mLinkedPlayer.turnState_isPICKACARD() && !deckIn.mLinkedPlayer.turnState_isPLACESELECTEDCARD())
        {
            cUtil.log("444 - Can't pick card ~ player turn state is wrong! cCardPlayer state = " + deckIn.mLinkedPlayer.turnState_Get());
            return false;
        }
        if (mState_Current != cCardGameManager.STATE_PLAY_GAME)
        {
            cUtil.log("555 - Can't pick card ~ Game not started yet! cCardGameManager state = " + mState_Current);
            return false;
        }
        if (!cardIn.state_isInDeck())
        {
            cUtil.log("666 - Can't pick card ~ Card is not in deck! cCard_GameObjectt state = " + cardIn.state_Get());
            return false;
        }
        cUtil.log("PICKED CARD! name=" + cardIn.mCardData.mName + ", tier=" + cardIn.mCardData.mBaseRarity + ", artname=" + cardIn.mCardData.mSprite_ArtworkName_ToLoad);

        return true;
    }

    public static bool rule_CanPlaceCurrentCardOnCardSlot(cCardSlot_GameObject slotIn, cCardGamePlayer player, out cCard_GameObject card)
    {
        card = null;
        // Placing needs the player's turn, the place turn state, a card found by
        // getCard_WhichHasState(2) in that player's deck, and a slot with space. card stays null
        // on every failure.
        if (mCurrentGame_CurrentTurnPlayer != player)
        {
            cUtil.log("111 - Can't place card - Not your turn");
            return false;
        }
        if (!player.turnState_isPLACESELECTEDCARD())
        {
            cUtil.log("222 - Can't place card - Incorrect player state = " + player.turnState_Get());
            return false;
        }
        card = player.mDeck.getCard_WhichHasState(2);
        if (card == null)
        {
            cUtil.log("333 - Can't place card - No card with correct state resolved");
            return false;
        }
        if (!slotIn.hasSpaceForMoreCards())
        {
            cUtil.log("444 - Can't place card - Slot is full");
            return false;
        }
        return true;
    }

    public static bool rule_CanSelectCard_ForTakeACard(cCard_GameObject cardIn, cPlayer sourcePlayer, ref string displayErrorString)
    {
        // Only the recorded winner may take a card, and only from the opponent's deck. The card
        // must belong to the winner, which here means it was flipped to the winner during the
        // game, and it must still be in the deck.
        cCardGamePlayer p = getCardGamePlayerFromPlayerOrCharacter(sourcePlayer, null);
        if (p == null)
        {
            cUtil.log("111 - Can't pick card ~ You aren't playing");
            return false;
        }
        if (!p.mIsWinner)
        {
            cUtil.log("222 - Can't pick card ~ You weren't the winner!");
            return false;
        }
        if (cardIn.mLinkedCardDeck.mLinkedPlayer == p)
        {
            cUtil.log("333 - Can't pick card ~ You're picking from your own deck!");
            displayErrorString = cLanguage.CARDGAME_TAKEACARD_CANNOT_YOUROWNDECK;
            return false;
        }
        if (cardIn.mBelongsToPlayer != mCurrentGame_Winner)
        {
            cUtil.log("444 - Can't pick card ~ Card wasn't flipped to your colour during game");
            displayErrorString = cLanguage.CARDGAME_TAKEACARD_CANNOT_DIDNTFLIP;
            return false;
        }
        if (!cardIn.state_isInDeck())
        {
            cUtil.log("555 - Can't pick card ~ Card is not in deck! cCard_GameObjectt state = " + cardIn.state_Get());
            return false;
        }
        cUtil.log("PICKED CARD! name=" + cardIn.mCardData.mName + ", tier=" + cardIn.mCardData.mBaseRarity + ", artname=" + cardIn.mCardData.mSprite_ArtworkName_ToLoad);
        return true;
    }
    public static bool rule_CanSelectCard_PickingCard_PutCardBack(cCard_GameObject cardIn, cPlayer sourcePlayer, ref string displayErrorString)
    {
        // During picking, only the player whose picking state is active may act: player 1 in
        // STATE_PICK_CARDS___PLAYER_1 and anyone else in the player 2 state. The card must come
        // from that player's own deck and still be in it.
        cCardGamePlayer p = getCardGamePlayerFromPlayerOrCharacter(sourcePlayer, null);
        if (p == null)
        {
            cUtil.log("111 - Can't pick card ~ You aren't playing");
            return false;
        }
        if (mState_Current == STATE_PICK_CARDS___PLAYER_1 && !p.isCardPlayer1())
        {
            cUtil.log("222 - Can't pick card ~ Not your turn");
            return false;
        }
        if (mState_Current == STATE_PICK_CARDS___PLAYER_2 && p.isCardPlayer1())
        {
            cUtil.log("222 b - Can't pick card ~ Not your turn");
            return false;
        }
        if (cardIn.mLinkedCardDeck.mLinkedPlayer != p)
        {
            cUtil.log("333 - Can't pick card ~ You're picking from your own deck!");
            displayErrorString = cLanguage.CARDGAME_TAKEACARD_CANNOT_YOUROWNDECK;
            return false;
        }
        if (!cardIn.state_isInDeck())
        {
            cUtil.log("555 - Can't pick card ~ Card is not in deck! cCard_GameObjectt state = " + cardIn.state_Get());
            return false;
        }
        cUtil.log("PICKED CARD! name=" + cardIn.mCardData.mName + ", tier=" + cardIn.mCardData.mBaseRarity + ", artname=" + cardIn.mCardData.mSprite_ArtworkName_ToLoad);
        return true;
    }

    //::::::::
    //sounds:

    public static void sfx_SetupGame()
    {
        // Each sfx_ method plays one clip, at full volume unless a volume multiplier is passed.
        cAudioSFX.play(cAudioSFXTQ.sCard_SetupNewGame,1f);
    }
    public static void sfx_StartGame()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_StartGame, 1f);
    }
    public static void sfx_ChangeTurn()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_ChangeTurn, 1f);
    }
    public static void sfx_TurnDecider_Show()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_TurnDecider_Show, 1f);
    }
    public static void sfx_TurnDecider_Spin(float volMult)
    {
        // The volume is clamped to between 0 and 1. For example, a spin velocity of 1.6 gives
        // (1.6+0.5)/1.6 ≈ 1.31, which plays at 1.
        cAudioSFX.play(cAudioSFXTQ.sCard_TurnDecider_Spin, Mathf.Clamp(volMult, 0,1));
    }
    public static void sfx_TurnDecider_SpinFinal()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_TurnDecider_SpinFinal, 1f);
    }
    public static void sfx_TurnDecider_Finished()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_TurnDecider_Finished, 1f);
    }
    public static void sfx_Card_ChooseSlot()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_ChooseSlot, 1f);
    }
    public static void sfx_Card_PlaceMultiple()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_PlaceMultiple, 1f);
    }
    public static void sfx_Card_ChooseSlot_Error(float volMult=1f)
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_ChooseSlot_Error, volMult);
    }
    public static void sfx_Card_LostBattleFromSideButDidntFlip()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_LostBattleFromSideButDidntFlip, 1f);
    }
    public static void sfx_Card_Move(float volMult = 1f)
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_Move, volMult);
    }
    public static void sfx_Card_Selected(float volMult = 1f)
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_Selected, volMult);
    }
    public static void sfx_Card_AboutToBattle()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_AboutToBattle, 1);
    }
    public static void sfx_Card_Flip()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_Flip, 1f);
    }
    public static void sfx_Card_TakeCard()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_TakeCard, 1f);
    }
    public static void sfx_Card_LoseCard()
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_LoseCard, 1f);
    }
    public static void sfx_Card_PickWindowOpen() // same as sfx_TurnDecider_SpinFinal
    {
        cAudioSFX.play(cAudioSFXTQ.sCard_TurnDecider_SpinFinal, 1f);
    }

    //::::::::

    public static void updateManual()
    {
        // Nothing advances while closing or inactive, or while a message window is open, which
        // also holds setup on its not-enough-cards message until that message's action runs.
        if (mIsClosing || !isActive())
        {
            return;
        }
        if (cWindow_Message.mSpecificClassInstance.mIsActive)
        {
            //don't update anything while message okay is active!
            return;
        }
        //::::::
        if (cCardGameManager.mState_PauseUpdateForTime > 0)
        {
            // A paused frame only counts down and returns, so the pause lasts at least one whole
            // frame even for tiny values.
            cCardGameManager.mState_PauseUpdateForTime = cCardGameManager.mState_PauseUpdateForTime - Time.deltaTime;
            return;
        }
        // A departed player ends the game immediately without the forfeit prompt.
        if (!cCardGameManager.isPlayerStillInGame(cCardGameManager.mPlayer1) || !cCardGameManager.isPlayerStillInGame(cCardGameManager.mPlayer2))
        {
            cCardGameManager.request_Quit(false);
            return;
        }
        // Cleared here so that any state_Set during the branches below raises it again and keeps
        // the next update a first frame.
        mState_HasJustChanged = false;
        //::::::
        if (cCardGameManager.mState_Current == cCardGameManager.STATE_INACTIVE)
        {
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // Entering the inactive state closes the card game window once if it is still
                // open.
                if (cWindow_CardGame.mSpecificClassInstance != null && cWindow_CardGame.mSpecificClassInstance.mIsActive)
                {
                    cWindow_CardGame.mSpecificClassInstance.setActive(false, true); //close if active
                }
            }
        }
        //: 1
        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_SETUPFORNEWGAME)
        {
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // Setup: the board, cursor, decider, take-a-card panel, rematch buttons and winner
                // highlights are all hidden and the scores zeroed before the match starts.
                cCardGameManager.fullyInit_ThisGameSaveSession(); //if necessary!

                cCardGameManager.resetForAboutToPlayAGame();

                cWindow_CardGame w = cCardGameManager.getWindow();

                w.mCardDeck_Player1.animation_HideAll(false);
                w.mCardDeck_Player2.animation_HideAll(false);
                w.turnDecider_Hide(false);
                w.cardSlots_Hide(false);
                
                w.mTurnCursor.animation_Hide(false);
                w.mTurnCursor.movement_GoTo_LocalPosition(w.mTurnCursor_OriginalLocalPosition, true);
                w.syncPlayerNames();
                w.cantPlaceHolders_SetAllHidden(false);
                w.takeACard_Hide(false);
                w.rematch_Hide(false);


                w.mCanvasFader_Winner_P1.requestHidden(false, 1f);
                w.mCanvasFader_Winner_P2.requestHidden(false, 1f);
                cCardGameManager.game_Score_ResetAndResync();

                if ((bool)w.mCanvasFader_Winner_P1) w.mCanvasFader_Winner_P1.requestHidden(false, 1);
                if ((bool)w.mCanvasFader_Winner_P2) w.mCanvasFader_Winner_P2.requestHidden(false, 1);

                // Player 1's inventory is checked first, then player 2's. Both messages are
                // addressed through player 1 and their action requests a quit. A failed check
                // leaves the substate at 0, so the else branch never moves on to the logo; a pass
                // pauses 0.12 seconds and sets substate 1.
                if (!mPlayer1.mLinkedCardInventory.hasEnoughCardsForMatch())
                {
                    string s; cWindow_Message.mSpecificClassInstance.reqNew_OK(cCardGameManager.getActualPlayer(cCardGameManager.mPlayer1), cLanguage.CARDGAME_NOTENOUGHCARDS(cCardGameManager.mPlayer1, out s), cAction.crCardGame_QuitRequest(null), s);
                }
                else if (!mPlayer2.mLinkedCardInventory.hasEnoughCardsForMatch())
                {
                    string s; cWindow_Message.mSpecificClassInstance.reqNew_OK(cCardGameManager.getActualPlayer(cCardGameManager.mPlayer1), cLanguage.CARDGAME_NOTENOUGHCARDS(cCardGameManager.mPlayer2,out s), cAction.crCardGame_QuitRequest(null), s);
                }
                else
                {
                    state_PauseUpdate(0.12f);
                    mState_Sub = 1;
                }

                // Both inventories prepare their random cards for the new match whether or not the
                // card check passed.
                if (mPlayer1.mLinkedCardInventory != null)
                {
                    mPlayer1.mLinkedCardInventory.randomCard_InitForNewCardGame(); //init new ones
                }
                if (mPlayer2.mLinkedCardInventory != null)
                {
                    mPlayer2.mLinkedCardInventory.randomCard_InitForNewCardGame(); //init new ones
                }
            }
            else
            {
                if (cCardGameManager.mState_Sub == 1)
                {
                    cCardGameManager.state_Set(cCardGameManager.STATE_SHOWGAMELOGO);
                }
            }
        }
        //: 3
        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_SHOWGAMELOGO)
        {
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // The logo plays for 1.5 seconds, then the next update starts player 1's picking.
                cCardGameManager.getWindow().animation_GameLogo_Play();
                cCardGameManager.sfx_SetupGame();
                state_PauseUpdate(1.5f);
                cCardGameManager.setWindowPlayerAndGUINavForPlayerBasedOnState(mPlayer1);
            }
            else
            {
                cCardGameManager.state_Set(cCardGameManager.STATE_PICK_CARDS___PLAYER_1);
            }
        }
        //: 5
        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_PICK_CARDS___PLAYER_1 || cCardGameManager.mState_Current == cCardGameManager.STATE_PICK_CARDS___PLAYER_2)
        {
            //(note: only ONE OF EITHER STATE_PICK_CARDS___PLAYER_1 or STATE_PICK_CARDS___PLAYER_2 are ever active at ONE time!, never both at once, then determined at the state_Set with the cCardGameManager.state_NotifyFinishedPickingCards call)
            cCardGamePlayer pp = (cCardGameManager.mState_Current == cCardGameManager.STATE_PICK_CARDS___PLAYER_1) ? cCardGameManager.mPlayer1 : cCardGameManager.mPlayer2;
            // An AI's deck is set to auto-pick and the selection window closed. A human gets the
            // selection window linked to their deck and takes over the game window.
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                pp.mDeck.animation_HideAll(false);

                cWindow_CardSelection w2 = cCardGameManager.getWindowCardSelect();
                if (pp.isAI())
                {
                    pp.mDeck.mPickingCards_RandomiseAutoPick = true;
                    w2.setActive(false, true);
                }
                else
                {
                    pp.mDeck.mPickingCards_RandomiseAutoPick = false;
                    w2.setLinkedCardPlayer_AndSetActive(pp);
                    cCardGameManager.getWindow().setPlayer(pp.getPlayer());
                    cCardGameManager.sfx_Card_PickWindowOpen();
                }
                state_PauseUpdate(SUBSTATE_PLAYGAME_DIDNTFLIP___DELAYBEFOREDOING);
            }
            else
            {
                // A deck reporting it has finished always advances. Otherwise an auto-picking deck
                // takes one random card per 0.1 second pause until all are picked. For example,
                // nine picks take at least 0.9 seconds. A human deck just waits.
                if (pp.mDeck.mPickingCards_FinishedPickingCards)
                {
                    cCardGameManager.state_NotifyFinishedPickingCards(pp);
                    sfx_Card_ChooseSlot();
                }
                else if (pp.mDeck.mPickingCards_RandomiseAutoPick)
                {
                    if (pp.mDeck.cardPicking_hasPickedAllCards())
                    {
                        cCardGameManager.state_NotifyFinishedPickingCards(pp);
                    }
                    else
                    {
                        pp.mDeck.cardPicking_RandomlyPickNextCard();
                        cCardGameManager.state_PauseUpdate(DELAYBETWEENAUTOPICKINGCARDS);
                    }
                }
            }
        }
        //: 7
        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_PICK_CARDS_FINISHED)
        {
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // Both decks are now built. The selection window closes and the game window
                // resyncs; the next update starts the turn decider.
                cWindow_CardSelection wc = cWindow_CardSelection.mSpecificClassInstance;
                wc.setActive(false, true);
                cWindow_CardGame.mSpecificClassInstance.sync(false);
                cCardGameManager.setWindowPlayerAndGUINavForPlayerBasedOnState(mPlayer1);
            }
            else
            {
                cCardGameManager.state_Set(cCardGameManager.STATE_DECIDE_WHO_GOES_FIRST);
            }
        }
        //: 10
        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_DECIDE_WHO_GOES_FIRST)
        {
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // The needle starts at 0 or 180 degrees, with the first spin sound set for the
                // opposite half. For example, starting at 0 with velocity 1.6, velocity falls by 1
                // per second for 1.6 seconds while the angle drops by velocity×900 degrees per
                // second. That is about 900×1.6²/2 = 1152 degrees in total, ending near 288
                // degrees, which is above 180, so player 1 goes first.
                cCardGameManager.mTurnDecider_CurrentAngle_Deg = (cUtil.randomBool() ? 0f : 180f);
                cCardGameManager.mTurnDecider_PlayNextSpinSFXWhenAngleGoesOver = cCardGameManager.mTurnDecider_CurrentAngle_Deg==0 ? 180 : 0;
                cCardGameManager.mTurnDecider_Velocity = cUtil.randomFloat(1f, 1.6f);
                cCardGameManager.getWindow().turnDecider_Show(false);
                cCardGameManager.getWindow().cardSlots_Hide(false);
                cCardGameManager.getWindow().turnDecider_SyncAngle();
                state_PauseUpdate(0.5f);
                cCardGameManager.sfx_TurnDecider_Show();
            }
            else
            {
                if(mState_Sub == 0)
                {
                    // Substate 0 plays the first spin sound once, scaled by the starting velocity
                    // over 1.6, then spinning starts.
                    cCardGameManager.sfx_TurnDecider_Spin((cCardGameManager.mTurnDecider_Velocity/1.6f));
                    mState_Sub = 1;
                }
                else if (mState_Sub == 1)
                {
                    float lastAngle = cCardGameManager.mTurnDecider_CurrentAngle_Deg;

                    cCardGameManager.mTurnDecider_Velocity = cCardGameManager.mTurnDecider_Velocity - Time.deltaTime * 1f;
                    if (cCardGameManager.mTurnDecider_Velocity <= 0f)
                    {
                        cCardGameManager.mState_Sub = 2;
                        cCardGameManager.state_PauseUpdate(0.17f);
                        // The stopping angle decides the first player: above 180 means player 1,
                        // otherwise player 2. The turn is recorded with every flag false, so
                        // nobody can act yet, and the easing target is set to 270 or 90 degrees.
                        cCardGameManager.set_CurrentGame_Turn(cCardGameManager.mTurnDecider_CurrentAngle_Deg > 180f ? cCardGameManager.mPlayer1 : cCardGameManager.mPlayer2, false, false, false);
                        cCardGameManager.mTurnDecider_PercChangerRotation.setCurrentAndTarget(cCardGameManager.mTurnDecider_CurrentAngle_Deg, (cCardGameManager.mCurrentGame_CurrentTurnPlayer == mPlayer1 ? 270f : 90f));
                    }
                    else
                    {
                        cCardGameManager.mTurnDecider_CurrentAngle_Deg = cCardGameManager.mTurnDecider_CurrentAngle_Deg - ((cCardGameManager.mTurnDecider_Velocity) * Time.deltaTime * 900f);
                        // Wrapping keeps the angle between 0 and 360 so that the 180 and 0
                        // thresholds below can be compared directly.
                        while (cCardGameManager.mTurnDecider_CurrentAngle_Deg > 360f)
                        {
                            cCardGameManager.mTurnDecider_CurrentAngle_Deg -= 360f;
                        }
                        while (cCardGameManager.mTurnDecider_CurrentAngle_Deg < 0f)
                        {
                            cCardGameManager.mTurnDecider_CurrentAngle_Deg += 360f;
                        }
                        // A spin sound plays each time the needle passes 180 going down, or wraps
                        // past 0 (landing on exactly 0 or jumping above 180). The threshold then
                        // swaps, so there are two sounds per turn, getting quieter as velocity
                        // drops.
                        if (cCardGameManager.mTurnDecider_PlayNextSpinSFXWhenAngleGoesOver == 180f)
                        {
                            if(lastAngle > 180f && cCardGameManager.mTurnDecider_CurrentAngle_Deg <= 180f)
                            {
                                cCardGameManager.sfx_TurnDecider_Spin((cCardGameManager.mTurnDecider_Velocity+0.5f)/1.6f);
                                cCardGameManager.mTurnDecider_PlayNextSpinSFXWhenAngleGoesOver = 0;
                            }
                        }
                        else
                        {
                            if (lastAngle > 0f)
                            {
                                if(cCardGameManager.mTurnDecider_CurrentAngle_Deg == 0 || cCardGameManager.mTurnDecider_CurrentAngle_Deg > 180)
                                {
                                    cCardGameManager.sfx_TurnDecider_Spin((cCardGameManager.mTurnDecider_Velocity + 0.5f) / 1.6f);
                                    cCardGameManager.mTurnDecider_PlayNextSpinSFXWhenAngleGoesOver = 180;
                                }
                            }
                        }
                    }
                    cCardGameManager.getWindow().turnDecider_SyncAngle();
                }
                else if (mState_Sub == 2)
                {
                    cCardGameManager.sfx_TurnDecider_Finished();
                    mState_Sub = 3;
                }
                else if (mState_Sub == 3)
                {
                    // Substate 3 eases the needle linearly to its final angle. Once updateLinear
                    // returns false the needle is held for 0.2 seconds, then hidden, and play
                    // begins after another 0.15 seconds.
                    if (!cCardGameManager.mTurnDecider_PercChangerRotation.updateLinear(Time.deltaTime))
                    {
                        cCardGameManager.mState_Sub = 4;
                        cCardGameManager.state_PauseUpdate(SUBSTATE_PLAYGAME_DIDNTFLIP___DELAYBEFOREDOING);
                    }
                    cCardGameManager.mTurnDecider_CurrentAngle_Deg = cCardGameManager.mTurnDecider_PercChangerRotation.mCurrent;
                    cCardGameManager.getWindow().turnDecider_SyncAngle();
                }
                else if (mState_Sub == 4)
                {
                    cCardGameManager.mState_Sub = 5;
                    cCardGameManager.state_PauseUpdate(0.15f);
                    cCardGameManager.getWindow().turnDecider_Hide(false);
                }
                else if(mState_Sub == 5)
                {
                    cCardGameManager.state_Set(cCardGameManager.STATE_PLAY_GAME);
                }
            }

        }
        //: 20
        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_PLAY_GAME)
        {
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // The first frame of play shows the board, announces who goes first, and hands
                // that player a full turn with cursor, window control and the pick state. Both
                // players' games-played counts increase here, so a match counts as played only
                // once it reaches this state.
                cWindow_CardGame w = cCardGameManager.getWindow();
                w.turnDecider_Hide(false);
                w.cardSlots_Show(false);
                w.gameMessage_Request(cCardGameManager.mCurrentGame_CurrentTurnPlayer.getName() + cLanguage.CARDGAME_GOES_FIRST);
                w.mTurnCursor.animation_Show(false);
                cCardGameManager.set_CurrentGame_Turn(cCardGameManager.mCurrentGame_CurrentTurnPlayer, true, true, true);
                cCardGameManager.sfx_StartGame();

                cGameChanger.cardGame_Stat_NumberGamesPlayedIncrease(cCardGameManager.mPlayer1);
                cGameChanger.cardGame_Stat_NumberGamesPlayedIncrease(cCardGameManager.mPlayer2);
            }
            else
            {
                if (cCardGameManager.mState_Sub == cCardGameManager.SUBSTATE_PLAYGAME_WAITING_FOR_CURRENT_PLAYER_TURN)
                {
                    // While waiting for a turn, only an AI is driven from here; a human acts
                    // through GUI requests, which advance the substate by themselves.
                    if (cCardGameManager.mCurrentGame_CurrentTurnPlayer.isAI())
                    {
                        cCardAI.update_AI(cCardGameManager.mCurrentGame_CurrentTurnPlayer);
                    }
                    else
                    {
                        //input from player instead (GUI elements requesting actions..)
                    }
                }
                else if (cCardGameManager.mState_Sub == cCardGameManager.SUBSTATE_PLAYGAME_PROCESS_CARDJUSTBEENPLACED)
                {
                    // Each placement substate runs one pipeline step, and that step sets the next
                    // substate and its pause: side markers, side flips, middle marker, middle
                    // flip, and then the turn change.
                    cCardGameManager.game_ProcessCardJustBeenPlacedConsequences_CheckForBattleMarkers_Side();
                }
                else if (cCardGameManager.mState_Sub == cCardGameManager.SUBSTATE_PLAYGAME_SHOWINGBATTLEMARKERS_SIDE_CARDS)
                {
                    cCardGameManager.game_ProcessCardJustBeenPlacedConsequences_CheckForFlips_Side();
                }
                else if (cCardGameManager.mState_Sub == cCardGameManager.SUBSTATE_PLAYGAME_FLIPPING_SIDE_CARDS)
                {
                    cCardGameManager.game_ProcessCardJustBeenPlacedConsequences_CheckForBattleMarkers_Middle();
                }
                else if (cCardGameManager.mState_Sub == cCardGameManager.SUBSTATE_PLAYGAME_SHOWINGBATTLEMARKERS_MIDDLE_CARD)
                {
                    cCardGameManager.game_ProcessCardJustBeenPlacedConsequences_CheckForFlips_Middle();
                }
                else if (cCardGameManager.mState_Sub == cCardGameManager.SUBSTATE_PLAYGAME_FLIPPING_MIDDLE_CARD)
                {
                    cCardGameManager.mState_Sub = cCardGameManager.SUBSTATE_PLAYGAME_CHANGE_TURN_TO_OTHER_PLAYER;
                }
                else if (cCardGameManager.mState_Sub == cCardGameManager.SUBSTATE_PLAYGAME_CHANGE_TURN_TO_OTHER_PLAYER)
                {
                    // After each placement the game either ends, when every slot is full, or hands
                    // a full turn to the other player and returns to waiting.
                    if (cCardGameManager.isEndOfGame())
                    {
                        cCardGameManager.state_Set(cCardGameManager.STATE_END_OF_GAME);
                    }
                    else
                    {
                        cCardGameManager.mState_Sub = cCardGameManager.SUBSTATE_PLAYGAME_WAITING_FOR_CURRENT_PLAYER_TURN;
                        cCardGameManager.set_CurrentGame_Turn(cCardGameManager.getOtherCardGamePlayer(cCardGameManager.mCurrentGame_CurrentTurnPlayer), true, true, true);
                        cCardGameManager.sfx_ChangeTurn();
                    }
                }
            }
        }
        //: 30
        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_END_OF_GAME)
        {
            cWindow_CardGame w = cCardGameManager.getWindow();
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // The first frame of end of game parks the cursor and waits 0.5 seconds before the
                // result is shown.
                cWindow_CardGame wg = cCardGameManager.getWindow();
                wg.mTurnCursor.animation_Hide(false);
                wg.mTurnCursor.movement_GoTo_LocalPosition(wg.mTurnCursor_OriginalLocalPosition, false);
                state_PauseUpdate(0.5f);
                cCardGameManager.setWindowPlayerAndGUINavForPlayerBasedOnState(mPlayer1);
            }
            else
            {
                if (cCardGameManager.mState_Sub == 0)
                {
                    // After a forfeit the recount is skipped so the forced score stays. Equal
                    // scores are a draw and leave mCurrentGame_Winner and the mIsWinner flags
                    // untouched.
                    if (!cCardGameManager.mCurrentGame_HasForfeit)
                    {
                        cCardGameManager.game_Score_RecalcAndResyncAll();
                    }
                    if (cCardGameManager.mPlayer1.mScore == cCardGameManager.mPlayer2.mScore)
                    {
                        w.gameMessage_Request(cLanguage.CARDGAME_DRAW);
                    }
                    else
                    {
                        // Player 1 wins only with a strictly higher score. Each player's mIsWinner
                        // is derived from the winner, and the message shows the winner's name and
                        // score.
                        cCardGameManager.mCurrentGame_Winner = (cCardGameManager.mPlayer1.mScore > cCardGameManager.mPlayer2.mScore ? cCardGameManager.mPlayer1 : cCardGameManager.mPlayer2);
                        mPlayer1.mIsWinner = mPlayer1 == mCurrentGame_Winner;
                        mPlayer2.mIsWinner = mPlayer2 == mCurrentGame_Winner;
                        w.gameMessage_Request(cCardGameManager.mCurrentGame_Winner.getName() + cLanguage.CARDGAME_HAS_WON + "\n" + cLanguage.CARDGAME_SCORE + cCardGameManager.mCurrentGame_Winner.mScore);

                        //the winner/having won fx:
                        if (mPlayer1.mIsWinner)
                            if ((bool)w.mCanvasFader_Winner_P1) w.mCanvasFader_Winner_P1.requestVisible(false, 1);
                        if (mPlayer2.mIsWinner)
                            if ((bool)w.mCanvasFader_Winner_P2) w.mCanvasFader_Winner_P2.requestVisible(false, 1);

                        cCardGamePlayer pOther = cCardGameManager.getOtherCardGamePlayer(mCurrentGame_Winner);
                        // A losing AI character has its card inventory marked as beaten. The win
                        // or lose sound follows the winner's side: a human winner hears the win
                        // sound and an AI winner plays the lose sound.
                        if (pOther.isAI())
                        {
                            if (pOther.mBelongTo_CharacterData != null && pOther.mBelongTo_CharacterData.mCardInventory != null)
                            {
                                pOther.mBelongTo_CharacterData.mCardInventory.mHasBeenBeaten = true;
                            }
                        }

                        if (!mCurrentGame_Winner.isAI())
                        {
                            cAudioSFX.play(cAudioSFXTQ.sCard_WinGame, 1f);
                        }
                        else
                        {
                            cAudioSFX.play(cAudioSFXTQ.sCard_LoseGame, 1f);
                        }
                    }
                    cCardGameManager.mState_Sub = 1;
                    cCardGameManager.state_PauseUpdate(1f);
                }
                else if (cCardGameManager.mState_Sub == 1)
                {
                    // One second after the result, a draw hides both decks and the board, records
                    // a draw for both players and goes to the rematch prompt. A decided game goes
                    // to take-a-card and records a win and a loss.
                    if (cCardGameManager.mPlayer1.mScore == cCardGameManager.mPlayer2.mScore)
                    {
                        cCardGameManager.mPlayer1.mDeck.animation_HideAll(false);
                        cCardGameManager.mPlayer2.mDeck.animation_HideAll(false);
                        cGameChanger.cardGame_Stat_GamesDrawIncrease(mPlayer1);
                        cGameChanger.cardGame_Stat_GamesDrawIncrease(mPlayer2);

                        cCardGameManager.getWindow().cardSlots_Hide(false);
                        state_Set(STATE_REMATCH_PROMPT);
                    }
                    else
                    {
                        cCardGameManager.state_Set(cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT);
                        if (mPlayer1.mIsWinner) cGameChanger.cardGame_Stat_GamesWonIncrease(mPlayer1); else cGameChanger.cardGame_Stat_GamesLostIncrease(mPlayer1);
                        if (mPlayer2.mIsWinner) cGameChanger.cardGame_Stat_GamesWonIncrease(mPlayer2); else cGameChanger.cardGame_Stat_GamesLostIncrease(mPlayer2);
                    }
                }
            }
        }
        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT)
        {
            cWindow_CardGame w = cCardGameManager.getWindow();
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // The setup in substate 0 runs only on the first entry after end of game; a return
                // from the confirm step with substate 1 skips it. It clears the pending card,
                // returns all cards to the decks, hands the window to the winner and prompts the
                // choice, telling an AI winner to prepare.
                if(mState_Sub == 0)
                {
                    mCurrentGame_TakeACard_Chosen = null;
                    mPlayer1.mDeck.animation_PutAllBackInDeckFromAboutToTakeCardFromOpponent();
                    mPlayer2.mDeck.animation_PutAllBackInDeckFromAboutToTakeCardFromOpponent();
                    w.cardSlots_Hide(false);
                    w.setPlayer(cCardGameManager.mCurrentGame_Winner.getPlayer());
                    w.gameMessage_Request(cLanguage.CARDGAME_CHOOSEACARD);
                    if (cCardGameManager.mCurrentGame_Winner.isAI())
                    {
                        cCardAI.setAIPlayerJustAboutToTakeOpponentCard(cCardGameManager.mCurrentGame_Winner);
                    }
                    cCardGameManager.sfx_TurnDecider_Show();
                }

                w.takeACard_Show_AsChooseCard();

                cCardGameManager.mCurrentGame_Winner.turnState_SetPickACard_ToTakeFromOpponent();
                setWindowPlayerAndGUINavForPlayerBasedOnState(mCurrentGame_Winner);
            }
            else
            {
                // After the first frame, only an AI winner is driven from here; a human acts
                // through game_RequestPickCard.
                if (cCardGameManager.mCurrentGame_Winner.isAI())
                {
                    cCardAI.update_AI(cCardGameManager.mCurrentGame_Winner);
                }
            }
        }
        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT_CONFIRM)
        {
            cWindow_CardGame w = cCardGameManager.getWindow();
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // Confirmation shows the confirm panel and turn state; an AI winner is told to
                // prepare its confirm and is then driven by update_AI on later frames.
                w.takeACard_Show_AsConfirm();
                cCardGameManager.mCurrentGame_Winner.turnState_SetPickACard_ToTakeFromOpponent_Confirm();
                if (cCardGameManager.mCurrentGame_Winner.isAI())
                {
                    cCardAI.setAIPlayerJustAboutToTakeOpponentCard_Confirm(cCardGameManager.mCurrentGame_Winner);
                }
                setWindowPlayerAndGUINavForPlayerBasedOnState(mCurrentGame_Winner);
            }
            else
            {
                if (cCardGameManager.mCurrentGame_Winner.isAI())
                {
                    cCardAI.update_AI(cCardGameManager.mCurrentGame_Winner);
                }
            }

        }

        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT_COMPLETE)
        {
            cWindow_CardGame w = cCardGameManager.getWindow();
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // The first frame announces the taken card and waits 0.3 seconds. Substate 0 then
                // hides the panel and waits 0.2 seconds, and substate 1 either goes to the rematch
                // prompt or, after a forfeit, waits 0.4 seconds and quits without a forfeit check.
                w.gameMessage_Request(cLanguage.CARDGAME_CHOOSEACARD_COMPLETE(mCurrentGame_Winner, mCurrentGame_TakeACard_Chosen.mCardData));
                state_PauseUpdate(SUBSTATE_PLAYGAME_PROCESS_CARDJUSTBEENPLACED___DELAYBEFOREDOING);
                setWindowPlayerAndGUINavForPlayerBasedOnState(mCurrentGame_Winner);
            }
            else if (mState_Sub == 0)
            {
                w.takeACard_Hide(false);
                state_PauseUpdate(SUBSTATE_PLAYGAME_DIDNTFLIP___DELAYBEFOREDOING);
                mState_Sub = 1;
            }
            else if (mState_Sub == 1)
            {
                if (mCurrentGame_HasForfeit)
                {
                    mState_Sub = 2;
                    state_PauseUpdate(0.4f);
                }
                else
                {
                    state_Set(STATE_REMATCH_PROMPT);
                }
            }
            else if (mState_Sub == 2)
            {
                request_Quit(false);
                // Substate 3 matches no branch, so the quit request is not sent a second time
                // while the quit fade runs.
                mState_Sub = 3; //stop it going again ...
            }
        }
        else if (cCardGameManager.mState_Current == cCardGameManager.STATE_REMATCH_PROMPT)
        {
            if (cCardGameManager.mState_IsFirstFrameSinceSet)
            {
                // The rematch buttons are shown and the window is handed to a human, starting from
                // the winner and falling back to the loser, player 1, player 2 and finally the
                // main player, in that order.
                cWindow_CardGame w = cCardGameManager.getWindow();
                w.rematch_Show();
                cPlayer p = (mCurrentGame_Winner != null ? mCurrentGame_Winner.getPlayer() : null); //for reasons, the winner may not have a cPlayer (if they lost the game, by forfeit etc)
                if (p == null && mCurrentGame_Winner != null)
                {
                    p = cCardGameManager.getOtherCardGamePlayer(mCurrentGame_Winner).getPlayer();
                }
                if (p == null)
                {
                    p = cCardGameManager.mPlayer1.getPlayer();
                }
                if (p == null)
                {
                    p = cCardGameManager.mPlayer2.getPlayer();
                }
                if (p == null)
                {
                    p = cPlayer.getMainPlayer();
                }
                w.setPlayer(p);

                //okay but if this is a 'draw', then have to reset!
                if (mCurrentGame_Winner == null)
                {
                    w.cardSlots_Hide(false);
                    mPlayer1.mDeck.animation_PutAllBackInDeckFromAboutToTakeCardFromOpponent();
                    mPlayer2.mDeck.animation_PutAllBackInDeckFromAboutToTakeCardFromOpponent();
                }
                setWindowPlayerAndGUINavForPlayerBasedOnState(mPlayer1);
            }
        }

        // The first-frame flag is cleared only if no state_Set happened during this update, so a
        // state entered in this update keeps its first frame for the next one.
        if (!cCardGameManager.mState_HasJustChanged)
        {
            cCardGameManager.mState_IsFirstFrameSinceSet = false;
        }
    }
}
