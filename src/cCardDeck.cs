/// <summary>
/// Deck sizes of the card game.
/// </summary>
public static class cCardDeck
{
	public const int TOTAL_MAX_ONE_PLAYER = cCardGameManager.MAX_CARDS_IN_DECK;
}
