/*
 * Gives one card-game opponent a short greeting and a gate in front of the card game. The
 * card-game hook first requires a card win for each of seven settlements, five of them checked
 * with a named character. If any win is missing, it lists those settlements and stops. Next it
 * requires enough cards for a match, then warns about the opponent's card totals and adds the
 * card-game cutscene event. Every path returns true.
 */
using UnityEngine;

public class cDia_Coulstell_SmallJohn : cDia
{
    protected override void diaConstruct_Entry()
    {
        //early game help
        if (character_HasJustBeenRevived())
        {
            add("Ohohohoh what happened?");
            add("Come back some other time, ohhhh!");
            // Returning here skips the card-game invitation for a revived character.
            return;
        }
        string cardGameMode = cLanguage.CARDGAME_NAME.mNameWithColor;
        add("Ooooh you reached all the way up 'ere, oh?");
        add("We the champs at " + cardGameMode + " up 'ere, oh!");
        add("OOooohhhohoh you should play me some time!");
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string cardGameMode = cLanguage.CARDGAME_NAME.mNameWithColor;
        //resources
        cCardInventory_Player playerCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory_CharacterUnique npcCardInventory = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;

        //normal
        if (!card_HasBeaten(DBPOITQ.rSettlement_Ashwick, DBCharacterTQ.rAshwick_MediumJohn) ||
            !card_HasBeaten(DBPOITQ.rSettlement_Firlun, (cCharacterData)null) ||
            !card_HasBeaten(DBPOITQ.rSettlement_Elmson, (cCharacterData)null) ||
            !card_HasBeaten(DBPOITQ.rSettlement_Rhunden, DBCharacterTQ.rRhunden_SizeableJohn) ||
            !card_HasBeaten(DBPOITQ.rSettlement_Holdune, DBCharacterTQ.rHoldune_HotJohn) ||
            !card_HasBeaten(DBPOITQ.rSettlement_LorwyckCastle, DBCharacterTQ.rLorwyck_RoyalJohn) ||
            !card_HasBeaten(DBPOITQ.rSettlement_Coulstell, DBCharacterTQ.rCoulstell_SmallJohn))
        {
            // Builds a list of the settlements whose check failed, in the fixed order below. The
            // separator is added only once the text is non-empty, so with only Holdune and
            // Coulstell unbeaten it reads their two dialogue names joined by ", ".
            string dialgoue_text = "";
            if (!card_HasBeaten(DBPOITQ.rSettlement_Ashwick, DBCharacterTQ.rAshwick_MediumJohn))
            {
                dialgoue_text += (dialgoue_text != "" ? ", " : "")  + DBPOITQ.rSettlement_Ashwick.getNameForDialogue();
            }
            // Firlun and Elmson are checked with a null character, the same arguments as in the
            // gate above, so the list matches the gate.
            if (!card_HasBeaten(DBPOITQ.rSettlement_Firlun, (cCharacterData)null))
            {
                dialgoue_text += (dialgoue_text != "" ? ", " : "") + DBPOITQ.rSettlement_Firlun.getNameForDialogue();
            }
            if (!card_HasBeaten(DBPOITQ.rSettlement_Elmson, (cCharacterData)null))
            {
                dialgoue_text += (dialgoue_text != "" ? ", " : "") + DBPOITQ.rSettlement_Elmson.getNameForDialogue();
            }
            if (!card_HasBeaten(DBPOITQ.rSettlement_Rhunden, DBCharacterTQ.rRhunden_SizeableJohn))
            {
                dialgoue_text += (dialgoue_text != "" ? ", " : "") + DBPOITQ.rSettlement_Rhunden.getNameForDialogue();
            }
            if (!card_HasBeaten(DBPOITQ.rSettlement_Holdune, DBCharacterTQ.rHoldune_HotJohn))
            {
                dialgoue_text += (dialgoue_text != "" ? ", " : "") + DBPOITQ.rSettlement_Holdune.getNameForDialogue();
            }
            if (!card_HasBeaten(DBPOITQ.rSettlement_LorwyckCastle, DBCharacterTQ.rLorwyck_RoyalJohn))
            {
                dialgoue_text += (dialgoue_text != "" ? ", " : "") + DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue();
            }
            if (!card_HasBeaten(DBPOITQ.rSettlement_Coulstell, DBCharacterTQ.rCoulstell_SmallJohn))
            {
                dialgoue_text += (dialgoue_text != "" ? ", " : "") + DBPOITQ.rSettlement_Coulstell.getNameForDialogue();
            }
            add("Ohohoh! I can't play " + cardGameMode + " with ya yet!");
            add("You gotta beat EVERYONE in " + dialgoue_text + " before we play!");
            add("Ohohohoh! Make sure ya beat everyone! Except ma John brothers of course...");
            // Returning true keeps the generic card dialogue from running while the player is
            // still gated.
            return true;
        }
        add("Ohoohhh you're good at cards!");
        // Checked only after every settlement is beaten; with too few cards the method returns
        // true without starting a game.
        if (!playerCardInventory.hasEnoughCardsForMatch())
        {
            add("Ooooohhh you don't have enough cards to play " + cardGameMode + "!");
            return true;
        }
        add("Let's play! Ohohohoh!");
        // The two warnings are independent, so either, both or neither can show.
        if (npcCardInventory.mContainer_Card_Total > 0)
        {
            add(cTextCol.blueIce("Oohohoh don't take ma shiny!"));
        }
        if (npcCardInventory.mContainer_Card_CollectedFromPlayer_Total > 0)
        {
            add(cTextCol.goldOrange("Oohohoh I still got some of ya cards!"));
        }
        this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
        return true;
    }
}
