/*
 * Builds the dialogue for a fish shopkeeper. Revival and schedule choose the lines, and the work
 * branch offers a shop, a quest option while mQuestRelated is unfinished, and Goodbye.
 * diaConstruct_Quest is gated on the fishing-teaching quest passing questReached at 1. It then
 * starts the quest, or at stage 0 checks for 7 pike and hands over a lucky fishing rod while
 * setting stage 1. Several lines change once DBQuestTQ.rMainQuest is complete.
 */
using UnityEngine;

public class cDia_Elmson_Pleon : cDia
{
    /// <summary>
    /// Returns questReached for the fishing-teaching quest at 1, and this is the gate in front of
    /// every fishing-quest branch.
    /// </summary>
    public bool specialCheck_CanPlayerfish()
    {
        return questReached(DBQuestTQ.rFirlun_FishyTim_TeachFishing, 1);
    }

    protected override void diaConstruct_Entry()
    {
        // This revival branch has no return, so the else-if chain is what keeps the schedule lines
        // from being added after it.
        if (character_HasJustBeenRevived()) { add("Ouch... My fish..."); add("I mean my bones... I don't know..."); add("Come back another time..."); }
        else if (character_IsAtWork())
        {
            if (questComplete(DBQuestTQ.rMainQuest)) { add("FIIIISHHH!"); }
            else
            {
                add("Huh? What ghosts?");
                add("All I see is fish.");
            }

            cDiaNode node; choice_Setup(out node, "What fish do you want?");
            addChoice_Shop(node, mShopRelated);
            // The option label comes from mQuestRelated.getNameForDialogueChoice() rather than
            // fixed text, and diaConstruct_Quest fills in what follows it.
            if (questNotComplete(mQuestRelated)) { addChoice(node, mQuestRelated.getNameForDialogueChoice()); addDiaConstructFunction(diaConstruct_Quest); }
            addChoice(node, "Goodbye!");
            add("Happy fishing!");
        }
        else if (character_IsAtHome())
        {
            add("What is your favourite fish?");
            add("Mine are the type that talk back to you.");
            add("Ah fishing, no-one will ever understand how social it can be...");
        }
        else if (character_IsAtLeisure())
        {
            add("One of these days I'm going to make my own fish.");
            add("Imagine it. Me, making my own fish.");
            add("That would show them...");
        }
        else if (character_IsWalking_ToHome()) { add("I'm walking home, I'm walking home!"); add("I'm doing the walk of the fish, all the way home!"); }
        else if (character_IsWalking_ToWork()) { add("On my way to fishy work!"); }
        else if (character_IsWalking_ToLeisure()) { add("You know I've been reflecting a lot recently about life..."); add("In particular, fish life."); }
    }

    /// <summary>
    /// Works in three steps: gate, offer, then hand-in. firstNode is set to null once the quest is
    /// past stage 0, since the out parameter must be assigned on every path.
    /// </summary>
    void diaConstruct_Quest(out cDiaNode firstNode)
    {
        //Required for dialogue.
        cItemData itemNeeded = DBItemTQ.rFish_Pike; int itemCount = 7;
        cPOIData ashwick = DBPOITQ.rSettlement_Ashwick;
        cCharacterData firlunHopp = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData smith = DBSkillTQ.rCraft_ArmourSmith;

        if (!specialCheck_CanPlayerfish())
        {
            firstNode = add("Hmmm... I think I need some help regarding fish, but it seems like you aren't trained in the art of fishing.");
            add("Take a stroll down to " + DBPOITQ.rSettlement_Firlun + " and speak to my pal " + DBCharacterTQ.rFirlun_FishyTim + " to learn about fishing!"); add("Come back and I may have a task for you!");
        }
        else if (questNotStarted(mQuestRelated))
        {
            firstNode = add("Well, it comes as no surprise, I love fish.");
            // The ghost remark is inserted only before the main quest completes. The rest of the
            // offer is the same either way.
            if (!questComplete(DBQuestTQ.rMainQuest)) { add("And all these \"ghosties\" floating about just make me think and love fish even more. I can't explain it."); }
            add("I think I have a quest brewing for you...");
            add("...A FISHING quest!");

            addPlayer("...What do you need?");
            add("I think I'm feeling the need, the need for " + itemNeeded.getName() + "!");

            cDiaNode check; choice_Setup(out check, "How about finding " + itemNeeded.getName_WithQuantity(itemCount) + "?");
            addChoice(check, "You got it!");

            add("Brilliant!!!");
            add("There's just one problem... I don't even know where to catch a good " + itemNeeded.getName() + ", do you?");
            // The quest starts on the final line of "You got it!", while "No thanks..." leaves it
            // unstarted and the offer repeats.
            add("You might just have to try exploring, and using that fishing map of yours. Good luck!").action_Set(cAction.crQuest_Start(mQuestRelated));

            addChoice(check, "No thanks...");
            add("Bah! You don't even look like you could catch a fish anyway.");
            add("Your loss!");
        }
        else if (questCheck(mQuestRelated, 0))
        {
            firstNode = add("Fishy person!");

            cDiaNode check; choice_Setup(out check, "Did you find " + itemNeeded.getName_WithQuantity(itemCount) + "?");

            // When item_HasGot(pike, 7) is false, no hand-in option is built and the player sees
            // only "Not yet".
            if (item_HasGot(itemNeeded, itemCount))
            {
                addChoice(check, "Here they are!");

                add("Ah great! GREAT! What amazing looking " + itemNeeded.getName() + "!");
                add("You really seem to be stepping up to your role on this land~ to become the master fisher!");
                add("I applaud your fishing talents and efforts...");
                // Setting stage 1 takes the quest out of the stage-0 branch, so later calls return
                // a null firstNode.
                add("Here, take this " + DBItemTQ.rFishingRod_Lucky.getName() + ", I think you deserve it!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            }

            addChoice(check, "Not yet");

            add("Well get out there!");
            // Picks one of two scolding lines by main quest completion. The final line is shared
            // by both.
            if (questComplete(DBQuestTQ.rMainQuest)) { add("What are you doing messing about with... fighting and stuff!"); }
            else { add("What are you doing messing about with... fighting and stuff! Ghosts? Are you more interested in Ghosts??"); }
            add("Get out there and fish! Find those " + itemNeeded.getName_WithQuantity(itemCount) + "! We NEED you!");
        }
        else { firstNode = null; }
    }
}
