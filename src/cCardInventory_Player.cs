/*
 * Counts how many copies of each card a player owns, indexed by mIndexInDatabase and grown to
 * DBCard's size by syncArraySize, alongside the deck presets and match stats. The match code uses
 * it through the cCardInventory overrides. hasEnoughCardsForMatch needs at least a full deck's
 * worth of cards in total. randomCard_PickNextForDeck fills a cCardDeck_GameObject one card per
 * call, checking the cards already picked so no card goes in more often than it is owned.
 * toSaveString and parseFromSaveString_ write and read the fields in the same order.
 */
using System.IO;

/// <summary>
/// A player's card collection: a count per card in DBCard.mData, deck presets and match stats.
/// </summary>
public class cCardInventory_Player : cCardInventory
{
	public int[] mCardQuantities;
	public cDeckPlayerPreset[] mDeckPreset;
	public int
		mStat_NumberOfGamesPlayed,
		mStat_TotalGamesWon,
		mStat_TotalGamesLost,
		mStat_TotalGamesDrawn;

	public cCardInventory_Player(cPlayerData playerDataIn)
	{
		mDeckPreset = new cDeckPlayerPreset[cCardGameManager.MAX_DECK_PLAYERPRESETS];
		for (int i = 0; i < mDeckPreset.Length; i++)
		{
			mDeckPreset[i] = new cDeckPlayerPreset();
		}
		resetForNewGame();
	}

	void syncArraySize()
	{
		int size = (DBCard.mData != null ? DBCard.mData.Length : DBCard.mTotal);
		// Only ever grows, copying existing counts over; after this call the array is never
		// shorter than the card database.
		if (mCardQuantities == null || mCardQuantities.Length < size)
		{
			int[] a = new int[size];
			if (mCardQuantities != null) mCardQuantities.CopyTo(a, 0);
			mCardQuantities = a;
		}
	}

	public void resetForNewGame()
	{
		syncArraySize();
		for (int i = 0; i < mCardQuantities.Length; i++)
		{
			mCardQuantities[i] = 0;
		}
		for (int i = 0; i < mDeckPreset.Length; i++)
		{
			mDeckPreset[i].resetForNewGame();
		}
		mStat_NumberOfGamesPlayed = 0;
		mStat_TotalGamesWon = 0;
		mStat_TotalGamesLost = 0;
		mStat_TotalGamesDrawn = 0;
	}

	public override int getQuantityOwned(cCardData cardIn)
	{
		// An index past the array's end reads as 0 owned instead of throwing.
		if (cardIn == null || mCardQuantities == null || cardIn.mIndexInDatabase >= mCardQuantities.Length) return 0;
		return mCardQuantities[cardIn.mIndexInDatabase];
	}

	public override bool modify_AddCard(cCardData cardIn)
	{
		if (cardIn == null) return false;
		syncArraySize();
		mCardQuantities[cardIn.mIndexInDatabase]++;
		return true;
	}

	public override bool modify_RemoveCard(cCardData cardIn)
	{
		// getQuantityOwned already rejects null and out-of-range cards, so the decrement only runs
		// on a count of 1 or more and never goes negative.
		if (getQuantityOwned(cardIn) <= 0) return false;
		mCardQuantities[cardIn.mIndexInDatabase]--;
		return true;
	}

	public int getTotalCards()
	{
		int n = 0;
		for (int i = 0; i < mCardQuantities.Length; i++) n += mCardQuantities[i];
		return n;
	}

	/// <summary>
	/// Cards owned whose base level is at most levelIn.
	/// </summary>
	public int getTotalCards_UpTo(int levelIn)
	{
		int n = 0;
		// Bounded by both lengths, since the array can be longer than DBCard.mTotal when it was
		// sized from DBCard.mData.
		for (int i = 0; i < mCardQuantities.Length && i < DBCard.mTotal; i++)
		{
			if (DBCard.mData[i].mBaseLevel <= levelIn) n += mCardQuantities[i];
		}
		return n;
	}

	public override bool hasEnoughCardsForMatch()
	{
		return getTotalCards() >= cCardDeck.TOTAL_MAX_ONE_PLAYER;
	}

	/// <summary>
	/// True while more copies of cardIn are owned than deckIn already holds.
	/// </summary>
	public bool canUseAnotherCardOfThisType(cCardData cardIn, cCardDeck_GameObject deckIn)
	{
		int inDeck = (deckIn != null ? deckIn.getHowManySameTypeCardCurrentlyInDeck(cardIn) : 0);
		return getQuantityOwned(cardIn) > inDeck;
	}

