/// <summary>
/// Runs Trelnin's card exchange, keyed on switch 669 and card_HasBeaten. Before a win he suggests a
/// game. After a win, while switch 669 is unset, his last line sets the switch and gives one
/// crystal bean. After that he has a single line. autoOpenDialogueAfterCardGameFinished is true
/// only between winning and the switch being set. The pre-game override always returns true,
/// whether or not a match starts.
/// </summary>
public class cDia_CardNPC_Trelnin : cDia
{
    protected override void diaConstruct_Entry()
    {
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        if (!this.switchCheck(669))
        {
            if (!base.card_HasBeaten(DBCharacterTQ.rCardNPC_Trelnin))
            {
                this.add("Hmm... I suppose.... there's nothing... left... to do....", null);
                this.add("...Except...", null);
                this.add("We should... play... " + aCardgameNameWithColor + "?", null);
                return;
            }
            this.add("OH... You... Won... " + aCardgameNameWithColor + "....", null);
            this.add("Here... Take... This...", null);
            // crSwitchProcess(669) carries the crystal bean crItemGive as its next action, so both
            // depend on reaching this final line.
            this.add("I could... Never... Never.... Use it...", null).action_Set(cAction.crSwitchProcess(669, cAction.crItemGive(DBItem.mDefaultItemCrystalBean, 1, null)));
            return;
        }
        else
        {
            this.add("We... play..." + aCardgameNameWithColor + "?", null);
            return;
        }
    }

    public override bool autoOpenDialogueAfterCardGameFinished()
    {
        // The win-and-switch-unset check stops the reward dialogue from reopening after later
        // matches.
        return base.card_HasBeaten(DBCharacterTQ.rCardNPC_Trelnin) && !this.switchCheck(669);
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        cCardInventory_Player mCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory_CharacterUnique mCardInventory2 = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        // Without enough cards, a message is added and true is returned. No cutscene event is
        // added, so no match starts.
        if (!mCardInventory.hasEnoughCardsForMatch())
        {
            this.add("You dont.... have enough.... cards.... you need... " + 9 + " cards...", null);
            return true;
        }
        this.add("Let's play.... " + aCardgameNameWithColor + "...!", null);
        // Two optional lines, one when his container holds any card and one when he holds cards
        // collected from the player.
        if (mCardInventory2.mContainer_Card_Total > 0)
        {
            this.add(cTextCol.blueIce("I have.... shiny... card...."), null);
        }
        if (mCardInventory2.mContainer_Card_CollectedFromPlayer_Total > 0)
        {
            this.add(cTextCol.goldOrange("I have... some of... your cards..."), null);
        }
        this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
        return true;
    }
}
