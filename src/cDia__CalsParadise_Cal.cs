using UnityEngine;

public class cDia__CalsParadise_Cal : cDia
{
    protected override void diaConstruct_Entry()
    {
        // The attribute reset costs 25000 currency. The check, the prompt and the take all use
        // this value.
        int lCost = 25000;
        add("Cal... My name is... Cal...");
        add("My paradise... is home...");
        add("Reset... I do... Reset...");
        add("Reset... You attribute points...?");
        add("Cost... "+currency(lCost)+"...");
        add("Sound... okay...?");

        cDiaNode lChoice_Cal; choice_Setup(out lChoice_Cal, "Reset... Attributes... "+currency(lCost)+"?");
        addChoice(lChoice_Cal, "Reset attribute points");
        // Only a player who already holds the full cost gets the reset path. The check runs while
        // the dialogue is built.
        if (item_HasGot(DBItem.mCurrencyItemData, lCost))
        {
            add("Okay.... Give me... coin.... I will.... Reset...");
            hideDialogueBox();
            wait(0.13f);
            // The coin is taken on this line, and the reset event follows it.
            add("Reset... All done... enjoy... Cal... Paradise...").action_Set(cAction.crItemTake(DBItem.mCurrencyItemData, lCost));
            addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___RESETATTRIBUTES);
        }
        else
        {
            add("You don't... Have.. coin...");
            add("Cannot reset... attributes....");
            add("Come back when... have... "+currency(lCost)+"...");
        }
        addChoice(lChoice_Cal, "No thanks.");
        add("Okay... Enjoy... Cal... Paradise...");
    }
}
