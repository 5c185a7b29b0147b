using UnityEngine;

public class cDia__BankGeneric : cDia
{
    protected override void diaConstruct_Entry()
    {
        // A just-revived clerk refuses service, so the bank can't be opened in that state.
        if (character_HasJustBeenRevived())
        {
            add("I... Feeul... Unweull...");
            add("Coume... Bauck... Lauter...");
        }
        else
        {
            add("Heulleuw theure! Weulcoume tou theu baunk!");
            cDiaNode lChoice_Bank; choice_Setup(out lChoice_Bank, "Houw caun I heulp yuu?");
            addChoice(lChoice_Bank, "Manage items");
            // The bank opens under the "Manage items" choice just added.
            addBank();
            addChoice(lChoice_Bank, "Goodbye");
            add("OOuh!! Gooud-Byuee!");
        }
    }
}
