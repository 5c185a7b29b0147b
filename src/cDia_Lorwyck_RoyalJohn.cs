/*
 * Gives one of the John brothers fixed chat and gates the card game. The card-game hook refuses
 * play until the player has beaten the brother named by rCoulstell_SmallJohn. After that it
 * refuses if the player's deck is too small for a match, and otherwise adds taunts and queues the
 * card game cutscene event.
 */
using System.Linq;

public class cDia_Lorwyck_RoyalJohn : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("Ohhh hahaha that stung!", null);
            this.add("Come back anotha time will ya?", null);
            return;
        }
        // The coloured card game name is read once and reused in the chat line.
        string mNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        this.add("Ooh it's right posh 'round 'ere pal!", null);
        this.add("But ya still gotta keep ya wits about ya, hahaha!", null);
        this.add(string.Concat(new string[] { "If you didn't know, us John brothers are somma the best ", mNameWithColor, " players around!" }), null);
        this.add("We don't just play anyone though...", null);
        this.add("Ahahaha!", null);
    }

    /// <summary>
    /// Returns true on every path, including after queuing the match.
    /// </summary>
    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string mNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        cCardInventory_Player mCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory_CharacterUnique mCardInventory2 = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        if (!this.card_HasBeaten(DBCharacterTQ.rCoulstell_SmallJohn))
        {
            this.add(string.Concat(new string[] { "What? I can't play ", mNameWithColor, " with ya!" }), null);
            this.add("Ya aint good enough, pure fact!", null);
            this.add("Hahahaha!", null);
            this.add(string.Concat(new string[] { "Come back when ya beaten ma brother, ", DBCharacterTQ.rCoulstell_SmallJohn.getName(), ", then I'll show ya!" }), null);
            return true;
        }
        this.add("Beat " + DBCharacterTQ.rCoulstell_SmallJohn.getName() + " did ya?", null);
        this.add("Well I won't be so easy, ha!", null);
        // This is checked only after the win check passes, so a player who has not beaten the
        // brother never hears about card count.
        if (!mCardInventory.hasEnoughCardsForMatch())
        {
            this.add("Ya don't got enough cards to play " + mNameWithColor + ", pal! Off with ya!", null);
            return true;
        }
        this.add("Let's go then!", null);
        this.add("Let's GOOOO then pal!", null);
        // Each extra taunt depends on its own counter on the character's card inventory, so both
        // can show, or neither when both counts are zero.
        if (mCardInventory2.mContainer_Card_Total > 0)
        {
            this.add(cTextCol.blueIce("Let's gOOOO I got ma shiny!"), null);
        }
        if (mCardInventory2.mContainer_Card_CollectedFromPlayer_Total > 0)
        {
            this.add(cTextCol.goldOrange("Let's GOOOooo I still got ya cards! Ahahaha"), null);
        }
        this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
        return true;
    }
}
