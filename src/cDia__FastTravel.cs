using UnityEngine;

public class cDia__FastTravel : cDia
{
    protected override void diaConstruct_Entry()
    {

        if (character_HasJustBeenRevived())
        {
            add("Ugh.. I haven't recovered enough to help you at the moment");
            add("Please come back later...");
        }
        else if (cDialogueManager.mSource_PlayerEntity.mPlayerData.mAllowHitFriendlyNPCs == true)
        {
            add("Ugh.. Who.. Who are you?");
            add("An apparition of... a demon...?");
            add("...Please... Leave me alone...");
        }
        else
        {
            add("Welcome to the Lurtrak Travel Post!");
            // Travel needs at least two discovered posts, because one post has nowhere to go.
            if (fastTravel_HasMoreThanOneLocaitonBeenDiscovered())
            {
                // The text shows 2000, and the check below also uses 2000. Change both together.
                cDiaNode lChoice_FastTravel; choice_Setup(out lChoice_FastTravel, "Would you like to travel for "+currency(2000)+"?");
                if (item_HasGot(DBItem.mCurrencyItemData, 2000))
                {
                    addChoice(lChoice_FastTravel, cTextCol.gold( "Fast Travel" ));
                    // This only opens the map for choosing a destination. This dialogue never
                    // takes the fee.
                    add("Please choose a location and the Lurtrak will take you there!").action_Set(cAction.crFastTravel_ShowMapForChoosing());
                    addChoice(lChoice_FastTravel, "Not at the moment");
                    add("Please come back any time!");
                }
                else
                {
                    addChoice(lChoice_FastTravel, "I can't afford it");
                    add("Please come back any time!");
                    add("... With money!");
                }
            }
            else
            {
                add("It looks like you haven't found any other Lurtak Travel Posts...");
                add("Come back if you find more, and I can help you navigate between them!");
                add("It's a great way to travel around " + continentName() + ", whilst you get some rest!");
            }
        }
    }
}
