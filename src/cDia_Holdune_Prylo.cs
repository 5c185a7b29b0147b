/// <summary>
/// Gives a villager waiting for a food delivery. The lines depend only on revival, what the player
/// carries and the quest stage, not on the character's schedule. While the quest is not complete,
/// carrying the meal triggers the hand-in, which sets stage 1. Otherwise the character complains
/// about the wait.
/// </summary>
public class cDia_Holdune_Prylo : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			@add("Please give me time to rest...");
			return;
		}

		// This branch has no not-started check, so the hand-in works whenever the quest is not
		// complete and the player carries the items.
		if (questNotComplete())
		{
			cItemData itemData_AfternoonMealSpecial_1_3 = DBItemTQ.rCooking_RoastedMeatSpecial;
			int requiredItemTotal = 3;
			cCharacterData characterData_RhundenBoss = DBCharacterTQ.rRhunden_SeasonySam;

			// Needs at least three of the meal. With two, the player hears only the complaint.
			if (item_HasGot(itemData_AfternoonMealSpecial_1_3, requiredItemTotal))
			{
				@add("Ah! You have my order???");
				@add(itemData_AfternoonMealSpecial_1_3.getName_WithQuantity(requiredItemTotal) + " right? I've been waiting so long!");
				@add("I was *just* about to send a complaint! I was beginning to suspect " + characterData_RhundenBoss.getName() + " wasn't skilled enough to make a " + itemData_AfternoonMealSpecial_1_3.getName() + "!");
				@add("How ironic would that be? A cook that can't cook!");
				@add("Hahaha!");
				addPlayer("Yeah...");

				@add("Anyway, I already paid " + characterData_RhundenBoss.getName() + " in advance, if you were expecting some sort of payment I'd go back to him!");
				@add("Thank you for bringing them to me!")
				.action_Set(cAction.crQuest_Set(mQuestRelated, 1));
				return;
			}

			@add("Hmph.. I've been waiting for a food order from " + characterData_RhundenBoss.getName() + " for quite a while now...");
			@add("I don't suppose you, a traveler, know anything about that do you?");
			@add("I'm getting a bit impatient waiting to be honest, I'm beginning to think he isn't qualified for the job...");
			@add("If you know " + characterData_RhundenBoss.getName() + ", could you ask them to get a camel-on with my order?");
			@add("Thank you");

		}
		else if (questCheck(1) || questComplete(mQuestRelated))
		{
			// Both the stage-1 check and the completion check lead to these thank-you lines.
			@add("Thanks again for delivering that food!");
			@add("I suppose I shouldn't have spent the " + currency() + " really, funds are very tight at the moment...");
			@add("But our village cook is abysmal, I needed some nice food for once!");
			return;
		}

	}
}
