/// <summary>
/// Runs Big John's card challenge as three states, keyed on card_HasBeaten and switch 665. Before a
/// win he issues the challenge. After a win, while switch 665 is unset, he gives the back-room
/// speech, whose last line sets the switch. After that he has a single line.
/// autoOpenDialogueAfterCardGameFinished is true only in the middle state, so the speech opens
/// right after the winning match. The pre-game override always returns true, which suppresses the
/// generic card-game dialogue.
/// </summary>
public class cDia_CardNPC_BigJohn : cDia
{
    protected override void diaConstruct_Entry()
    {
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        // Switch 665 is checked before the win, so once it is set, later wins or losses no longer
        // matter for his entry text.
        if (!this.switchCheck(665))
        {
            if (!base.card_HasBeaten(DBCharacterTQ.rCardNPC_BigJohn))
            {
                this.add("Ahahaha what are you doing 'ere kid??? I'm BIIIGGG John!", null);
                this.add("The only people that are allowed in 'ere are BIIIIIG John people like meeee! Because I'm a BIIIIIIG JOHN!", null);
                this.add("Wait... HAHAHA! Does that mean... You actually beat all ma brother Johns at " + aCardgameNameWithColor + "?", null);
                this.add("aHAhahahahAHA AHHAHAAHA! No way! That's BIIIIIG of you!!!", null);
                this.add("Well now, now you gotta face mee!!! THE BIGGGG JOHN!", null);
                this.add("Try and win if you want... you WON'T! HAHAHAHA", null);
                this.add("Beat me and... I'll let you in that back room! HAHAHA!", null);
                return;
            }
            this.add("Aha ha!", null);
            this.add("Aha ha... wait, what? YOU BEAT ME? YOU BEAT BIIIIIG MEEE?", null);
            this.add("Well that makes me SO ANGEEEERRRYYYYY hahahahahaha", null);
            this.add("Just kiddin', pal! AHAHAHA!", null);
            this.add("I'm BIIIG John! Shoulda seen the look on ya face!", null);
            this.add("Ya couldn't take me in a fight, I'm BIIIIG! HAhahaha!", null);
            this.add("...", null);
            this.add("Anyway, I said I'd let ya in the back room, well, here ya go!", null);
            // crSwitchProcess is attached to the last line, so switch 665 is only set if the
            // player reads through the whole speech.
            this.add("I wouldn't go in there though... HAHAHAHAH! If you know what's good for ya...", null).action_Set(cAction.crSwitchProcess(665, null));
            return;
        }
        else
        {
            this.add("Ohhhh I'm BIGGGG! I'm BIIIIG JOHN!", null);
            return;
        }
    }

    public override bool autoOpenDialogueAfterCardGameFinished()
    {
        // True exactly when he has been beaten and switch 665 is still unset. For example, it is
        // true after the first win and false on every visit after the speech sets the switch.
        return base.card_HasBeaten(DBCharacterTQ.rCardNPC_BigJohn) && !this.switchCheck(665);
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        cCardInventory_Player mCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory_CharacterUnique mCardInventory2 = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        // Without enough cards, he adds a taunt and returns true without adding the cutscene
        // event, so no match starts and the generic dialogue is still blocked.
        if (!mCardInventory.hasEnoughCardsForMatch())
        {
            this.add("YA DON'T HAVE ENOUGH CARDSSSS TO PLAY " + aCardgameNameWithColor + "!", null);
            this.add("AHAHAHAhahahaa!", null);
            return true;
        }
        this.add("Ohhh OHHH I'm BIIIIG! Ya really wanna piece of this??", null);
        this.add("You think you can HANDLE THISSS??? I'm BIIIG John!!!", null);
        this.add("LET'S PLAY!", null);
        // The two warnings depend on his own inventory: any card in his total container, and any
        // cards he has collected from the player. Either, both or neither may show.
        if (mCardInventory2.mContainer_Card_Total > 0)
        {
            this.add(cTextCol.blueIce("I Still GOT ma BIIIG SHINY!"), null);
        }
        if (mCardInventory2.mContainer_Card_CollectedFromPlayer_Total > 0)
        {
            this.add(cTextCol.goldOrange("I STILL got YA CARDSSS PAL!"), null);
        }
        // The cutscene event is added after all the lines, so the match begins once the pre-game
        // talk ends.
        this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
        return true;
    }
}
