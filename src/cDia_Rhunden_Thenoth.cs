/// <summary>
/// Runs a gold-ore mining quest behind the smith's at-work menu. A revived character says one line,
/// and other schedule states give fixed lines. The quest choice appears while the quest is not
/// complete, and diaConstruct_Quest builds its branch. Inside, players who have not finished the
/// Firlun metalwork quest are sent off before the quest state is checked. Otherwise the flow moves
/// from offering the quest to a turn-in choice for 20 gold ore at stage 0.
/// </summary>
public class cDia_Rhunden_Thenoth : cDia
{
	/// <summary>
	/// Being able to mine is taken as DBQuestTQ.rFirlun_Metalwork being complete.
	/// </summary>
	public bool specialCheck_CanMine()
	{
		return questComplete(DBQuestTQ.rFirlun_Metalwork);
	}

	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
        {
			add("My hammer has fallen...");
			return;
        }

		if (character_IsAtWork())
		{
			add("Greetings traveller.");
			add("Interested in the hammer, eh?");

			// CHOICE
			cDiaNode choiceNode;
			choice_Setup(out choiceNode, "What can I do for you?");
			addChoice_Shop(choiceNode, mShopRelated);

			// The construct function is registered right after its addChoice, which ties
			// diaConstruct_Quest to that menu entry.
			if (questNotComplete(mQuestRelated))
			{
				addChoice(choiceNode, mQuestRelated.getNameForDialogueChoice());
				addDiaConstructFunction(diaConstruct_Quest);
			}

			addChoice(choiceNode, "Goodbye");

			add("May the hammer bless you!");
			return;
		}

		if (character_IsAtHome())
		{
			add("Mining is hard, I try to outsource that kindof thing now.");
			add("To people like you I guess.");
			return;
		}

		if (character_IsAtLeisure())
		{
			add("I know it's my day off today but...");
			add("To be honest all I can think about is " + DBSkillTQ.rCraft_Smelting.getName() + ".");
			return;
		}

		if (character_IsWalking_ToWork())
		{
			add("A great day for the hammer!");
			return;
		}

		if (character_IsWalking_ToHome())
		{
			add("Talking about hammers, have you ever seen one up close?");
			add("I mean like, really up close? So you can see the grooves and dents from every hit?");
			add("I have.");
			return;
		}

		if (character_IsWalking_ToLeisure())
		{
			add("A great day today!");
			return;
		}



	}

	/// <summary>
	/// Every path must assign the out parameter firstNode. Each branch stores its first added node,
	/// and stages past 0 end with null.
	/// </summary>
	private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		cItemData oreToFind = DBItemTQ.rSmithing_Ore_Gold_S;
		int amountNeeded = 20;
		cPOIData location = DBPOITQ.rDungeon_Sinrock;
		cCharacterData craftsman = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData craftSkill = DBSkillTQ.rCraft_Mining;


        // This gate comes before the stage checks, so without the prerequisite even an already
        // started quest shows only the refusal.
        if (!specialCheck_CanMine())
		{
			firstNode = add("I've got a bit of a " + craftSkill.getName() + " job offer but...");
			add("Well I think I need someone who knows what they're doing.");
			add("Come back if you lean a bit more about " + craftSkill.getName() + ".");
			add("You can get a bit more information from " + craftsman.getName() + " in " + DBPOITQ.rSettlement_Firlun.getNameForDialogue() + ".");

			return;
		}




		if (questNotStarted(mQuestRelated))
		{
			firstNode = add("I've got a bit of a " + craftSkill.getName() + " task for you, if you're up for it.");
			addPlayer("What do you need?");
			add("There's some special ore within " + location.getNameForDialogue() + ", I'm not sure if you know...");
			// The quest starts on this last offer line.
			add("If you can bring me " + oreToFind.getName_WithQuantity(amountNeeded) + ", I'll make it worth your while!").action_Set(cAction.crQuest_Start(mQuestRelated));

			return;
		}

		if (questCheck(mQuestRelated, 0))
		{
			firstNode = add("Oh it's you, I sent you to get " + oreToFind.getName_WithQuantity(amountNeeded) + "?");

			cDiaNode choiceNode;
			choice_Setup(out choiceNode, "Did you find them?");

			// The hand-in answer and its stage-1 action are added only when item_HasGot reports 20
			// of the ore.
			if (item_HasGot(oreToFind, amountNeeded))
			{
				addChoice(choiceNode, "Here you go!");

				add("Ah niceee! Nice!");
				add("A seasoned miner, eh? I knew you'd get the job done.");
				add("Let me take that ore from you, and in exchange I'll give you a very special " + DBItemTQ.rPickaxe_Magic.getName() + "!");
				add("Thanks again!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
			}
			// "Not yet." and its advice are added whether or not the ore is held.
			addChoice(choiceNode, "Not yet.");
			add("Ah that's too bad...");
			add("Get back out there and try find them!");
			add("I can sell you a " + DBItemTQ.rPickaxe.getName() + " if you need one!");
			add("Then get yourself to " + location.getNameForDialogue() + " and get digging!");

			return;
		}


		// Stage 1 and beyond add nothing here, so the branch start is null.
		firstNode = null;
	}
}
