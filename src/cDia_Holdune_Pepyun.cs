/// <summary>
/// Gives a cook's lines, chosen from the character's state. States are tested in a fixed order with
/// a return after the first match. Only the at-work branch offers choices, a shop and a farewell.
/// There is no quest, and if no state matches, no lines are added.
/// </summary>
public class cDia_Holdune_Pepyun : cDia
{
	protected override void diaConstruct_Entry()
	{
		// Checked first so a revived character says only this, whatever its schedule.
		if (character_HasJustBeenRevived())
		{
			@add("Are... Are you my savior?");
			return;
		}
		
		if (character_IsAtWork())
		{
			@add("Fresh food cooked every day!");
			@add("Admittedly I'm not very good at cooking, so we only get the basics here...");

			cDiaNode ChoicesNode;
			choice_Setup(out ChoicesNode, "How can I help?");
			// The farewell line follows the Goodbye choice, which comes after the shop entry.
			addChoice_Shop(ChoicesNode, mShopRelated);
			addChoice(ChoicesNode, "Goodbye!");

			@add("Farewell!");
			return;
		}
		
		if (character_IsAtHome())
		{
			@add("It's really hot in " + DBPOITQ.rSettlement_Holdune.getNameForDialogue() + ".");
			@add("It makes being the kitchen almost unbearable sometimes...");
			@add("I'm fortunate that my home is a little cooler.");
			return;
		}
		
		if (character_IsAtLeisure())
		{
			@add("Glad to be away from the kitchen today.");
			@add("Honestly I don't know why I even bother, I've been stuck trying to make the most basic meals for years.");
			@add("I heard rumors that people are ordering food from other villages because I'm so bad!");
			@add("Hard for business..");
			return;
		}

		if (character_IsWalking_ToWork())
		{
			@add("I'm on my way to work!");
			@add("I bet that kitchen is boiling hot again...");
			return;
		}
		
		if (character_IsWalking_ToHome())
		{
			@add("On my way home, hopefully I can cool down a bit...");
			return;
		}
		
		if (character_IsWalking_ToLeisure())
		{
			@add("What shall I do today?");
			return;
		}
	}
}
