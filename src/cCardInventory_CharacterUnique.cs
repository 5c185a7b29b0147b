using System.IO;

/// <summary>
/// An NPC's cards: its own unique (shiny) cards, the cards it has won from the player, and an AI
/// level whose generic level group fills the rest of its deck each match.
/// </summary>
public class cCardInventory_CharacterUnique : cCardInventory
{
	/// <summary>Chance that a held unique card is put into the deck for one match.</summary>
	public const float CHANCE_USEUNIQUECARD = 0.35f;

	public int mAILevel;
	public bool mHasBeenBeaten;
	public cCardData[] mContainer_Card_CharacterOnly_NewGameDefault;
	public cCardData[] mContainer_Card;
	public int mContainer_Card_Total;
	public cCardData[] mContainer_Card_CollectedFromPlayer = new cCardData[cCardDeck.TOTAL_MAX_ONE_PLAYER];
	public int mContainer_Card_CollectedFromPlayer_Total;
	cCardData[] mCurrentGame_Cards = new cCardData[cCardDeck.TOTAL_MAX_ONE_PLAYER];

	public cCardInventory_CharacterUnique(cCharacterData characterIn, int aiLevelIn, params cCardData[] uniqueCardsIn)
	{
		mAILevel = aiLevelIn;
		mContainer_Card_CharacterOnly_NewGameDefault = uniqueCardsIn;
		resetForNewGame();
	}

	public void resetForNewGame()
	{
		mHasBeenBeaten = false;
		mContainer_Card = (cCardData[])mContainer_Card_CharacterOnly_NewGameDefault.Clone();
		mContainer_Card_Total = mContainer_Card.Length;
		mContainer_Card_CollectedFromPlayer_Total = 0;
	}

	/// <summary>
	/// The generic level group whose strongest card is at least this character's AI level; the
	/// last group for levels above every group.
	/// </summary>
	public cCardInventory_GenericLevelGroup getLevelGroup()
	{
		cCardInventory_GenericLevelGroup[] g = DBCard.mCardInventory_GenericLevelGroups_NoShinies;
		if (g == null) return null;
		cCardInventory_GenericLevelGroup last = null;
		for (int i = 0; i < g.Length; i++)
		{
			if (g[i] == null || g[i].mContainer_Card.Length <= 0) continue;
			last = g[i];
			for (int j = 0; j < g[i].mContainer_Card.Length; j++)
			{
				if (g[i].mContainer_Card[j] != null && g[i].mContainer_Card[j].mBaseLevel >= mAILevel) return g[i];
			}
		}
		return last;
	}

	public override bool hasEnoughCardsForMatch()
	{
		return mContainer_Card_Total + mContainer_Card_CollectedFromPlayer_Total >= cCardDeck.TOTAL_MAX_ONE_PLAYER || getLevelGroup() != null;
	}

	/// <summary>
	/// Builds this match's deck: the cards won from the player, each unique card by chance, and
	/// random cards of the level group for the rest.
	/// </summary>
	public override void randomCard_InitForNewCardGame()
	{
		int n = 0;
		for (int i = 0; i < mContainer_Card_CollectedFromPlayer_Total && n < mCurrentGame_Cards.Length; i++)
		{
			mCurrentGame_Cards[n++] = mContainer_Card_CollectedFromPlayer[i];
		}
		for (int i = 0; i < mContainer_Card_Total && n < mCurrentGame_Cards.Length; i++)
		{
			if (cUtil.randomChance(CHANCE_USEUNIQUECARD)) mCurrentGame_Cards[n++] = mContainer_Card[i];
		}
		cCardInventory_GenericLevelGroup g = getLevelGroup();
		for (int i = n; i < mCurrentGame_Cards.Length; i++)
		{
			mCurrentGame_Cards[i] = (g != null ? g.mContainer_Card[cUtil.randomInt(g.mContainer_Card.Length)] : null);
		}
		// shuffled, so the won and unique cards are not always first in the hand
		for (int i = mCurrentGame_Cards.Length - 1; i > 0; i--)
		{
			int j = cUtil.randomInt(i + 1);
			cCardData t = mCurrentGame_Cards[i]; mCurrentGame_Cards[i] = mCurrentGame_Cards[j]; mCurrentGame_Cards[j] = t;
		}
	}

