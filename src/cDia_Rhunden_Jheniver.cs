/// <summary>
/// Picks the jeweller's lines by schedule, after the revived check returns early. At work it offers
/// a choice of the linked shop or goodbye. Home, leisure and the three walking states each give
/// fixed lines. The checks run in order and the first match returns.
/// </summary>
public class cDia_Rhunden_Jheniver : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
        {
			add("My jewels!");
			add("Did anyone take them?");
			return;
        }

		// Only the work branch offers the shop.
		if (character_IsAtWork())
		{
			add("Greetings. Careful in my shop, I won't hesitate to punish thieves.");
			add("I am wary of new faces around here.");

			// CHOICE
			cDiaNode choiceNode;
			choice_Setup(out choiceNode, "So, what is it?");
			addChoice_Shop(choiceNode, mShopRelated);

			addChoice(choiceNode, "Goodbye.");

			add("Bye then.");
			return;
		}

		if (character_IsAtHome())
		{
			add("Hmm. It is rather strange that you should find yourself in my home.");
			add("One can only presume you're up to no good.");
			add("Get out of here.");
			return;
		}

		if (character_IsAtLeisure())
		{
			add("I'm trying to relax, do you mind?");
			add("Please excuse yourself to the other side of the village.");
			return;
		}

		if (character_IsWalking_ToWork())
		{
			add("I'm trying to walk?");
			return;
		}

		if (character_IsWalking_ToHome())
		{
			add("I'm busy, please leave.");
			return;
		}

		// If none of the six schedule checks match, the method returns without adding any line.
		if (character_IsWalking_ToLeisure())
		{
			add("Thank you for leaving me alone after this conversation.");
			return;
		}



	}
}
