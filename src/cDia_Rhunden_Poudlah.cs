/// <summary>
/// Picks the armourer's lines by schedule, after an early return for a revived character. At work
/// it offers the linked shop or goodbye. Home, leisure and each walking state give fixed lines. The
/// first matching check returns.
/// </summary>
public class cDia_Rhunden_Poudlah : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
        {
			add("Ohhhh it hurts!");
			return;
        }


		// The shop choice exists only in this at-work branch.
		if (character_IsAtWork())
		{
			add("Ohhh ello there!");
			add("Ohhhhhh you want to buy some armour?");

			// CHOICE
			cDiaNode choiceNode;
			choice_Setup(out choiceNode, "Ohh what help do you need?");
			addChoice_Shop(choiceNode, mShopRelated);

			addChoice(choiceNode, "Goodbye.");

			add("Goodbye too oooooohhh!");
			return;
		}

		if (character_IsAtHome())
		{
			add("OOhhhhhh I'm at home!");
			add("Have you ever been at home before? OOohhhhh!");
			add("That was a joke ooooooh!");
			return;
		}

		if (character_IsAtLeisure())
		{
			add("Ohhh I'm having a day off!");
			add("OOhhh how exciting!");
			add("Ohh... I'm a bit bored now...");
			return;
		}

		if (character_IsWalking_ToWork())
		{
			add("Oooohhh I'm walking to work!");
			add("Ohhh how exciting! Sort of... Ohhh...");
			return;
		}

		if (character_IsWalking_ToHome())
		{
			add("Ohhhhh let's go home!");
			return;
		}

		// With no schedule match the method ends without adding lines.
		if (character_IsWalking_ToLeisure())
		{
			add("OOhhhh what a great day to be out ooohing around!");
			return;
		}



	}
}
