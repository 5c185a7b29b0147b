/// <summary>
/// Cards owned by one side of the card game: a player (cCardInventory_Player) or an NPC
/// (cCardInventory_CharacterUnique).
/// </summary>
public class cCardInventory
{
	public virtual bool hasEnoughCardsForMatch()
	{
		return false;
	}

	/// <summary>
	/// Called at the start of every match, before the decks are picked.
	/// </summary>
	public virtual void randomCard_InitForNewCardGame()
	{
	}

	/// <summary>
	/// The card the auto-picker puts next into deckIn, or null when none can be used.
	/// </summary>
	public virtual cCardData randomCard_PickNextForDeck(cCardDeck_GameObject deckIn)
	{
		return null;
	}

	public virtual int getQuantityOwned(cCardData cardIn)
	{
		return 0;
	}

	public virtual bool modify_AddCard(cCardData cardIn)
	{
		return false;
	}

	public virtual bool modify_RemoveCard(cCardData cardIn)
	{
		return false;
	}

	/// <summary>
	/// For the take-a-card prompt: whether this side won cardIn from the player earlier, and
	/// whether it is one of this side's own unique cards.
	/// </summary>
	public virtual void getInformationAboutCard(cCardData cardIn, out bool wasCollectedFromPlayer, out bool isUniqueCard)
	{
		wasCollectedFromPlayer = false;
		isUniqueCard = false;
	}
}
