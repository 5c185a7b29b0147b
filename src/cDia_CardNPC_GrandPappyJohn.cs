/// <summary>
/// Runs Grand Pappy John's final card challenge, keyed on card_HasBeaten and switch 666. Before a
/// win he dares the player. After a win, while switch 666 is unset, his last line unlocks the Beat
/// Grandpappy John achievement and sets the switch. After that he only repeats a victory speech.
/// autoOpenDialogueAfterCardGameFinished is true only in the window between winning and the switch
/// being set.
/// </summary>
public class cDia_CardNPC_GrandPappyJohn : cDia
{
    protected override void diaConstruct_Entry()
    {
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        // Switch 666 is checked first, so once it is set, the victory speech repeats whatever
        // happens in later matches.
        if (!this.switchCheck(666))
        {
            if (!base.card_HasBeaten(DBCharacterTQ.rCardNPC_GrandPappyJohn))
            {
                this.add("HUuuuhHUUUUUHRRR You made it to mee!", null);
                this.add("HU HUH UH UHh HU!", null);
                this.add("WELLLL you wanting to play " + aCardgameNameWithColor + "??? HUHUHHUH!", null);
                this.add("You WON'T WIN!", null);
                return;
            }
            this.add("YoU WON'T WIN! YOU WONT WIN!", null);
            this.add("HUHHHUH UH UHUH UH!", null);
            this.add("OH... You won...", null);
            this.add("HUH HUH UHRHURH HUHRRRR YOU WON!", null);
            // crUnlockAchievement carries crSwitchProcess(666) as its chained action. Both are
            // tied to the last line, so the achievement and the switch come together.
            this.add("HUUURURURRUR YOU WON!!!!", null).action_Set(cAction.crUnlockAchievement(DBAchievementTQ.aCard_BeatGrandpappyJohn, cAction.crSwitchProcess(666, null)));
            return;
        }
        else
        {
            this.add("HUHUHUHUH HUHHUHUHUH YOU WON!", null);
            this.add("HURRRRR HURRR YOU WON!", null);
            this.add("SMALL JOHNS BIG JOHNS MEDIUM JOHNS YOU WON US ALLL HURHURHRURURH HUURRRRR", null);
            this.add("You... are... the... biggest... John!", null);
            return;
        }
    }

    public override bool autoOpenDialogueAfterCardGameFinished()
    {
        // Same window rule as the other card characters: beaten, and switch 666 not yet set.
        return base.card_HasBeaten(DBCharacterTQ.rCardNPC_GrandPappyJohn) && !this.switchCheck(666);
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        cCardInventory_Player mCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory_CharacterUnique mCardInventory2 = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        // Without enough player cards, the method returns true after one line and adds no cutscene
        // event, so the match does not start.
        if (!mCardInventory.hasEnoughCardsForMatch())
        {
            this.add("HUHUHUH H UHUH YOU need at least " + 9 + " cards to play HUHUHUH!!", null);
            return true;
        }
        this.add(cTextCol.goldOrange("HURRR HURRR LETS GO!"), null);
        this.add("HURRR HURRR You wanna play?", null);
        this.add("HURRRR LETS GO!", null);
        // His container totals decide two optional lines: any card at all, and any cards collected
        // from the player.
        if (mCardInventory2.mContainer_Card_Total > 0)
        {
            this.add(cTextCol.blueIce("HUUHRUHRUH I GOT MA SHINY!"), null);
        }
        if (mCardInventory2.mContainer_Card_CollectedFromPlayer_Total > 0)
        {
            this.add(cTextCol.goldOrange("HURRR HURRR I GOT YOUR CARDS!"), null);
        }
        this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
        return true;
    }
}
