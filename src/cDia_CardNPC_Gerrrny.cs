/// <summary>
/// Runs Gerrrny's card reward, keyed on card_HasBeaten and switch 668. After a win, while the
/// switch is unset, he gives a speech whose last line sets switch 668 and grants one crystal bean.
/// The not-yet-beaten text and the already-rewarded text are the same three lines.
/// autoOpenDialogueAfterCardGameFinished is true only between the win and the switch being set. The
/// pre-game override always returns true.
/// </summary>
public class cDia_CardNPC_Gerrrny : cDia
{
    protected override void diaConstruct_Entry()
    {
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        cCardInventory_Player mCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory_CharacterUnique mCardInventory2 = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        if (!this.switchCheck(668))
        {
            // This branch only runs while switch 668 is unset, so the crystal bean can be given at
            // most once through this path.
            if (base.card_HasBeaten(DBCharacterTQ.rCardNPC_Gerrrny))
            {
                this.add("Opppoppp opppppooo " + aCardgameNameWithColor + "!", null);
                this.add("Ooooopooo po pooo poo po " + DBItem.mDefaultItemCrystalBean.getName() + "!", null);
                // The action chains crSwitchProcess(668) with crItemGive, passed as its next
                // action, so both run from the final line.
                this.add("Oppo ppopp!", null).action_Set(cAction.crSwitchProcess(668, cAction.crItemGive(DBItem.mDefaultItemCrystalBean, 1, null)));
                return;
            }
            this.add("Ooopppoo Oppooo..", null);
            this.add("Oppoooo......" + aCardgameNameWithColor + "...?", null);
            this.add("Oppooo pooooo " + aCardgameNameWithColor + "!", null);
            return;
        }
        else
        {
            this.add("Ooopppoo Oppooo..", null);
            this.add("Oppoooo......" + aCardgameNameWithColor + "...?", null);
            this.add("Oppooo pooooo " + aCardgameNameWithColor + "!", null);
            return;
        }
    }

    public override bool autoOpenDialogueAfterCardGameFinished()
    {
        // Opens the reward dialogue automatically after a match only while he is beaten and switch
        // 668 is unset.
        return base.card_HasBeaten(DBCharacterTQ.rCardNPC_Gerrrny) && !this.switchCheck(668);
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        cCardInventory_Player mCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory_CharacterUnique mCardInventory2 = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        // The greeting lines come before the card check, so they appear even when the player lacks
        // the cards to play.
        this.add("Ooppopopopp " + aCardgameNameWithColor + "!", null);
        this.add("OOOooopoppp ooppp", null);
        // When the player lacks enough cards, the count text is added and true is returned with no
        // cutscene, so no match starts.
        if (!mCardInventory.hasEnoughCardsForMatch())
        {
            this.add("OoOOOPOPP OPO POP OPOP You " + 9 + " cards to play OPOPPOP!!", null);
            return true;
        }
        this.add("Oooooppp", null);
        // Shows a shiny-card line if his container holds any card, and a separate line if he holds
        // cards taken from the player.
        if (mCardInventory2.mContainer_Card_Total > 0)
        {
            this.add(cTextCol.blueIce("Ooopopopo SHINY CARD!"), null);
        }
        if (mCardInventory2.mContainer_Card_CollectedFromPlayer_Total > 0)
        {
            this.add(cTextCol.goldOrange("OPO POP OP I have your cards!"), null);
        }
        this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
        return true;
    }
}
