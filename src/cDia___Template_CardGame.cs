/// <summary>
/// Gives a revived character one line and otherwise a fixed set of lines. Before card play, a
/// player who has not beaten the character rAshwick_AMourey, or whose inventory fails
/// hasEnoughCardsForMatch, gets lines and no card game cutscene. Otherwise coloured lines depending
/// on the character's card totals are added and the card game cutscene event is queued.
/// </summary>
public class cDia___Template_CardGame : cDia {



    protected override void diaConstruct_Entry() {
        if ( character_HasJustBeenRevived() ) {
            add("XXXX");
            return;
        }
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
    }



    /// <summary>
    /// Returns true on every path, including after queuing the cutscene.
    /// </summary>
    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue() {
        string lGameStr = cLanguage.CARDGAME_NAME.mNameWithColor;
        cCardInventory_Player lPlayerInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory_CharacterUnique lAmouryInventory = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        if ( card_HasBeaten( DBCharacterTQ.rAshwick_AMourey ) == false ) {
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            return true;
        }
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        if ( lPlayerInventory.hasEnoughCardsForMatch() == false ) {
            add("It looks like you don't have enough cards to play " + lGameStr + "...");
            // The 9 here is only text; the real threshold is decided by hasEnoughCardsForMatch.
            add("You need at least 9 cards to play!");
            return true;
        }
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        // Adds one line only when the character holds any cards, and another only when any were
        // collected from the player.
        if ( lAmouryInventory.mContainer_Card_Total > 0 ) {
            add(cTextCol.blueIce("XXXXXXXXXX"));
        }
        if ( lAmouryInventory.mContainer_Card_CollectedFromPlayer_Total > 0 ) {
            add(cTextCol.goldOrange("XXXXXXXXXX"));
        }
        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
        return true;
    }


}
