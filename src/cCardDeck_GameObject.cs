using UnityEngine;

/// <summary>
/// One side's hand on the card table: mCards are its card objects, the first
/// mPickingCards_TotalPicked of them hold the cards picked for the match. Each card rests at the
/// local position it had in the scene and moves from there to slots and back.
/// </summary>
public class cCardDeck_GameObject : MonoBehaviour
{
	public cCard_GameObject[] mCards;
	public bool mIsPlayer1;
	public cGUIModule_CanvasGroupFader mCanvasFader;
	public cGUIModule_CanvasGroupFader mCanvasFader_MyTurn;
	/// <summary>How far a selected card rises out of the hand, in local units.</summary>
	public float mSelectedCardRaise = 20f;
	[System.NonSerialized]
	public cCardGamePlayer mLinkedPlayer;
	[System.NonSerialized]
	public int mPickingCards_TotalPicked;
	[System.NonSerialized]
	public bool mPickingCards_RandomiseAutoPick, mPickingCards_FinishedPickingCards;
	Vector3[] mLocalPosition_Home;

	public void fullyInit(cWindow_CardGame w)
	{
		mLinkedPlayer = (mIsPlayer1 ? cCardGameManager.mPlayer1 : cCardGameManager.mPlayer2);
		mLocalPosition_Home = new Vector3[mCards.Length];
		for (int i = 0; i < mCards.Length; i++)
		{
			mLocalPosition_Home[i] = mCards[i].transform.localPosition;
			mCards[i].fullyInit(i, this, w);
			mCards[i].animation_Hide(true, false);
		}
	}

	public void reset_ForAboutToPlayAGame()
	{
		mPickingCards_TotalPicked = 0;
		mPickingCards_RandomiseAutoPick = false;
		mPickingCards_FinishedPickingCards = false;
		for (int i = 0; i < mCards.Length; i++)
		{
			mCards[i].mCardData = null;
			mCards[i].animation_Hide(true, true);
			moveHome(mCards[i], true);
		}
	}

	//getters:

	public cCard_GameObject getCard(int indexIn)
	{
		return (indexIn >= 0 && indexIn < mCards.Length ? mCards[indexIn] : null);
	}

	/// <summary>
	/// The first card whose cCard_GameObject state is stateIn, or null.
	/// </summary>
	public cCard_GameObject getCard_WhichHasState(int stateIn)
	{
		for (int i = 0; i < mCards.Length; i++)
		{
			if (mCards[i].mCardData != null && mCards[i].state_Get() == stateIn) return mCards[i];
		}
		return null;
	}

	public int getHowManySameTypeCardCurrentlyInDeck(cCardData cardIn)
	{
		int n = 0;
		for (int i = 0; i < mPickingCards_TotalPicked && i < mCards.Length; i++)
		{
			if (mCards[i].mCardData == cardIn) n++;
		}
		return n;
	}

	public void setAllCardButtonsGUINavActive(bool activeIn, int onlyCardsWithStateIn)
	{
		for (int i = 0; i < mCards.Length; i++)
		{
			if (mCards[i].mButton != null && mCards[i].mButton.mExtension_Joypad != null && mCards[i].state_Get() == onlyCardsWithStateIn)
			{
				mCards[i].mButton.mExtension_Joypad.mGUINavEnabled = activeIn;
			}
		}
	}

	//card picking (before a match):

	public bool cardPicking_hasPickedAllCards()
	{
		return mPickingCards_TotalPicked >= mCards.Length;
	}

	public void cardPicking_ProcessPickedCard(cCardData cardIn)
	{
		if (cardIn == null || cardPicking_hasPickedAllCards()) return;
		cCard_GameObject c = mCards[mPickingCards_TotalPicked];
		mPickingCards_TotalPicked++;
		c.mCardData = cardIn;
		showInDeck(c);
	}

