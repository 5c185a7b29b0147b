using UnityEngine;

/// <summary>
/// Plays a card match for an NPC side: each turn it picks a card from its hand and a slot with
/// space, preferring the move that flips the most opponent cards; lower AI levels sometimes play
/// any legal move instead. After a won match it takes the best card it flipped.
/// </summary>
public static class cCardAI
{
	public const float DELAY_BEFORE_PICK_MIN = 0.5f, DELAY_BEFORE_PICK_MAX = 1.1f;
	public const float DELAY_BEFORE_PLACE = 0.45f;
	public const float DELAY_BEFORE_TAKE = 1.2f;
	static float mDelayLeft;
	static cCardSlot_GameObject mChosenSlot;

	public static void setAIPlayerJustAboutToStartTurn(cCardGamePlayer p)
	{
		mDelayLeft = cUtil.randomFloat(DELAY_BEFORE_PICK_MIN, DELAY_BEFORE_PICK_MAX);
		mChosenSlot = null;
	}

	public static void setAIPlayerJustAboutToTakeOpponentCard(cCardGamePlayer p)
	{
		mDelayLeft = DELAY_BEFORE_TAKE;
	}

	public static void setAIPlayerJustAboutToTakeOpponentCard_Confirm(cCardGamePlayer p)
	{
		mDelayLeft = DELAY_BEFORE_TAKE;
	}

	public static void update_AI(cCardGamePlayer p)
	{
		if (mDelayLeft > 0f)
		{
			mDelayLeft -= Time.deltaTime;
			return;
		}
		int state = cCardGameManager.mState_Current;
		if (state == cCardGameManager.STATE_PLAY_GAME)
		{
			if (p.turnState_isPICKACARD())
			{
				cCard_GameObject card;
				if (choose_Move(p, out card, out mChosenSlot))
				{
					cCardGameManager.game_RequestPickCard(p.mDeck, card, null, false);
					mDelayLeft = DELAY_BEFORE_PLACE;
				}
			}
			else if (p.turnState_isPLACESELECTEDCARD())
			{
				cCardSlot_GameObject slot = (mChosenSlot != null && mChosenSlot.hasSpaceForMoreCards()) ? mChosenSlot : cCardGameManager.getWindow().getFirstCardSlotWithSpace();
				if (slot != null)
				{
					cCardGameManager.game_RequestChooseCardSlot(slot, null, p.mBelongTo_CharacterData);
				}
			}
		}
		else if (state == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT)
		{
			cCard_GameObject card = choose_CardToTake(p);
			if (card != null)
			{
				cCardGameManager.game_RequestPickCard_ForTakeCard(card, null, false);
			}
			else
			{
				cCardGameManager.state_Set(cCardGameManager.STATE_REMATCH_PROMPT);
			}
		}
		else if (state == cCardGameManager.STATE_TAKE_CARD_FROM_OPPONENT_CONFIRM)
		{
			cCardGameManager.game_RequestPickCard_ForTakeCard_ConfirmCurrentCard(null);
		}
	}

	static int getAILevel(cCardGamePlayer p)
	{
		cCardInventory_CharacterUnique inv = p.mLinkedCardInventory as cCardInventory_CharacterUnique;
		return (inv != null ? inv.mAILevel : 50);
	}

	/// <summary>
	/// Whether mine, placed, beats other when mine fights with stat myStatIn and other with
	/// otherStatIn, element bonuses included; ties go to the placed card, as in the game.
	/// </summary>
	static bool wouldWin(cCard_GameObject mine, int myStatIn, cCard_GameObject other, int otherStatIn)
	{
		cCardGameManager.game_CompareCards_AddElementalBuffs(mine, other);
		return mine.mCardData.mStat[myStatIn] + mine.mStat_CurrentlyUsingForComparison_Extra >= other.mCardData.mStat[otherStatIn] + other.mStat_CurrentlyUsingForComparison_Extra;
	}

	/// <summary>
	/// Cards gained minus cards lost if cardIn went onto slotIn now.
	/// </summary>
	static int evaluate(cCardGamePlayer p, cCard_GameObject cardIn, cCardSlot_GameObject slotIn)
	{
		int score = 0;
		cCard_GameObject c = cCardGameManager.getCardToSide(slotIn, -1);
		if (c != null && c.mBelongsToPlayer != p && wouldWin(cardIn, cCardGameManager.CARDSTAT_LEFT, c, cCardGameManager.CARDSTAT_RIGHT))
		{
			score += c.mCardSlot_CurrentlyOn.mCardsOnSlot_Total * 2;
		}
		c = cCardGameManager.getCardToSide(slotIn, 1);
		if (c != null && c.mBelongsToPlayer != p && wouldWin(cardIn, cCardGameManager.CARDSTAT_RIGHT, c, cCardGameManager.CARDSTAT_LEFT))
		{
			score += c.mCardSlot_CurrentlyOn.mCardsOnSlot_Total * 2;
		}
		c = slotIn.getCardSafe(slotIn.mCardsOnSlot_Total - 1);
		if (c != null && c.mBelongsToPlayer != p)
		{
			score += wouldWin(cardIn, cCardGameManager.CARDSTAT_MIDDLE, c, cCardGameManager.CARDSTAT_MIDDLE) ? slotIn.mCardsOnSlot_Total * 2 : -2;
		}
		return score;
	}

	static bool choose_Move(cCardGamePlayer p, out cCard_GameObject cardOut, out cCardSlot_GameObject slotOut)
	{
		cardOut = null;
		slotOut = null;
		cCardSlot_GameObject[] slots = cCardGameManager.getAllCardSlotsThatArentFull();
		if (slots == null) return false;
		float mistakeChance = Mathf.Clamp(0.4f - getAILevel(p) * 0.004f, 0f, 0.4f);
		bool anyMove = cUtil.randomChance(mistakeChance);
		float best = float.MinValue;
		for (int i = 0; i < p.mDeck.mCards.Length; i++)
		{
			cCard_GameObject card = p.mDeck.mCards[i];
			if (card.mCardData == null || !card.state_isInDeck()) continue;
			for (int j = 0; j < slots.Length; j++)
			{
				// the small random part breaks ties, so equal moves are not always played in order
				float v = (anyMove ? 0f : evaluate(p, card, slots[j])) + cUtil.randomFloat(0f, 0.5f);
				if (v > best)
				{
					best = v;
					cardOut = card;
					slotOut = slots[j];
				}
			}
		}
		return cardOut != null;
	}

	/// <summary>
	/// The opponent's card that was flipped to p with the highest rarity, then stat total.
	/// </summary>
	static cCard_GameObject choose_CardToTake(cCardGamePlayer p)
	{
		cCardDeck_GameObject d = cCardGameManager.getOtherCardGamePlayer(p).mDeck;
		cCard_GameObject best = null;
		int bestValue = int.MinValue;
		for (int i = 0; i < d.mCards.Length; i++)
		{
			cCard_GameObject c = d.mCards[i];
			if (c.mCardData == null || c.mBelongsToPlayer != p || !c.state_isInDeck()) continue;
			int v = c.mCardData.mBaseRarity * 100 + c.mCardData.mStat[0] + c.mCardData.mStat[1] + c.mCardData.mStat[2];
			if (v > bestValue)
			{
				bestValue = v;
				best = c;
			}
		}
		return best;
	}
}
