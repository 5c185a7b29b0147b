/// <summary>
/// Runs a cooking delivery quest behind the shopkeeper's at-work choice menu. A revived character
/// says one line, and the other schedule states give fixed lines. At work, the quest choice appears
/// only while the quest is not complete, and diaConstruct_Quest supplies its branch. Inside,
/// players who have not finished the Ashwick cooking quest are turned away before the quest state
/// is looked at. Otherwise the flow runs from offering the quest (not started) to a reminder at
/// stage 0, then a reward at stage 1 that sets stage 2.
/// </summary>
public class cDia_Rhunden_SeasonySam : cDia
{
	/// <summary>
	/// Being able to cook is taken as the DBQuestTQ.rAshwick_Foddy_Food quest being complete.
	/// </summary>
	public bool specialCheck_CanCook()
	{
		return questComplete(DBQuestTQ.rAshwick_Foddy_Food);
	}

	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
        {
			add("Was I... dead?");
			return;
        }

		if (character_IsAtWork())
		{
			add("Splendid vegetables!");
			add("Splendid meals!");

			// CHOICE
			cDiaNode choiceNode;
			choice_Setup(out choiceNode, "What can I help you with?");
			addChoice_Shop(choiceNode, mShopRelated);

			// The quest choice and its construct function are added together, so the function
			// registered right after addChoice builds that choice's branch.
			if (questNotComplete(mQuestRelated))
			{
				addChoice(choiceNode, DBQuestTQ.rRhunden_SeasonySam.getNameForDialogueChoice());
				addDiaConstructFunction(diaConstruct_Quest);
			}

			addChoice(choiceNode, "Goodbye!");
			add("Splendid goodbyes!");

			return;
		}

		if (character_IsAtHome())
		{
			add("Today is splendid!");
			add("My home is splendid!");
			add("My cookery? Splendid!");
			add("Come see my in my splendid shop if you want to chat about cooking!");

			return;
		}

		if (character_IsAtLeisure())
		{
			add("It's my day off day!");
			add("I've decided to spend it doing splendid activites!");
			add("Such as wandering around, loosely. How splendid!");

			return;
		}

		if (character_IsWalking_ToWork())
		{
			add("Walking to my splendid kitchen!");
			return;
		}

		if (character_IsWalking_ToHome())
		{
			add("Walking back to my splendid home!");
			return;
		}

		if (character_IsWalking_ToLeisure())
		{
			add("Why do I keep saying \"splendid\"? I only recently became aware of it...");
			add("Am I annoying?");

			return;
		}
	}

	/// <summary>
	/// As an out parameter, firstNode must be set on every path. Each branch stores the node
	/// returned by its first add, and stages past 1 fall through to null.
	/// </summary>
	private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		cItemData foodToMake = DBItemTQ.rCooking_RoastedMeatSpecial;
		int amountToMake = 3;
		cPOIData locationToGoTo = DBPOITQ.rSettlement_Holdune;
		cCharacterData personToGoTo = DBCharacterTQ.rHoldune_Prylo;
		cSkillData foodSkill = DBSkillTQ.rCraft_Cooking;



        // This gate runs before the stage checks. A player without the cooking prerequisite gets
        // the refusal whatever state this quest is in.
        if (!specialCheck_CanCook())
        {
			firstNode = add("I have a splendid request for someone who knows a bit about cooking...");
			add("I can't really ask someone like you about it sorry!");
			add("If you learn how to cook, please come see me, I have some splendid work for you!");

			return;
		}



        if (questNotStarted(mQuestRelated))
		{
			firstNode = add("I have a splendid request for someone who knows a bit about cooking...");
			add("I think you fit that criteria... how splendid!");
			add("I need someone who can cook " + foodToMake.getName_WithQuantity(amountToMake) + " and deliver them to someone in " + locationToGoTo.getNameForDialogue() + "!");
			add("I would do it myself but... Honestly, " + foodToMake.getName_WithQuantity(amountToMake) + " is a little beyond my skill level...");

			// CHOICE
			cDiaNode choiceNode;

			// The lines added after each addChoice form that answer's branch, so only the "Of
			// course!" path reaches the start action.
			choice_Setup(out choiceNode, "Do you think you could help me?");

			// YES
			addChoice(choiceNode, "Of course!");

			add("Splendid!!");
			add("The customer who requested this order is called " + personToGoTo.getName() + " and lives in " + locationToGoTo.getNameForDialogue() + "!");
			add("They had asked me because they thought I was the most skilled cook nearby... And I am! But this splendid meal is actually rather difficult...");
			add("I'll teach you the recipe for the " + foodToMake.getName() + ", but wether or not you're skilled enough to make it... well, that's another story!");
			add("If you manage to make " + foodToMake.getName_WithQuantity(amountToMake) + " and deliver them to " + personToGoTo.getName() + ", there will be a big reward in it for you!");
			add("My reputation is on the line, and I'll pay anything to keep a good track record!").action_Set(cAction.crQuest_Start(mQuestRelated));


			// NO
			addChoice(choiceNode, "Not at the moment.");

			// Declining adds no action, so the quest stays not started and the offer repeats next
			// time.
			add("Not so splendid!");
			add("Please come back if you change your mind!");

			return;
		}

		// Stage 0 only reminds the player; nothing here advances the quest.
		if (questCheck(mQuestRelated, 0))
        {
			firstNode = add("How goes the cooking task? Splendidly I hope!");
			add("You need to make " + foodToMake.getName_WithQuantity(amountToMake) + " and deliver them to " + personToGoTo.getName() + " who in lives in " + locationToGoTo.getNameForDialogue() + "!");
			add("There will be a big reward in it for you!");
			add("My reputation is on the line, and I'll pay anything to keep a good track record!");

			return;
		}

		if (questCheck(mQuestRelated, 1))
        {
			firstNode = add("You did it! Congratulations!");
			add("Thank you so much for fulfilling this order for me, I've been flailing about it for a long time!");
			add("As promised, I'll give you a reward for your help!");
			// Stage 1 pays the reward by moving the quest to stage 2.
			add("Thank you, you are well on your way to becoming an ultimate cook!").action_Set(cAction.crQuest_Set(mQuestRelated, 2)); ;

			return;
		}

		// Stage 2 and beyond have no lines here, so the branch start is null.
		firstNode = null;










	}
}
