/// <summary>
/// Runs a collection quest for cactus sap and has no schedule-based lines. After the revive check,
/// the quest stage alone decides what is said. Before the quest starts, the character makes the
/// request and starts the quest. At stage 0 it checks for the sap and offers the hand-in, which
/// sets stage 1. Any later stage falls through to the thank-you lines.
/// </summary>
public class cDia_Holdune_Crossi : cDia
{

	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			@add("My stomachhh... Ouch...");
			return;
		}

		cItemData itemData_CactusSap = DBItemTQ.rCactusSap;
		// One count drives both the text and the inventory check. For example, 15 sets the
		// quantity shown in the request and the amount item_HasGot needs.
		int TotalRequiredItems = 15;

		if (questNotStarted(mQuestRelated))
		{
			@add("Hi there, I'm trying to collect some samples... from the desert...");
			@add("But I'm a bit too \"weak\" to go out there...");
			@add("Apparently there are moving cacti out in the desert?");
			@add("Fascinating!");
			@add("Although... I'm unsure if it's true...");
			@add("Although... What if it is true???");
			@add("Would you mind trying to collect " + itemData_CactusSap.getName_WithQuantity(TotalRequiredItems) + " for me? I can analyse them and determine the true nature of these cacti!");
			@add("I'll make it worth your while!")
			.action_Set(cAction.crQuest_Start(mQuestRelated));
			return;
		}

		if (questCheck(mQuestRelated, 0))
		{
			@add("Hi there!");
			cDiaNode ChoiceOptionNode;
			choice_Setup(out ChoiceOptionNode, "Did you find " + itemData_CactusSap.getName_WithQuantity(TotalRequiredItems) + "?");

			// With fewer than 15 sap, only the "Not yet..." choice is built.
			if (item_HasGot(itemData_CactusSap, TotalRequiredItems))
			{
				addChoice(ChoiceOptionNode, "Here you go.");
				@add("Ah! Magical!");
				@add("These are perfect for my studies!");
				@add("But... Can I ask, were the cacti these came from... moving?");
				addPlayer("Yes, they were!");
				@add("Wow! Magical!");
				@add("The things you learn about this world even at an older age...");
				@add("Anyway, I won't keep you any longer, pass those " + itemData_CactusSap.getName_WithQuantity(TotalRequiredItems) + " over here and let me examine them!");
				@add("Here's your reward!")
				.action_Set(cAction.crQuest_Set(mQuestRelated, 1));

			}

			addChoice(ChoiceOptionNode, "Not yet...");
			@add("Humm, that's a let down.");
			@add("If you manage to find any cacti, please bring back some " + itemData_CactusSap.getName() + "!");

			return;
		}

		// Reached only after stage 0 has passed, since both earlier branches return.
		@add("Hi there adventurer!");
		@add("Thanks again for that " + itemData_CactusSap.getName() + "!");
		@add("You've motivated me to dive a bit deeper into the world we live in!");
	}
}