	/// <summary>
	/// Picks the next card from the linked inventory; the deck counts as finished when the
	/// inventory has nothing left to give.
	/// </summary>
	public void cardPicking_RandomlyPickNextCard()
	{
		cCardData c = (mLinkedPlayer != null && mLinkedPlayer.mLinkedCardInventory != null ? mLinkedPlayer.mLinkedCardInventory.randomCard_PickNextForDeck(this) : null);
		if (c == null)
		{
			mPickingCards_FinishedPickingCards = true;
			return;
		}
		cardPicking_ProcessPickedCard(c);
		cCardGameManager.sfx_Card_Move(0.5f);
	}

	/// <summary>
	/// Takes cardIn out of the picked cards; the cards after it move up one place.
	/// </summary>
	public void cardPicking_PutCardBack(cCard_GameObject cardIn)
	{
		int index = cardIn.mIndexInDeckContainer;
		if (index >= mPickingCards_TotalPicked) return;
		for (int i = index; i < mPickingCards_TotalPicked - 1; i++)
		{
			mCards[i].mCardData = mCards[i + 1].mCardData;
			showInDeck(mCards[i]);
		}
		mPickingCards_TotalPicked--;
		cCard_GameObject last = mCards[mPickingCards_TotalPicked];
		last.mCardData = null;
		last.animation_Hide(false, true);
		mPickingCards_FinishedPickingCards = false;
	}

	//animations:

	void moveHome(cCard_GameObject c, bool immediately)
	{
		c.mLocalPosition_CurrentlyParkedAt = mLocalPosition_Home[c.mIndexInDeckContainer];
		c.movement_GoTo(c.mLocalPosition_CurrentlyParkedAt, true, immediately);
	}

	void showInDeck(cCard_GameObject c)
	{
		c.state_SetInDeck();
		c.syncToCard_(true);
		c.animation_Show(false);
		moveHome(c, false);
	}

	public void animation_HideAll(bool immediately)
	{
		for (int i = 0; i < mCards.Length; i++)
		{
			mCards[i].animation_Hide(immediately, true);
		}
		animation_MyTurnGraphic_Sync(false);
	}

	public void animation_MyTurnGraphic_Sync(bool showIn)
	{
		if (!mCanvasFader_MyTurn) return;
		if (showIn) mCanvasFader_MyTurn.requestVisible(false);
		else mCanvasFader_MyTurn.requestHidden(false);
	}

	public void animation_MyTurnGraphic_ForceHiddenImmediately()
	{
		if (mCanvasFader_MyTurn) mCanvasFader_MyTurn.requestHidden(true);
	}

	/// <summary>
	/// Raises cardIn out of the hand; any other card still raised goes back first, so only one
	/// card is ever selected.
	/// </summary>
	public void animation_ShowCardAsSelected(cCard_GameObject cardIn)
	{
		for (int i = 0; i < mCards.Length; i++)
		{
			if (mCards[i] != cardIn && mCards[i].state_isSelected_AboutToPlace())
			{
				mCards[i].state_SetInDeck();
				moveHome(mCards[i], false);
			}
		}
		Vector3 v = mLocalPosition_Home[cardIn.mIndexInDeckContainer];
		v.y += (mIsPlayer1 ? mSelectedCardRaise : -mSelectedCardRaise);
		cardIn.mLocalPosition_CurrentlyParkedAt = v;
		cardIn.movement_GoTo(v, true, false);
		cCardGameManager.sfx_Card_Selected();
	}

	/// <summary>
	/// A selected card goes back into the hand and its owner picks again.
	/// </summary>
	public void animation_PutCardBackInDeck(cCard_GameObject cardIn)
	{
		cardIn.state_SetInDeck();
		moveHome(cardIn, false);
		if (mLinkedPlayer != null && mLinkedPlayer.turnState_isPLACESELECTEDCARD())
		{
			mLinkedPlayer.turnState_SetPickACard();
		}
		cCardGameManager.sfx_Card_Move();
	}

