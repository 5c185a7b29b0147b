/// <summary>
/// Builds one character's dialogue from the first matching state in this order: revived, at work,
/// at home, at leisure, then walking to work, home or leisure; nothing is added when none matches.
/// </summary>
public class cDia_Coulstell_Tranglin : cDia
{
    protected override void diaConstruct_Entry()
    {
        //early game help
        if (character_HasJustBeenRevived())
        {
            add("The bitter frost takes my life...");
        }
        else if (character_IsAtWork())
        {
            add("Frosty day, traveller!");
            add("Good job I have this warm hat!");
            cDiaNode node_choices;
            // The work menu has only the shop and goodbye options, each owning the lines added
            // after it, so 'Take it safe!' belongs to goodbye.
            choice_Setup(out node_choices, "How can I help?");
            addChoice_Shop(node_choices, this.mShopRelated, null);
            this.addChoice(node_choices, "Goodbye!");
            add("Take it safe!");
        }
        else if (character_IsAtHome())
        {
            add("My ears get the most cold.");
            add("That's why I have to wear a big hood!");
            add("It's very frosty in " + DBPOITQ.rSettlement_Coulstell.getNameForDialogue() + ", but my ears are suprisingly warm!");
            add("You should feel my ear sometime!");
            // addPlayer gives this line to the player rather than to the character, as a reply.
            addPlayer("...Okay.");
        }
        else if (character_IsAtLeisure())
        {
            add("I'll keep my hood on, even indoors.");
            add("Everyone else does...");
            add("Perhaps that's what make us really good at " + cLanguage.CARDGAME_NAME.getName_WithColor() + "?");
        }
        //walking behaviour
        else if (character_IsWalking_ToWork())
        {
            add("The frosty air is quite refreshing!");
        }
        else if (character_IsWalking_ToHome())
        {
            add("I'm just on my way home, we can talk there if you want!");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("I wonder who will be at the tavern today?");
        }
    }
}
