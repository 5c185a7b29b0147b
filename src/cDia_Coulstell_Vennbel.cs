/// <summary>
/// Gates card games with this character behind a quest to own 110 shiny cards. Apart from the
/// revived line, diaConstruct_Entry runs the quest stages in every state. The challenge starts the
/// quest on its last line; stage 0 counts the player's shiny cards and moves to stage 1 when
/// card_HasPlayerGotShinyCards succeeds; later stages invite play. The card-game hook replays this
/// entry dialogue and blocks the generic card dialogue until questComplete() holds, then returns
/// false so the generic behaviour runs.
/// </summary>
public class cDia_Coulstell_Vennbel : cDia
{
    protected override void diaConstruct_Entry()
    {
        //early game help
        if (character_HasJustBeenRevived())
        {
            add("What... what happened to me? Did I die?");
            // This early return also applies when the card-game hook calls this method, so a
            // revived character gives only this line there.
            return;
        }
        //items
        cItemData item_friedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        //pois
        cPOIData poi_mine = DBPOITQ.rDungeon_YorgunMine;
        //characters
        cCharacterData char_firlunHoppson = DBCharacterTQ.rFirlun_Hoppson;
        //skills
        cSkillData skill_armourSmith = DBSkillTQ.rCraft_ArmourSmith;
        //games
        string game_name = cLanguage.CARDGAME_NAME.mNameWithColor;
        //player
        cCardInventory_Player playerCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        //npc
        cCardInventory_CharacterUnique npcCardInventory = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        //misc
        int shinyCardsRequired = 110;
        //status
        if (this.questNotStarted(this.mQuestRelated))
        {
            add("We have some of the best " + game_name + " players up here!");
            add("With that being said, I DO have standards...");
            add("I like to think myself as some connoisseur of cards, if I do say so myself...");
            // The same 110 is passed to card_HasPlayerGotShinyCards, so the text and the check
            // stay in step.
            add("If you want to play against me, you must show me that you've collected over " + shinyCardsRequired + " shiny cards!");
            add("Think you can do it?");
            add("I don't think so...")
                .action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else if (this.questCheck(this.mQuestRelated, 0))
        {
            add("Oh, you're back?");
            add("Are you ready to show me your collection of " + shinyCardsRequired + " shiny cards?");
            add("Let's see...");
            hideDialogueBox();
            wait(0.2f);
            int playerShinyCards;
            // The out count is shown when the check fails; for example, a player with 40 shiny
            // cards is told they have 40.
            if (this.card_HasPlayerGotShinyCards(shinyCardsRequired, out playerShinyCards))
            {
                add("Eh! You've done it! You've collected more than " + shinyCardsRequired + " shiny cards!");
                add("That really is a special accomplishment, truly you must be gifted in the ways of " + game_name + "!");
                add("You know what? I'm impressed.");
                add("Impressed enough to let you play " + game_name + " with me!");
                add("Let's have a game when you're ready!")
                    .action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            }
            else
            {
                add("Ha, it's like I thought.");
                add("You've only got " + playerShinyCards + " shiny cards!");
                add("What a disappointment! Come back to me when you've found " + shinyCardsRequired + " shiny cards, and then we'll talk!");
                add("Better improve your " + game_name + " skills!");
            }
        }
        else
        {
            add("We should play " + game_name + " sometime! Well, all the time!");
            add("Let's play it all the time!");
        }
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        //resources
        string cardGameMode = cLanguage.CARDGAME_NAME.mNameWithColor;
        //player
        cCardInventory_Player playerCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        //npc
        cCardInventory_CharacterUnique npcCardInventory = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        // While the quest is not complete, this rebuilds the entry dialogue, which may start the
        // quest or check the cards. It then returns true so the generic card dialogue is held
        // back.
        if (!this.questComplete())
        {
            this.diaConstruct_Entry();
            return true;
        }
        //normal behvaiour
        return false;
    }
}
