/// <summary>
/// Builds an armour seller's dialogue and a quest to retrieve a trinket from a dungeon. Entry lines
/// depend on the character's state, tested in a fixed order with a return after the first match. At
/// work the player gets shop, quest (while not complete) and farewell choices. diaConstruct_Quest
/// branches on the quest stage: before the quest starts it offers accept or decline, at stage 0 it
/// checks the inventory for the trinket, and any other stage yields a null first node.
/// </summary>
public class cDia_Holdune_Domyu : cDia
{

	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			@add("Welcome... Argh.. Sorry, I can't gather my thoughts...");
			@add("Please come back another time...");
			return;
		}
		
		if (character_IsAtWork())
		{
			@add("Welcome to my armour shop!");
			@add("I hope you find what you're looking for!");

			cDiaNode ChoicesNode;
			choice_Setup(out ChoicesNode, "What can I help you with?");
			addChoice_Shop(ChoicesNode, mShopRelated);
			// Hidden once the quest is complete, which leaves only the shop and farewell choices.
			if (questNotComplete(mQuestRelated))
			{
				addChoice(ChoicesNode, mQuestRelated.getNameForDialogueChoice());
				addDiaConstructFunction(diaConstruct_Quest);
			}
			addChoice(ChoicesNode, "Goodbye!");

			@add("Blessing be upon you!");
			return;
		}
		
		if (character_IsAtHome())
		{
			@add("Time takes its toll on many things...");
			@add("But armour seemingly never deteriorates... Despite the amount of combat blows it takes.");
			@add("Sometimes I wonder if a divine being considered the convenience of this...");
			return;
		}
		
		if (character_IsAtLeisure())
		{
			@add("Taking a break from it all today.");
			@add("Breathing a few breaths to replenish my energy.");
			@add("Another week of armouric grind lies ahead...");
			return;
		}

		if (character_IsWalking_ToWork())
		{
			@add("I do enjoy a brisk walk.");
			@add("I can't imagine how tiring it must be if you're wearing a heap-load of armour though...");
			return;
		}
		
		if (character_IsWalking_ToHome())
		{
			@add("Home... I'm WALKING home.");
			return;
		}
		
		if (character_IsWalking_ToLeisure())
		{
			@add("Always remember to wear your best armour, there's no telling what might happen out there.");
			return;
		}
	}

	private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		// The item and the dungeon are looked up once and reused in every line that names them.
		cItemData itemData_LostArmourTrinket = DBItemTQ.rQuestItem_LostArmourTrinket;
		cPOIData poiData_SmugglersDen = DBPOITQ.rDungeon_SmugglersDen;
		
		if (questNotStarted(mQuestRelated))
		{
			firstNode = @add("I don't suppose you know where " + poiData_SmugglersDen.getNameForDialogue() + " is?");
			@add("I need someone who can go there and retrieve a lost item for me.");
			@add("What do you say? There's a reward in it for you!");

			cDiaNode ChoiceOptionNode;
			choice_Setup(out ChoiceOptionNode, "Help me find "+itemData_LostArmourTrinket.getName()+"?");

			// Starting this quest needs the player's consent. The start action is set only on the
			// accept branch, so "Not right now." leaves the quest not started and the offer comes
			// back on the next visit.
			addChoice(ChoiceOptionNode, "Of course.");
			@add("Excellent!");
			@add("It's a rather odd looking trinket, I'm sure you'll know when you find it.");
			@add("It was stolen from me from a Desert Raider, and word has it that they congregate within " + poiData_SmugglersDen.getNameForDialogue() + ".");
			@add(poiData_SmugglersDen.getNameForDialogue() + " is to the south of here! I've never seen it myself, I can't get close enough with all the monsters lurking about.");
			@add("Please come back when you find it!")
			.action_Set(cAction.crQuest_Start(mQuestRelated));

			addChoice(ChoiceOptionNode, "Not right now.");
			@add("Okay, let me know if you change your mind...");
			@add("I could really do with help from a warrior like you.");
			return;
		}
		
		// Stage 0 is the state after accepting above.
		if (questCheck(mQuestRelated, 0))
		{
			firstNode = @add("Glad to see your face again, adventurer.");
			cDiaNode ChoiceOptionNode;
			choice_Setup(out ChoiceOptionNode, "Did you find the " + itemData_LostArmourTrinket.getName() + "?");

			// Needs at least one trinket. Otherwise only the "Not yet..." reminder is offered.
			if (item_HasGot(itemData_LostArmourTrinket, 1))
			{
				addChoice(ChoiceOptionNode, "I have it.");
				@add("Oh yes, that's it!");
				@add("I can't believe you found it!");
				@add("I was sure it was long gone!");
				@add("Thank you, it was a family heirloom and means a lot to me, I didn't want to bore you with the sentimental details beforehand...");
				@add("Here, take this reward for your efforts!")
				.action_Set(cAction.crQuest_Set(mQuestRelated, 1));
			}
				
			addChoice(ChoiceOptionNode, "Not yet...");
			@add("Ah that's a shame to hear...");
			@add("The "+itemData_LostArmourTrinket.getName()+" should be within " + poiData_SmugglersDen.getNameForDialogue() + " somewhere to the South of here!");
			@add("Please let me know if you find it!");
			return;
		}
		
		// Stage 1 and any later stage end up here. firstNode must be assigned because it is an out
		// parameter.
		firstNode = null;
	}
}
