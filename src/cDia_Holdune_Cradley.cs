/// <summary>
/// Builds dialogue for the village alchemist, picking lines by the character's state in a fixed
/// order and stopping at the first match. At work, besides the shop and farewell choices, a choice
/// named after the gift-box quest item appears while the related quest is at stage 0. That choice
/// runs diaConstruct_Quest, which offers the box for a fixed price and moves the quest to stage 1
/// when the player accepts.
/// </summary>
public class cDia_Holdune_Cradley : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			@add("My potions! My goodness! Am I even alive right now???");
			return;
		}
		
		if (character_IsAtWork())
		{
			@add("I'm not suggesting you buy things but...");
			@add("We could all do with a bit of extra coin around here...");

			cDiaNode ChoicesNode;
			choice_Setup(out ChoicesNode, "Please buy something?");
			addChoice_Shop(ChoicesNode, mShopRelated);
			// Only stage 0 shows the item choice, so it is hidden both before the quest starts and
			// after the sale.
			if (questCheck(mQuestRelated, 0))
			{
				addChoice(ChoicesNode, DBItemTQ.rQuestItem_AlchemistsGiftBox.getName());
				addDiaConstructFunction(diaConstruct_Quest);
			}
			addChoice(ChoicesNode, "Goodbye!");

			@add("Thank you... bye...");
			return;
		}
		
		if (character_IsAtHome())
		{
			@add("To say we live so close to " + DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue() + ", our village is very poor...");
			@add("No-one around here has any " + currency() + " to do anything!");
			@add("It's far too dangerous to leave the village too...");
			@add("I just feel stuck.");
			return;
		}
		
		if (character_IsAtLeisure())
		{
			@add("Trying to just enjoy myself without spending any " + currency() + ".");
			@add("Hopefully I'll earn a bit more tomorrow...");
			return;
		}
		
		if (character_IsWalking_ToWork())
		{
			@add("Another fruitless day at work again probably...");
			return;
		}

		if (character_IsWalking_ToHome())
		{
			@add("I'm just on my way home, I can't wait to just relax!");
			return;
		}
		
		if (character_IsWalking_ToLeisure())
		{
			@add("It's my day off today!");
			return;
		}
	}

	private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		cItemData itemData_AlchemistsGiftBox = DBItemTQ.rQuestItem_AlchemistsGiftBox;

		// Any stage other than 0 returns a null first node.
		if (questCheck(mQuestRelated, 0))
		{
			firstNode = addPlayer("I heard you have an " + itemData_AlchemistsGiftBox.getName() +" for sale?");

			@add("Huh? H...How did you hear about that?");
			@add("Well... Yes, of course, I do! It's a little embarrassing because it didn't do too well but...");
			@add("It's really nice to hear you're interested in it!");
			@add("It's a little on the pricey side, but I promise it's good value!");

			cDiaNode ChoiceOptionNode;
			// currency(25000) formats the same amount that item_HasGot checks below, so the quoted
			// price and the test must change together.
			choice_Setup(out ChoiceOptionNode, "I can sell it for "+currency(25000)+"?");

			// The "Okay, deal." branch, which sets stage 1, is only offered if the player holds at
			// least 25000 of the currency item. "No sorry..." is always offered.
			if (item_HasGot(DBItem.mCurrencyItemData, 25000))
			{
				addChoice(ChoiceOptionNode, "Okay, deal.");
				@add("R...Really? Oh my... Thank you so much!");
				@add("I'll just erm... Take your money and...");
				@add("Give this " + itemData_AlchemistsGiftBox.getName() + " to you...");
				@add("...Thank you...");
				@add("...");
				@add("..... Honestly, thank you so much...")
				.action_Set(cAction.crQuest_Set(mQuestRelated, 1));
			}

			addChoice(ChoiceOptionNode, "No sorry...");
			@add("Oh.. okay... I guess it's a little pricey...");
			@add("I should just give up on it really, no-one has that kind of money.");
		}

		else firstNode = null;
	}
}