	/// <summary>
	/// Looks at every tier of cardIn's creature; highestFound is the highest tier owned.
	/// </summary>
	public bool hasAtLeast1_OfAnyTier(cCardData cardIn, out cCardData highestFound)
	{
		highestFound = null;
		if (cardIn == null) return false;
		int baseIndex = cardIn.getBaseCard_Rarity0().mIndexInDatabase;
		// Walks down from TIER_LEGENDARY so the first owned tier found is the highest;
		// getQuantityOwned counts a null card as 0.
		for (int i = DBRarity.TIER_LEGENDARY; i >= DBRarity.TIER_COMMON; i--)
		{
			cCardData c = DBCard.getSafe(baseIndex + i);
			if (getQuantityOwned(c) > 0)
			{
				highestFound = c;
				return true;
			}
		}
		return false;
	}

	public override cCardData randomCard_PickNextForDeck(cCardDeck_GameObject deckIn)
	{
		int usable = 0;
		// Two passes: the first counts usable card types, the second walks to the pick-th one, so
		// each usable type is equally likely whatever its owned count. Example: with usable 3 and
		// pick 1, the first usable type fails 1 == 0 and leaves pick at 0, and the second usable
		// type matches and is returned.
		for (int i = 0; i < DBCard.mTotal; i++)
		{
			if (canUseAnotherCardOfThisType(DBCard.mData[i], deckIn)) usable++;
		}
		// Returning null tells the deck that nothing more can be picked, which ends its picking.
		if (usable <= 0) return null;
		int pick = cUtil.randomInt(usable);
		for (int i = 0; i < DBCard.mTotal; i++)
		{
			if (canUseAnotherCardOfThisType(DBCard.mData[i], deckIn) && pick-- == 0) return DBCard.mData[i];
		}
		return null;
	}

	// save: Int32 ver(1); Int32 n + n x Int32 quantity; 4 x Int32 stats; Int32 nPresets + per preset (Bool hasData, Int32 n + n x Int32 card index)
	public void toSaveString(BinaryWriter writer)
	{
		writer.Write(1);
		writer.Write(mCardQuantities.Length);
		for (int i = 0; i < mCardQuantities.Length; i++) writer.Write(mCardQuantities[i]);
		writer.Write(mStat_NumberOfGamesPlayed);
		writer.Write(mStat_TotalGamesWon);
		writer.Write(mStat_TotalGamesLost);
		writer.Write(mStat_TotalGamesDrawn);
		writer.Write(mDeckPreset.Length);
		for (int i = 0; i < mDeckPreset.Length; i++)
		{
			cDeckPlayerPreset d = mDeckPreset[i];
			writer.Write(d.mHasData);
			// A preset without data or without a card array saves a count of 0, so the reader
			// still finds the field.
			int n = (d.mHasData && d.mCardData != null ? d.mCardsInDeck : 0);
			writer.Write(n);
			for (int j = 0; j < n; j++) writer.Write(d.mCardData[j].mIndexInDatabase);
		}
	}

	public void parseFromSaveString_(BinaryReader reader, int vNumIn)
	{
		// Resets first, so counts past the saved length and presets missing from the save start
		// empty.
		resetForNewGame();
		reader.ReadInt32();
		int n = reader.ReadInt32();
		for (int i = 0; i < n; i++)
		{
			int q = reader.ReadInt32();
			// Counts beyond the array are still read, keeping the stream aligned, and then
			// dropped.
			if (i < mCardQuantities.Length) mCardQuantities[i] = q;
		}
		mStat_NumberOfGamesPlayed = reader.ReadInt32();
		mStat_TotalGamesWon = reader.ReadInt32();
		mStat_TotalGamesLost = reader.ReadInt32();
		mStat_TotalGamesDrawn = reader.ReadInt32();
		n = reader.ReadInt32();
		for (int i = 0; i < n; i++)
		{
			bool hasData = reader.ReadBoolean();
			int count = reader.ReadInt32();
			// A preset past mDeckPreset is read into a throwaway object so the stream stays
			// aligned.
			cDeckPlayerPreset d = (i < mDeckPreset.Length ? mDeckPreset[i] : new cDeckPlayerPreset());
			if (d.mCardData == null) d.mCardData = new cCardData[cCardDeck.TOTAL_MAX_ONE_PLAYER];
			int kept = 0;
			for (int j = 0; j < count; j++)
			{
				cCardData c = DBCard.getSafe(reader.ReadInt32());
				if (c != null && kept < d.mCardData.Length) d.mCardData[kept++] = c;
			}
			d.mCardsInDeck = kept;
			// Unknown indices and cards beyond capacity were dropped above; a preset left with no
			// cards counts as empty.
			d.mHasData = hasData && kept > 0;
		}
	}
}
