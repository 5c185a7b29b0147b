/// <summary>
/// Builds the spoken dialogue for a village shopkeeper and runs a gift-box quest. The entry method
/// tests the character's states in a fixed order: just revived, at work, at home, at leisure, then
/// walking to work, home or leisure. It stops at the first match, and if none match it adds
/// nothing. Only the at-work branch offers choices: the shop, the quest while it is not complete,
/// and a farewell. Picking the quest choice runs diaConstruct_Quest, which is registered right
/// after that choice; it builds lines according to the quest stage and hands back its first node.
/// </summary>
public class cDia_Holdune_Blossun : cDia
{

	protected override void diaConstruct_Entry()
	{
		// Checked first so a just-revived character gives only these lines, whatever its schedule
		// says.
		if (character_HasJustBeenRevived())
		{
			@add("My feelings... they're hurt... Or is it my body that hurts?");
			@add("Please come back another time...");
			return;
		}

		if (character_IsAtWork())
		{
			@add("Welcome!");
			@add("Let me know if there's anything that interests you.");

			cDiaNode ChoicesNode;
			choice_Setup(out ChoicesNode, "How can I help today?");
			addChoice_Shop(ChoicesNode, mShopRelated);
			// The quest choice disappears once the quest is complete. The addDiaConstructFunction
			// call follows its addChoice, so the quest lines are built for that choice.
			if (questNotComplete(mQuestRelated))
			{
				addChoice(ChoicesNode, mQuestRelated.getNameForDialogueChoice());
				addDiaConstructFunction(diaConstruct_Quest);
			}
			addChoice(ChoicesNode, "Goodbye!");

			@add("Blessed be your journey!");
			return;
		}

		if (character_IsAtHome())
		{
			@add("Everyone in " + DBPOITQ.rSettlement_Holdune + " is feeling financial pressure at the moment...");
			@add("Seems like everything is gradually getting worse...");
			@add("It's a shame because we live so close to " + DBPOITQ.rSettlement_LorwyckCastle + ", a town of massive wealth...");
			@add("Yet we're left out here to scrape by.");
			return;
		}

		if (character_IsAtLeisure())
		{
			@add("I wish " + DBPOITQ.rSettlement_LorwyckCastle + " allowed more residents, I'd move there in a heartbeat!");
			@add("They're very strict on who they let live there though.");
			@add("It never used to be like this...");
			return;
		}

		if (character_IsWalking_ToWork())
		{
			@add("I'm just on my way to work, talk there?");
			return;
		}
		
		if (character_IsWalking_ToHome())
		{
			@add("A nice journey home after a long day on my feet!");
			return;
		}
		
		if (character_IsWalking_ToLeisure())
		{
			@add("Always treat yourself, every day!");
			@add("That's the motto I live by!");
			return;
		}
	}

	private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		cItemData itemData_AlchemistsGiftBox = DBItemTQ.rQuestItem_AlchemistsGiftBox;

		cCharacterData characterData_Cradley = DBCharacterTQ.rHoldune_Cradley;

		if (questNotStarted(mQuestRelated))
		{
			firstNode = @add("Hmmm.. I'm wondering if you can help me with something...?");
			@add("It's a bit of a personal errand... I'd do it myself but I wish to remain anonymous...");
			addPlayer("What is it?");
			@add("Well, the alchemist of our village, " + characterData_Cradley.getName() + ", is having a really hard time at the moment.");
			@add("Their business is really suffering, and despite all their efforts, nothing seems to be going right for them.");
			@add("Recently, " + characterData_Cradley.getName() + " put together an " + itemData_AlchemistsGiftBox.getName() + " offer to drive up some sales... But I was the only one who bought one.");
			@add("I think " + characterData_Cradley.getName() + " was so disheartened that they don't even promote it anymore.");
			@add("I just want to show some support and hopefully show them that things will get better, but it can't just be me buying it over and over again.");
			@add("I know it sounds immoral, but it is with the best intentions... ");
			// The quest-start action sits on the last request line, so the quest only starts once
			// the dialogue reaches the end of the request.
			@add("If you purchase an " + itemData_AlchemistsGiftBox.getName() + ", please let me know, it'd be really kind of you and I'll give you a reward for your gesture!")
			.action_Set(cAction.crQuest_Start(mQuestRelated));
			return;
		}

		else if (questCheck(mQuestRelated, 0) ||
				 questCheck(mQuestRelated, 1))
		{
			// Stages 0 and 1 both lead here. This branch asks about the box and waits for the
			// player to hold one.
			firstNode = @add("I'm still concerned about " + characterData_Cradley.getName() + "...");

			cDiaNode ChoiceOptionNode;
			choice_Setup(out ChoiceOptionNode, "Did you manage to buy a " + itemData_AlchemistsGiftBox.getName() + "?");

			// The hand-in choice is only offered when the inventory holds at least one box.
			// Without one, the player sees only "Not yet...".
			if (item_HasGot(itemData_AlchemistsGiftBox, 1))
			{
				addChoice(ChoiceOptionNode, "I bought one.");
				@add("Oh wow, you did? That is so kind of you...");
				@add("I know it might not seem like much but that would have meant the world to " + characterData_Cradley.getName() + "!");
				@add("Thank you, your generosity will surely be repaid back to you in future.");
				@add("In fact, you can keep the contents of the " + itemData_AlchemistsGiftBox.getName() + ", and I'll give you a little extra towards it too!");
				// The hand-in moves the quest to stage 2. No branch above matches stage 2, so
				// later visits get a null first node.
				@add("Thanks again!")
				.action_Set(cAction.crQuest_Set(mQuestRelated, 2));
			}

			addChoice(ChoiceOptionNode, "Not yet...");
			@add("Oh okay, I hope you will do soon!");
			@add(characterData_Cradley.getName() + " just needs a little support...");
			return;

		}

		// Reached for any stage other than not started, 0 or 1. firstNode must still be assigned
		// because it is an out parameter.
		firstNode = null;
	}

}
