/*
 * Builds a character's entry dialogue from the first situation that matches, checked in this
 * order: just revived, at work, at home, at leisure, then walking to home, to work or to leisure.
 * If none matches, this method adds no lines.
 */
using UnityEngine;

public class cDia_Ashwick_AMourey : cDia
{
    protected override void diaConstruct_Entry() {

        if (character_HasJustBeenRevived())
        {
            add("Don't... feel... goood...", null);
        }
        else if (character_IsAtWork())
        {
            add("Hello.... Custom...er...");

            cDiaNode node;
            // Only the at-work branch opens a choice node: one choice leads to the shop tied to
            // mShopRelated, the other to the goodbye line.
            choice_Setup(out node, "...Buy... Armour?");
            addChoice_Shop(node, mShopRelated);

            addChoice(node, "Goodbye!");
            add("Good... bye...");
        }
        else if (character_IsAtHome())
        {
            add("No... shop... I'm... in.... HOME...");
         
        }
        else if (character_IsAtLeisure())
        {
            add("Day... off... today...");
        }


        else if (character_IsWalking_ToHome())
        {
            add("Go... Home...");
        }
        else if (character_IsWalking_ToWork())
        {
            add("Go... Work...");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("Day... off... today...");
        }
    }
}
