/// <summary>
/// One side of a card match: a player (mBelongTo_Player) or an NPC run by cCardAI
/// (mBelongTo_CharacterData), with its deck on the table, score and turn state.
/// </summary>
public class cCardGamePlayer
{
	/// <summary>
	/// Values of mTurnState. Only PICKACARD and PLACESELECTEDCARD count as this side's turn.
	/// </summary>
	public const int TURNSTATE_DISABLED = 0;
	public const int TURNSTATE_PICKACARD = 1;
	public const int TURNSTATE_PLACESELECTEDCARD = 2;
	public const int TURNSTATE_DONE = 3;
	public const int TURNSTATE_PICKACARD_TOTAKEFROMOPPONENT = 4;
	public const int TURNSTATE_PICKACARD_TOTAKEFROMOPPONENT_CONFIRM = 5;

	public cPlayerData mBelongTo_Player;
	public cCharacterData mBelongTo_CharacterData;
	public cCardInventory mLinkedCardInventory;
	public cCardDeck_GameObject mDeck;
	public int mScore;
	public bool mIsWinner;
	int mTurnState = TURNSTATE_DISABLED;

	public void setBelong(cPlayerData playerDataIn, cCharacterData characterIn)
	{
		mBelongTo_Player = playerDataIn;
		mBelongTo_CharacterData = characterIn;
		// The player's inventory is used whenever playerDataIn is set. With both null there is no
		// inventory, and the deck's random picking then marks itself finished at once.
		if (playerDataIn != null)
		{
			mLinkedCardInventory = playerDataIn.mCardInventory;
		}
		else
		{
			mLinkedCardInventory = (characterIn != null ? characterIn.mCardInventory : null);
		}
	}

	public void reset_ForAboutToPlayAGame()
	{
		mScore = 0;
		mIsWinner = false;
		// Goes through turnState_Set, so the deck's my-turn graphic is hidden too.
		turnState_SetDisabled();
		if (mDeck != null)
		{
			// Relinks the deck to this side before resetting it, because the deck's random picking
			// and put-back read mLinkedPlayer.
			mDeck.mLinkedPlayer = this;
			mDeck.reset_ForAboutToPlayAGame();
		}
	}

	public bool isAI()
	{
		// A side with only character data, or with neither, counts as AI.
		return mBelongTo_Player == null;
	}

	public bool isCardPlayer1()
	{
		// A reference comparison with cCardGameManager.mPlayer1, independent of the deck's
		// mIsPlayer1 flag.
		return this == cCardGameManager.mPlayer1;
	}

	public cPlayer getPlayer()
	{
		if (mBelongTo_Player == null || mBelongTo_Player.mLinkedEntity == null) return null;
		return mBelongTo_Player.mLinkedEntity.mControlledByPlayer;
	}

	public string getName()
	{
		if (mBelongTo_Player != null) return mBelongTo_Player.mPlayerName;
		if (mBelongTo_CharacterData != null) return mBelongTo_CharacterData.getName();
		return null;
	}

	//turn state:

	void turnState_Set(int stateIn)
	{
		mTurnState = stateIn;
		if (mDeck != null)
		{
			// Each change resyncs the deck's my-turn graphic. It shows in the two turn states and
			// fades out in all others, including DONE and the take-a-card states. Nothing happens
			// without a deck.
			mDeck.animation_MyTurnGraphic_Sync(stateIn == TURNSTATE_PICKACARD || stateIn == TURNSTATE_PLACESELECTEDCARD);
		}
	}
	public int turnState_Get() { return mTurnState; }
	public void turnState_SetDisabled() { turnState_Set(TURNSTATE_DISABLED); }
	public void turnState_SetPickACard() { turnState_Set(TURNSTATE_PICKACARD); }
	public void turnState_SetPlaceSelectedCard() { turnState_Set(TURNSTATE_PLACESELECTEDCARD); }
	public void turnState_SetDone() { turnState_Set(TURNSTATE_DONE); }
	public void turnState_SetPickACard_ToTakeFromOpponent() { turnState_Set(TURNSTATE_PICKACARD_TOTAKEFROMOPPONENT); }
	public void turnState_SetPickACard_ToTakeFromOpponent_Confirm() { turnState_Set(TURNSTATE_PICKACARD_TOTAKEFROMOPPONENT_CONFIRM); }
	public bool turnState_isPICKACARD() { return mTurnState == TURNSTATE_PICKACARD; }
	public bool turnState_isPLACESELECTEDCARD() { return mTurnState == TURNSTATE_PLACESELECTEDCARD; }
}
