/// <summary>
/// Runs Loviebun's card reward, keyed on switch 670 and card_HasBeaten. Before a win she asks for a
/// game. After a win, while switch 670 is unset, her last line sets the switch and gives five
/// scrolls. Once the switch is set, only the greeting repeats. The pre-game override always returns
/// true.
/// </summary>
public class cDia_CardNPC_Loviebun : cDia
{
    protected override void diaConstruct_Entry()
    {
        // A revived character gets only "Uwap!" and returns before any switch check.
        if (this.character_HasJustBeenRevived())
        {
            this.add("Uwap!", null);
            return;
        }
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        if (!this.switchCheck(670))
        {
            if (!base.card_HasBeaten(DBCharacterTQ.rCardNPC_Loviebun))
            {
                this.add("Uwap uwap! Uwappp!", null);
                this.add("Uwappp! Let's play " + aCardgameNameWithColor + "! Uwap!", null);
                this.add("If you win, I give you prize! Uwap uwap!", null);
                return;
            }
            this.add("Uwappp Uwappp! You won!", null);
            // crSwitchProcess(670) starts a chain of five crItemGive actions, one each of the Str,
            // Dex, End, Itl and Wis scrolls. Each action is nested as the next action of the one
            // before.
            this.add("Uwap uwap!! Take these!", null).action_Set(cAction.crSwitchProcess(670, cAction.crItemGive(DBItemTQ.rScroll_Str, 1, cAction.crItemGive(DBItemTQ.rScroll_Dex, 1, cAction.crItemGive(DBItemTQ.rScroll_End, 1, cAction.crItemGive(DBItemTQ.rScroll_Itl, 1, cAction.crItemGive(DBItemTQ.rScroll_Wis, 1, null)))))));
            return;
        }
        else
        {
            this.add("Uwap uwap! Uwappp!", null);
            this.add("Uwappp! Let's play " + aCardgameNameWithColor + "! Uwap!", null);
            return;
        }
    }

    public override bool autoOpenDialogueAfterCardGameFinished()
    {
        // Opens the reward automatically after a match only when she is beaten and switch 670 is
        // unset.
        return base.card_HasBeaten(DBCharacterTQ.rCardNPC_Loviebun) && !this.switchCheck(670);
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        cCardInventory_Player mCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory_CharacterUnique mCardInventory2 = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        this.add("Uwap Uwap UWAPP!", null);
        // The opening "Uwap" line is added before the card check. Without enough cards she adds
        // one more line and returns true with no match.
        if (!mCardInventory.hasEnoughCardsForMatch())
        {
            this.add("UWapp you don't have enough cards to play " + aCardgameNameWithColor + "...", null);
            return true;
        }
        this.add("Uwapp", null);
        this.add("UWAPPPP!", null);
        // Extra lines for any shiny card in her container and for any cards she holds from the
        // player.
        if (mCardInventory2.mContainer_Card_Total > 0)
        {
            this.add(cTextCol.blueIce("Uwappp I have a shiny!"), null);
        }
        if (mCardInventory2.mContainer_Card_CollectedFromPlayer_Total > 0)
        {
            this.add(cTextCol.goldOrange("Uwap Uwap I have some of your cards!"), null);
        }
        this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
        return true;
    }
}
