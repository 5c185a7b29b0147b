/// <summary>
/// Copies a deck's card data into a stored array: either only the cards picked so far or every card
/// slot in the deck. mHasData and mCardsInDeck mark how many entries are valid.
/// </summary>
public class cDeckPlayerPreset
{
    public bool mHasData;
    public int mCardsInDeck;
    public cCardData[] mCardData;

    public void resetForNewGame()
    {
        mHasData = false;
        mCardsInDeck = 0;
    }

    public void copyFrom(cCardDeck_GameObject deckIn,
        bool useTotalAsPickingCardsTotal)
    {
        resetForNewGame();
        if (mCardData == null)
        {
            // Capacity is fixed at nine on first use, so the copied count must not exceed nine.
            mCardData = new cCardData[9];
        }
        if (useTotalAsPickingCardsTotal)
        {
            for (int i = 0; i < deckIn.mPickingCards_TotalPicked; i++)
            {
                mCardData[i] = deckIn.mCards[i].mCardData;
            }
            mCardsInDeck = deckIn.mPickingCards_TotalPicked;
        }
        else
        {
            for (int i = 0; i < deckIn.mCards.Length; i++)
            {
                mCardData[i] = deckIn.mCards[i].mCardData;
            }
            mCardsInDeck = deckIn.mCards.Length;
        }
        mHasData = true;
    }
}
