/// <summary>
/// Builds one character's schedule-driven dialogue and a cooking challenge quest. The entry method
/// adds lines for the first matching state, revival first. At work its menu offers the shop, the
/// quest while it is unfinished, and goodbye, and the quest option builds its branch through
/// diaConstruct_Quest. That method puts the challenge behind a yes/no choice. At stage 0 it moves
/// the stage to 1 only when the player holds three each of the fish, meat and vegetable feasts.
/// </summary>
public class cDia_Coulstell_Ressem : cDia
{
    protected override void diaConstruct_Entry()
    {
        //early game help
        if (character_HasJustBeenRevived())
        {
            add("Frosty winds wake me...?");
        }
        else if (character_IsAtWork())
        {
            add("Can you make it quick? I'm quite cold...");
            cDiaNode node_choices;
            choice_Setup(out node_choices, "What do you need?");
            addChoice_Shop(node_choices, this.mShopRelated, null);
            if (this.questNotComplete(this.mQuestRelated))
            {
                this.addChoice(node_choices, this.mQuestRelated.getNameForDialogueChoice());
                this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
            }
            this.addChoice(node_choices, "Goodbye!");
            add("Wrap up warm around these parts, " + this.playerName() + ".");
        }
        else if (character_IsAtHome())
        {
            add("I can't seem to get warm.");
            add("No matter how many layers I wear, my bones always rattle.");
            add("Why do I live here? I should move to " + DBPOITQ.rSettlement_Holdune.getNameForDialogue() + "...");
        }
        else if (character_IsAtLeisure())
        {
            add("Finally, a place where it feels warm.");
            add("We all come here on our day off, it's a great scene!");
            add("Although I think some people just look forward to playing " + cLanguage.CARDGAME_NAME.getName_WithColor() + " more than anything...");
        }
        //walking behaviour
        else if (character_IsWalking_ToWork())
        {
            add("It's almost unbearable to walk in this weather.");
            add("Nearly there...");
        }
        else if (character_IsWalking_ToHome())
        {
            add("I can't wait to get home!");
            add("...Oh, I just remembered it's probably really cold in there...");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("Quick! Follow me to the tavern! They have warmth!");
        }
    }

    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        //resources
        //items
        cItemData item_friedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        // One count serves all three feasts: it sizes each name in the list text and each
        // item_HasGot check, so the requirement is 3 of every kind, 9 dishes in all.
        int item_feast_total = 3;
        //pois
        cPOIData poi_mine = DBPOITQ.rDungeon_YorgunMine;
        //characters
        cCharacterData char_firlunHoppson = DBCharacterTQ.rFirlun_Hoppson;
        //skills
        cSkillData skill_cooking = DBSkillTQ.rCraft_Cooking;
        //misc
        string item_feastOfAll_List = DBItemTQ.rCooking_FeastOfFish.getName(item_feast_total) + ", " + DBItemTQ.rCooking_FeastOfMeat.getName(item_feast_total) + ", and " + DBItemTQ.rCooking_FeastOfVeg.getName(item_feast_total);
        //status
        if (this.questNotStarted(this.mQuestRelated))
        {
            // This branch's first line is returned as firstNode; the later lines follow it in
            // order.
            firstNode = this.add("I need some entertainment... Something to keep my bones warm in this weather...");
            add("Perhaps you're up for a challenge?");
            add("Yes, I think challenging you to cook some rare dishes would really get my blood rushing!");
            cDiaNode node_choices;
            // Only the 'Let's do it!' branch starts the quest, on its last line. Choosing 'No
            // thanks.' leaves the quest unstarted, so the full offer plays again next time.
            choice_Setup(out node_choices, "How about it?");
            addChoice(node_choices, "Let's do it!");
            add("Ah that's the spirit!");
            add("Great stuff! Now, let's see... What would be a great way to test your " + skill_cooking.getName() + " skill...");
            hideDialogueBox();
            // A 0.5 pause with the box hidden sits between the musing and the announced challenge.
            wait(0.5f);
            add("Got it!");
            add("I challenge you to make " + item_feastOfAll_List + "!");
            add("Hahaha! Good luck with that one! They're some of the most difficult dishes to make!")
                .action_Set(cAction.crQuest_Start(mQuestRelated));
            addChoice(node_choices, "No thanks.");
            add("Ah that's a shame.");
            add("Come back if you want your " + skill_cooking.getName() + " skill to be challenged!");
        }
        else if (this.questCheck(this.mQuestRelated, 0))
        {
            firstNode = this.add("You're back? Is this about the challenge?");
            add("Don't tell me you've done it... Let's see...");
            // All three checks must pass, and && stops at the first missing feast. For example, 3
            // fish, 3 meat and 2 vegetable feasts fail on the last check and give the reminder.
            if (this.item_HasGot(DBItemTQ.rCooking_FeastOfFish, item_feast_total) && this.item_HasGot(DBItemTQ.rCooking_FeastOfMeat, item_feast_total) && this.item_HasGot(DBItemTQ.rCooking_FeastOfVeg, item_feast_total))
            {
                add("....");
                add("Outstanding... You really made " + item_feastOfAll_List + "??");
                add("Wow! That really brought warmth to my bones!!");
                add("How exciting it is to witness a true master of " + skill_cooking.getName() + "!");
                add("Thank you, that was great fun...");
                // Only the quest stage moves to 1 here; none of the shown steps takes the feasts
                // from the player.
                add("You might not need it, but please take this as a reward for your skills!")
                    .action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            }
            else
            {
                add("Ah sorry! You don't seem to have completed the task yet!");
                add("You need to create " + item_feastOfAll_List + " and bring them to me!");
                add("They're very tough dishes, you might need to train your " + skill_cooking.getName() + " skill more...");
                add("Good luck!");
            }
        }
        else
        {
            // An out parameter must be assigned on every path, so this branch, taken for any stage
            // after 0, sets it to null.
            firstNode = null;
        }
    }
}
