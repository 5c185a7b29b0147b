/// <summary>
/// Builds a creature-shop keeper's dialogue and a quest that rewards having a level 50 creature in
/// the party. Entry picks lines by the character's state in a fixed order. At work it offers shop,
/// quest (while not complete) and farewell choices, and diaConstruct_Quest builds the quest branch.
/// That method starts the quest on the first visit. At stage 0 it calls
/// specialCheck_HasLevel50Creature to choose between the reward, which sets stage 1, and a refusal.
/// Each hideDialogueBox followed by wait(0.5f) puts a short pause between lines.
/// </summary>
public class cDia_Holdune_Mundurl : cDia
{
    public bool specialCheck_HasLevel50Creature()
    {
        // Guards against the dialogue manager having no player entity. With none there is no
        // party, so the check fails.
        cPlayerData playerData = cDialogueManager.mSource_PlayerEntity != null ? cDialogueManager.mSource_PlayerEntity.mPlayerData : null;
        if (playerData == null) return false;

		// Only the first mCreatureParty_EntityList_Total slots are scanned, and null, inactive and
		// dead entries are skipped. For example, an inactive level 60 creature followed by an
		// active level 50 creature returns true on the second.
		for (int i = 0; i < playerData.mCreatureParty_EntityList_Total; i++)
		{
			if (playerData.mCreatureParty_EntityList[i] == null) continue;
			if (!playerData.mCreatureParty_EntityList[i].mIsActive) continue;
			if (playerData.mCreatureParty_EntityList[i].mIsDead) continue;
			// The comparison is inclusive: level 50 passes and 49 does not.
			if (playerData.mCreatureParty_EntityList[i].mCreaturePartyData.mLevel >= 50) return true;
		}

        return false;
    }

    protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			@add("...Feels like something strange just happened...");
			return;
		}
		
		if (character_IsAtWork())
		{
			@add("I'm here!");
			@add("Ready to sell all things creature-like!");

			cDiaNode ChoicesNode;
			choice_Setup(out ChoicesNode, "How are you?");
			addChoice_Shop(ChoicesNode, mShopRelated);

			if (questNotComplete(mQuestRelated))
			{
				addChoice(ChoicesNode, mQuestRelated.getNameForDialogueChoice());
				addDiaConstructFunction(diaConstruct_Quest);
			}

			addChoice(ChoicesNode, "Goodbye!");
			@add("Oh, oh! Goodbye too!");

			return;
		}
		
		if (character_IsAtHome())
		{
			@add("I'm here! ... At.. At home...");
			@add("I'm a little nervous around new faces, sorry...");
			@add("Please... um, excuse me...");
			return;
		}
		
		if (character_IsAtLeisure())
		{
			@add("I... I'm here!");
			@add("Did... did you already know that?");
			@add("Sorry... I sometimes worry people don't notice me...");
			return;
		}
		
		if (character_IsWalking_ToWork())
		{
			@add("I... I'm just on my way to work...");
			@add(".... Thanks.... Thank you... erm, yeah, thank you...");
			return;
		}

		if (character_IsWalking_ToHome())
		{
			@add("On my way home... Ohh..");
			@add("Um...");
			return;
		}
		
		if (character_IsWalking_ToLeisure())
		{
			@add("Er... I don't really know what to say...");
			@add("...Hello...");
			return;
		}
	}

	private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		if (questNotStarted(mQuestRelated))
		{
            firstNode = @add("Oh.. erm, yeah! You want to show me how far you've progressed in your Creature skills?");

            @add("Um... Well, I've been told to incentivise anyone who wants to dabble in Creature taming!");
            @add("....It's good for business you see...");
            hideDialogueBox();
			wait(0.5f);

            @add("So um, if you can show me a Creature that is Level 50....");
            @add("I can give you a reward... I think?");
            @add("Come and speak to me with a level 50 Creature in your party!")
            .action_Set(cAction.crQuest_Start(mQuestRelated));

            return;
        }

        if (questCheck(mQuestRelated, 0))
        {
            firstNode = @add("So um... Are you ready?");
            @add("Lets see if you have a Level 50 Creature in your party...");

            // Unlike the item quests, this stage offers no choice: the check picks the branch
            // directly.
            if (specialCheck_HasLevel50Creature())
			{
				@add("Uhmm... Oh, wow!");
				@add("Could it be?");
				@add("Yes! You... You do actually have quite a powerful Creature in your party!");
				@add("Wow! You are quite the Creature tamer, eh? Haha...");
				hideDialogueBox();
				wait(0.5f);

				@add("...Sorry, I wasn't laughing at you...");
				@add("Here, please take this reward for your efforts... Thank you...")
				.action_Set(cAction.crQuest_Set(mQuestRelated, 1));
			}
			else
			{
				@add("Uhmmm....");
				@add("I... I don't know how to say this, but... it looks like you don't meet the requirements...");
				hideDialogueBox();
				wait(0.5f);

				@add("...Sorry...");
				hideDialogueBox();
				wait(0.5f);

				@add("Come and speak to me with a level 50 Creature in your party...");
			}
			// The refusal sets no action, so the quest stays at stage 0 and the check runs again
			// next time.
			return;
        }
		
		firstNode = null;
	}
}
