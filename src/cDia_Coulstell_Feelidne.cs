/// <summary>
/// Builds one character's dialogue from the first matching state in this order: revived, at work,
/// at home, at leisure, then walking to work, home or leisure. At work it adds a menu with only the
/// shop and goodbye, and if no state matches nothing is added.
/// </summary>
public class cDia_Coulstell_Feelidne : cDia
{
    protected override void diaConstruct_Entry()
    {
        //early game help
        if (character_HasJustBeenRevived())
        {
            add("Why am I hurting...?");
        }
        else if (character_IsAtWork())
        {
            add("You want to do business with I?");
            add("Let us see what I can do...");
            cDiaNode node_choices;
            // The shop option and the goodbye option each own the lines added after them, so the
            // closing thanks belongs to the goodbye branch.
            choice_Setup(out node_choices, "How am I helping?");
            addChoice_Shop(node_choices, this.mShopRelated, null);
            this.addChoice(node_choices, "Goodbye!");
            add("Thank you for seeing I!");
        }
        else if (character_IsAtHome())
        {
            add("My home makes I very happy mostly!");
            add("Where else can make I feel so very safe and comfortable?");
            add("Nowhere!");
        }
        else if (character_IsAtLeisure())
        {
            add("Why does I feel very happy being surrounded by these people?");
            add("It takes a lot to warm the hear of I!");
            add("This is great, every week it's what I like to do!");
        }
        //walking behaviour
        else if (character_IsWalking_ToWork())
        {
            add("Walking to work, I am!");
        }
        else if (character_IsWalking_ToHome())
        {
            add("Want to see the home of I?");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("Let's go to the special place that makes I happy!");
        }
    }
}