	Vector3 getLocalPositionOnSlot(cCard_GameObject cardIn, cCardSlot_GameObject slotIn, int indexInStackIn)
	{
		Vector3 world = slotIn.getCardWorldPosition(indexInStackIn);
		Transform parent = cardIn.transform.parent;
		return (parent != null ? parent.InverseTransformPoint(world) : world);
	}

	/// <summary>
	/// Moves cardIn onto the top of slotIn's stack; call before slotIn.card_AddCard.
	/// </summary>
	public void animation_PutCardOnSlot(cCard_GameObject cardIn, cCardSlot_GameObject slotIn)
	{
		cardIn.mLocalPosition_CurrentlyParkedAt = getLocalPositionOnSlot(cardIn, slotIn, slotIn.mCardsOnSlot_Total);
		cardIn.movement_GoTo(cardIn.mLocalPosition_CurrentlyParkedAt, true, false);
	}

	/// <summary>
	/// The placed card drops onto the card beneath it before the two are compared.
	/// </summary>
	public void animation_PutCardOnSlot_MoveDownwards_AboutToBeCompared(cCard_GameObject cardIn, cCardSlot_GameObject slotIn)
	{
		Vector3 v = cardIn.mLocalPosition_CurrentlyParkedAt;
		v.y += slotIn.getCardStackingDistance();
		cardIn.movement_GoTo(v, true, true);
		cardIn.movement_GoTo(cardIn.mLocalPosition_CurrentlyParkedAt, true, false);
	}

	//taking a card after a match:

	/// <summary>
	/// Called on the winner's deck: the opponent's cardIn moves onto the take-a-card slot.
	/// </summary>
	public void animation_TakeCard_ForAboutToTakeCardConfirm(cCard_GameObject cardIn, cCardSlot_GameObject slotIn)
	{
		cardIn.mLocalPosition_CurrentlyParkedAt = getLocalPositionOnSlot(cardIn, slotIn, 0);
		cardIn.movement_GoTo(cardIn.mLocalPosition_CurrentlyParkedAt, true, false);
	}

	public void animation_PutCardBackInDeck_FromAboutToConfirm(cCard_GameObject cardIn)
	{
		cardIn.state_SetInDeck();
		moveHome(cardIn, false);
		if (cCardGameManager.mCurrentGame_TakeACard_Chosen == cardIn)
		{
			cCardGameManager.mCurrentGame_TakeACard_Chosen = null;
		}
	}

	/// <summary>
	/// Called on the winner's deck: the taken card leaves the table.
	/// </summary>
	public void animation_TakeOpponentsCardAndPutItInMyDeck(cCard_GameObject cardIn)
	{
		cardIn.animation_Hide(false, true);
	}

	/// <summary>
	/// After a match every picked card returns to the hand, keeping the colour it ended with; while
	/// a card is being taken, the cards that cannot be taken show a cross.
	/// </summary>
	public void animation_PutAllBackInDeckFromAboutToTakeCardFromOpponent()
	{
		bool takingACard = cCardGameManager.mState_Current == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT && cCardGameManager.mCurrentGame_Winner != null;
		for (int i = 0; i < mPickingCards_TotalPicked; i++)
		{
			cCard_GameObject c = mCards[i];
			c.state_SetInDeck();
			c.syncToCard_RevertColorBack_FromAboutToTakeCard();
			c.animation_Show(false);
			moveHome(c, false);
			if (takingACard && c.mImage_CantTake)
			{
				c.syncToCard_CantTakeImage_FromAboutToTakeCard();
			}
		}
	}

	/// <summary>
	/// After a deck preset filled mCards, shows the picked cards and hides the rest.
	/// </summary>
	public void animation_PutAllBackInDeckFromDeckPresetUsed()
	{
		for (int i = 0; i < mCards.Length; i++)
		{
			if (i < mPickingCards_TotalPicked)
			{
				showInDeck(mCards[i]);
			}
			else
			{
				mCards[i].mCardData = null;
				mCards[i].animation_Hide(false, true);
			}
		}
	}
}