	public override cCardData randomCard_PickNextForDeck(cCardDeck_GameObject deckIn)
	{
		int i = deckIn.mPickingCards_TotalPicked;
		return (i < mCurrentGame_Cards.Length ? mCurrentGame_Cards[i] : null);
	}

	public override int getQuantityOwned(cCardData cardIn)
	{
		int n = 0;
		for (int i = 0; i < mContainer_Card_Total; i++) if (mContainer_Card[i] == cardIn) n++;
		for (int i = 0; i < mContainer_Card_CollectedFromPlayer_Total; i++) if (mContainer_Card_CollectedFromPlayer[i] == cardIn) n++;
		return n;
	}

	/// <summary>
	/// A card won from the player is kept so the player can win it back.
	/// </summary>
	public override bool modify_AddCard(cCardData cardIn)
	{
		if (cardIn == null) return false;
		if (mContainer_Card_CollectedFromPlayer_Total >= mContainer_Card_CollectedFromPlayer.Length)
		{
			System.Array.Resize(ref mContainer_Card_CollectedFromPlayer, mContainer_Card_CollectedFromPlayer.Length * 2);
		}
		mContainer_Card_CollectedFromPlayer[mContainer_Card_CollectedFromPlayer_Total++] = cardIn;
		return true;
	}

	/// <summary>
	/// Removes a held unique card or a card won from the player. Generic cards of the level group
	/// are not held, so removing one returns false.
	/// </summary>
	public override bool modify_RemoveCard(cCardData cardIn)
	{
		return removeFrom(mContainer_Card, ref mContainer_Card_Total, cardIn) ||
			removeFrom(mContainer_Card_CollectedFromPlayer, ref mContainer_Card_CollectedFromPlayer_Total, cardIn);
	}

	static bool removeFrom(cCardData[] a, ref int total, cCardData cardIn)
	{
		for (int i = 0; i < total; i++)
		{
			if (a[i] != cardIn) continue;
			for (int j = i; j < total - 1; j++) a[j] = a[j + 1];
			a[--total] = null;
			return true;
		}
		return false;
	}

	public override void getInformationAboutCard(cCardData cardIn, out bool wasCollectedFromPlayer, out bool isUniqueCard)
	{
		wasCollectedFromPlayer = false;
		isUniqueCard = false;
		for (int i = 0; i < mContainer_Card_CollectedFromPlayer_Total; i++) if (mContainer_Card_CollectedFromPlayer[i] == cardIn) wasCollectedFromPlayer = true;
		for (int i = 0; i < mContainer_Card_Total; i++) if (mContainer_Card[i] == cardIn) isUniqueCard = true;
	}

	// save: Int32 ver(1); Bool beaten; Int32 n + n x Int32 unique card index; Int32 n + n x Int32 won card index
	public void toSaveString(BinaryWriter writer)
	{
		writer.Write(1);
		writer.Write(mHasBeenBeaten);
		writer.Write(mContainer_Card_Total);
		for (int i = 0; i < mContainer_Card_Total; i++) writer.Write(mContainer_Card[i].mIndexInDatabase);
		writer.Write(mContainer_Card_CollectedFromPlayer_Total);
		for (int i = 0; i < mContainer_Card_CollectedFromPlayer_Total; i++) writer.Write(mContainer_Card_CollectedFromPlayer[i].mIndexInDatabase);
	}

	public void parseFromSaveString_(BinaryReader reader, int vNumIn)
	{
		reader.ReadInt32();
		mHasBeenBeaten = reader.ReadBoolean();
		int n = reader.ReadInt32();
		mContainer_Card = new cCardData[n];
		mContainer_Card_Total = 0;
		for (int i = 0; i < n; i++)
		{
			cCardData c = DBCard.getSafe(reader.ReadInt32());
			if (c != null) mContainer_Card[mContainer_Card_Total++] = c;
		}
		n = reader.ReadInt32();
		mContainer_Card_CollectedFromPlayer_Total = 0;
		for (int i = 0; i < n; i++)
		{
			cCardData c = DBCard.getSafe(reader.ReadInt32());
			if (c != null) modify_AddCard(c);
		}
	}
}
