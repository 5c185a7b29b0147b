/*
 * Builds an armour shopkeeper's dialogue. Schedule and completion of DBQuestTQ.rMainQuest pick the
 * lines. At work, a choice node offers the shop, the quest while mQuestRelated is unfinished, and
 * Goodbye. diaConstruct_Quest asks for 15 iron helms, starts the quest when the player accepts,
 * sets stage 1 on hand-in, and points the player to a Firlun character for crafting help.
 */
using UnityEngine;

public class cDia_Elmson_Winholo : cDia
{
    protected override void diaConstruct_Entry()
    {
        // The return keeps the schedule branches from adding lines after the revival lines.
        if (character_HasJustBeenRevived()) { add("I thought I was going to turn into one of those g-ghosts..."); add("If... if you come back another time that'd be great..."); return; }
        if (character_IsAtWork())
        {
            add("We... welcome... ");
            // The apology is added only before the main quest completes, and the same test picks
            // the farewell below.
            if (!questComplete(DBQuestTQ.rMainQuest)) { add("Sor... sorry I'm a little on edge from these spir... spirits floating around..."); }

            cDiaNode node; choice_Setup(out node, "H... How can I help?");
            addChoice_Shop(node, mShopRelated);
            // The quest option uses the quest's own choice label and hands its branch to
            // diaConstruct_Quest.
            if (questNotComplete(mQuestRelated)) { addChoice(node, mQuestRelated.getNameForDialogueChoice()); addDiaConstructFunction(diaConstruct_Quest); }
            addChoice(node, "Goodbye!");

            if (questComplete(DBQuestTQ.rMainQuest)) { add("G... Goodbye..."); }
            else { add("G... Goodbye... be mindful of the spirits..."); }
        }
        else if (character_IsAtHome())
        {
            if (questComplete(DBQuestTQ.rMainQuest))
            {
                add("I... I feel a lot calmer...");
                add("Since those ghosts have left...");
            }
            else
            {
                add("I... I can't sleep with these... spirits floating around...");
                add("Isn't there anything you can do?");
                addPlayer("Why me?");
                add("Oh I don't know... You just seem to be... strong...");
            }
        }
        else if (character_IsAtLeisure())
        {
            add("My day off... I'd rather be working... I think... ");
            if (!questComplete(DBQuestTQ.rMainQuest)) { add("At least I could ta... take my mind off these spirits..."); add("...I wonder where they... came from..."); }
        }
        else if (character_IsWalking_ToHome()) { add("..."); }
        else if (character_IsWalking_ToWork()) { add("..."); add("Best not to speak outside..."); }
        else if (character_IsWalking_ToLeisure()) { if (questComplete(DBQuestTQ.rMainQuest)) { add("... I'm glad it's a bit better around here now..."); } else add("... So scary around here..."); }
    }

    /// <summary>
    /// Follows the same offer and hand-in pattern as the other shop quests. firstNode is null once
    /// the quest is past stage 0.
    /// </summary>
    void diaConstruct_Quest(out cDiaNode firstNode)
    {
        //Required for dialogue.
        cItemData itemNeeded = DBItemTQ.rIron_Helm; int itemCount = 15;
        cPOIData firlun = DBPOITQ.rSettlement_Firlun;
        cCharacterData firlunMil = DBCharacterTQ.rFirlun_Milland;
        cSkillData armSmith = DBSkillTQ.rCraft_ArmourSmith;

        if (questNotStarted(mQuestRelated))
        {
            firstNode = add("O..oh.. I need a little help with... stock...");
            add("I'm feeling a bit too... shook... to craft any armour...");
            if (!questComplete(DBQuestTQ.rMainQuest)) { add("... With all the spirits around..."); }
            // 15 helms are asked for. The count is kept in itemCount so that the offer, the prompt
            // and the hand-in check stay in step.
            add("If you could... craft or give... " + itemNeeded.getName_WithQuantity(itemCount) + " to me, that would he...help a lot...");
            add("I can give you a reward... for you efforts...");
            add("...");

            cDiaNode check; choice_Setup(out check, "Will you... help?");
            addChoice(check, "Yes I will help.");
            add("Thank... you... If you need help crafting armour....");
            add(firlunMil.getName() + " who resides in " + firlun.getNameForDialogue() + " will be able to help...").action_Set(cAction.crQuest_Start(mQuestRelated));

            addChoice(check, "Not at the moment.");
            add("Oh... Okay...");
        }
        else if (questCheck(mQuestRelated, 0))
        {
            firstNode = add("Have you... brought the armour?");

            cDiaNode check; choice_Setup(out check, "Have you got " + itemNeeded.getName_WithQuantity(itemCount) + "?");

            // When item_HasGot(helms, 15) is false, the hand-in option is not built and only "Not
            // yet..." remains.
            if (item_HasGot(itemNeeded, itemCount))
            {
                addChoice(check, "Give " + itemNeeded.getName_WithQuantity(itemCount) + ".");

                add("Oh... my! Thank you...!");
                add("You really did it!");
                add("This will help a lot... Thank you...");
                // Stage 1 moves the quest out of the stage-0 branch, so later calls fall through
                // to the null else.
                add("Here... Take this reward... I'll definitely give you good prices too...").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            }

            addChoice(check, "Not yet...");

            add("Oh... Okay...");
            add("If... If you need help crafting armour....");
            add(firlunMil.getName() + " who resides in " + firlun.getNameForDialogue() + " will be able to help...");

        }
        else { firstNode = null; }
    }
}
