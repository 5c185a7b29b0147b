/// <summary>
/// Builds a card-game fan's dialogue around a shiny-card quest. A revived character says two lines
/// and stops; otherwise the quest stage picks the lines. If the quest is not started, the character
/// offers it and starts it on the last line. At stage 0 the player's shiny cards are checked, and
/// the result either sets stage 1 or gives hints. Any later stage gets a friendly greeting, and the
/// card-game hook replays this entry dialogue until the quest is complete.
/// </summary>
public class cDia_Rhunden_Freeis : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
        {
			add("Ugh, what happened?");
			add("Please come back another time...");
			return;
        }

		string cardGameChoice = cLanguage.CARDGAME_NAME.mNameWithColor;
		// The same count feeds the spoken text and card_HasPlayerGotShinyCards, so the promise and
		// the check stay in step.
		int amountOfShinyCards = 15;

		if (questNotStarted(mQuestRelated))
		{
			add("Hey... Do you know about " + cardGameChoice + "?");
			add("It's a really fun card game!");
			add("I really want to see someone who collects some rare cards...");
			add("Hey...! I've got an idea!");
			add("If you can show me " + amountOfShinyCards + " shiny cards, I'll give you a reward! And I'll play " + cardGameChoice + " with you too!");
			add("I want a challenging opponent!").action_Set(cAction.crQuest_Start(mQuestRelated));
			return;
		}
		if (questCheck(mQuestRelated, 0))
		{
			add("Hey! How's the hunt for the shiny cards?");
			add("Remember, I want to see " + amountOfShinyCards + " shiny cards! Let's have a look at your card collection...");
			// Hiding the box and waiting sit between the collection prompt and the outcome lines.
			hideDialogueBox();
			wait(0.2f);
			if (card_HasPlayerGotShinyCards(amountOfShinyCards))
            {
				add("...Oh wow! You have collected more than " + amountOfShinyCards + " shiny cards!");
				add("That's really impressive...!");
				add("You must be good.... Which is perfect!");
				add("I'll gladly play " + cardGameChoice + " with you now! I like a challenge!");
				add("But here, first things first... I said I'd give you a reward for your efforts...");
				// Setting stage 1 moves later visits past this branch to the closing lines at the
				// end.
				add("Take this as a prize!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
			}
			else
            {
				add("Ah! It looks like you don't have " + amountOfShinyCards + " shiny cards yet...");
				add("Almost everyone carries shiny cards with them, you just need to win them by beating them at " + cardGameChoice + "!");
				add("Come back when you find more shiny cards, and I'll play " + cardGameChoice + " with you too!");
            }

			return;
		}

		add("Shiny card master! You're back!");
		add("We should totally play " + cardGameChoice + " with each other!");
		add("I'm always up for a challenge!");
	}

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
		string cardGameName = cLanguage.CARDGAME_NAME.mNameWithColor;
		cCardInventory_Player playerCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
		cCardInventory_CharacterUnique talkingToCharacterCardInventory = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;

		// While the quest is unfinished, the method replays the quest dialogue and returns true,
		// which keeps the generic card-game lines out. Once it is complete, false lets the generic
		// flow run.
		if (!questComplete())
        {
			diaConstruct_Entry();
			return true;
        }

		return false;
	}
}
