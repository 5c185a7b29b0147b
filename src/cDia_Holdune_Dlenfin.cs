/// <summary>
/// Gives a mining shopkeeper's lines, chosen by the character's state. States are checked in a
/// fixed order with a return after the first match. Only the at-work branch offers choices, a shop
/// and a farewell, and there is no quest.
/// </summary>
public class cDia_Holdune_Dlenfin : cDia {
    protected override void diaConstruct_Entry()
    {

		// Revival is checked before any schedule state, so it overrides them.
		if (character_HasJustBeenRevived())
		{
			@add("Wake me up from this nightmare...");
			@add("Wait... Am I alive?");
			return;
		}

        if (character_IsAtWork())
		{
            @add("Mining is my life!");
			@add("...Well, sort of. I need to look after the shop mostly.");
            cDiaNode ChoicesNode;
			choice_Setup(out ChoicesNode, "Care for a pick-axe?");
			// The shop entry comes before Goodbye, and the farewell line follows the Goodbye
			// choice.
			addChoice_Shop(ChoicesNode, mShopRelated);
            addChoice(ChoicesNode, "Goodbye!");
			@add("Don't forget to mine!");
            return;
        }

        if (character_IsAtHome()) {
            @add("I'm at home trying to relax but...");
            @add("All I can think about is mining these golden mountains around " + DBPOITQ.rSettlement_Holdune + "...");
            @add("They contain some special ore, you know?");
            return;
        }

        if (character_IsAtLeisure()) {
            @add("Taking a day to rest. " + DBSkillTQ.rCraft_Smelting.getName() + " takes a huge amount of effort..");
            @add("My shoulders and back constantly hurt!");
            @add("But, that's the price I'm prepared to pay to stare at glorious ingots all day.");
            return;
        }

        if (character_IsWalking_ToWork())
        {
			@add("I try to walk at a moderate pace outside, it's too hot, even at night!");
            return;
        }

        if (character_IsWalking_ToHome()) {
            @add("I've heard strange things about \"Moving plants\" in the nearby sands... I don't really believe it though.");
            return;
        }

        // If the character is in none of these states, the method returns without adding any
        // lines.
        if (character_IsWalking_ToLeisure()) {
            @add("Anyone can make ingots really... All it takes is some ore, and that's everywhere!");
            return;
        }
    }
}
