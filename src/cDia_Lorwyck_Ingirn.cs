/// <summary>
/// Gives a card player's lines, which take over from the generic card-game dialogue until this
/// NPC's quest is complete. The entry lines themselves depend only on the quest stage. Not started:
/// the quest starts with a demand to win a set number of games. Stage 0: the player's win count is
/// checked, and the quest moves to stage 1 when it is enough. Past stage 0: an invitation to play.
/// </summary>
public class cDia_Lorwyck_Ingirn : cDia
{
    /// <summary>
    /// Returning true stops the generic card dialogue. While the quest is incomplete, this builds
    /// the entry dialogue itself and returns true; once complete, it returns false and the generic
    /// card flow runs.
    /// </summary>
    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string cardGameName = cLanguage.CARDGAME_NAME.mNameWithColor;
        cCardInventory_Player playerCardIventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory_CharacterUnique npcCardIventory = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;

        //overrode because priortity. We want the quest to show FIRST and before generic card playing dialogue, regardless of player card stats or stat requirements.

        if (!questComplete())
        {
            // Builds the quest lines in place of the card dialogue, which is why the early return
            // must follow this call.
            diaConstruct_Entry();
            return true;
        }


        return false;
    }

    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            add("My body feels weak...");
        }
        else
        {
            cItemData itm0 = DBItemTQ.rCooking_FriedRatTailSalad;
            cPOIData poi0 = DBPOITQ.rDungeon_YorgunMine;
            cCharacterData cha0 = DBCharacterTQ.rFirlun_Hoppson;
            cSkillData sk0 = DBSkillTQ.rCraft_ArmourSmith;

            string cardGameName = cLanguage.CARDGAME_NAME.mNameWithColor;
            cCardInventory_Player playerCardIventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
            cCardInventory_CharacterUnique npcCardIventory = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;

            // Used both in the spoken requirement and in the check, so the text and the threshold
            // stay in step.
            int numGamesToWin = 100; 

            //q0 - not started
            if (questNotStarted(mQuestRelated))
            {
                add("Hey there! Have you heard about " + cardGameName + "?");
                add("Of course you have...");
                add("Well, I am what some people would describe as a \"Pro\", so if you want to play with me then you'll be disappointed...");
                add("I ONLY play with other \"Pro\" players.");
                // The quest starts as this last line is reached, so the next visit takes the
                // stage-0 branch.
                add("Talk to me when you've won over " + numGamesToWin + " games of " + cardGameName + " and I suppose I'll entertain you card requests...").action_Set(cAction.crQuest_Start(mQuestRelated));

            }
            else
            {
                if (questCheck(mQuestRelated, 0))
                {
                    add("So, what will it be? Will you be a \"Pro\" at " + cardGameName + " like me, or will you always settle for being low-tier?");
                    add("I asked you to prove you've won over " + numGamesToWin + " games... Let's see...");

                    int currentNumGamesWonByPlayer = 0;
                    // Besides the yes/no result, the player's current win count comes back through
                    // the out parameter; it is set to 0 first and used in the failure line.
                    if (card_HasWonOverXGames(numGamesToWin, out currentNumGamesWonByPlayer))
                    {
                        add("Oh wow! Looks like you've won loads of games!");
                        add("Well, I bow my card to you, " + cardGameName + " master!");
                        add("But... You have still yet to defeat a TRUE \"Pro\" - ME!");
                        // Moves the quest to stage 1, after which the card override returns false
                        // only once questComplete() reports true.
                        add("Come back when you're ready!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
                    }
                    else
                    {
                        // Reports the count from card_HasWonOverXGames, for example "You've only
                        // won 37 games".
                        add("Ha, just like I thought. You've only won " + currentNumGamesWonByPlayer + " games of " + cardGameName + "!");
                        add("Get going, you need to win, more!");
                        add("Come back when you're a true \"Pro\", like me!");
                    }
                }
                else
                {
                    // Reached for any stage other than 0 once the quest has started.
                    add("Ah! A \"Pro\" " + cardGameName + " player, like me!");
                    add("I bet you have some good cards for me to steal!");
                    add("Let's play some time!");
                }
            }
        }
    }
}
