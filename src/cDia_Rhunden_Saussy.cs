/// <summary>
/// Asks the player for 15 Rhagdolos Horns from the Torjunn dungeon. A revived character gets one
/// line. If the quest is not started, it is explained and started. While it is not complete,
/// holding the horns leads to the reward line that sets stage 1; without them the explanation is
/// repeated. After completion only farewell lines remain.
/// </summary>
public class cDia_Rhunden_Saussy : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			add("I must become stronger...");
			return;
		}

		cItemData itemRequested = DBItemTQ.rRhagdolosHorn;
		cPOIData dungeonWarned = DBPOITQ.rDungeon_Torjunn;
		// This amount feeds both the spoken text and item_HasGot, so the request and the check
		// stay in step.
		int amountRequested = 15;


		if (questNotStarted())
        {
			add("A warrior, are you?");
			add("Well, perhaps you could help minimize the threat out there.");
			add("There exists a mighty beast named Rhagdolos within " + dungeonWarned.getNameForDialogue() + ", and despite their smaller size they are built from pure muscle and naturally thick armour.");
			add("If you can bring me " + itemRequested.getName_WithQuantity(amountRequested) + " to show you have vanquished some of them, I'll reward you for your efforts.");
			add("You can find " + dungeonWarned.getNameForDialogue() + ", to the South-West of here, directly South of " + DBPOITQ.rDungeon_VundilPass.getNameForDialogue() + ".").action_Set(cAction.crQuest_Start(mQuestRelated));

			return;
		}
		// This branch must come before the plain questNotComplete branch below; in the other order
		// the reminder would always win and the reward would never be reached.
		if (questNotComplete() && item_HasGot(itemRequested, amountRequested))
        {
			add("You found " + itemRequested.getName_WithQuantity(amountRequested) + "!? Well done!");
			add("That is an incredibly feat... I wouldn't like to be face to face with one of those things.");
			// The reward line sets stage 1.
			add("Here is your reward for your accomplishment. Thank you.").action_Set(cAction.crQuest_Set(mQuestRelated, 1));


			return;
        }
		// This branch repeats the introduction without the start action, so re-explaining never
		// restarts the quest.
		if (questNotComplete())
        {
			add("There exists a mighty beast named Rhagdolos within " + dungeonWarned.getNameForDialogue() + ", and despite their smaller size they are built from pure muscle and naturally thick armour.");
			add("If you can bring me " + itemRequested.getName_WithQuantity(amountRequested) + " to show you have vanquished some of them, I'll reward you for your efforts.");
			add("You can find " + dungeonWarned.getNameForDialogue() + ", to the South-West of here, directly South of " + DBPOITQ.rDungeon_VundilPass.getNameForDialogue() + ".");

			return;
        }


		add("Safe travels, adventurer.");
		add("Make sure you are always prepared.");

	}
}
