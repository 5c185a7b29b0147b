using UnityEngine;

public class cDia_Rhunden_Troutman : cDia
{
    /// <summary>
    /// Picks one line set by the character's current state: revived first, then work, home, leisure
    /// and each walking leg. If no state matches, nothing is added.
    /// </summary>
    protected override void diaConstruct_Entry()
    {

        if (character_HasJustBeenRevived())
        {
            add("MY FISHES! WHERE ARE MY FISHES??");
        }
        else if (character_IsAtWork())
        {
            add("I'm doing fishes today, special prices on fishes.");
            add("But I'm just selling baits for fishes.");
            cDiaNode lChoice_Fish;
            choice_Setup(out lChoice_Fish, "Whats do you want?");
            // The shop choice is always offered at work. The quest choice is offered only until
            // the quest is complete.
            addChoice_Shop(lChoice_Fish, mShopRelated);
            if (questNotComplete(mQuestRelated))
            {
                addChoice(lChoice_Fish, mQuestRelated.getNameForDialogueChoice());
                // The quest branch is built by diaConstruct_Quest and sits under the choice just
                // added, so it must follow that addChoice.
                addDiaConstructFunction(diaConstruct_Quest);
            }
            // Goodbye is added last so it shows after the shop and the optional quest entry.
            addChoice(lChoice_Fish, "Goodbye");
            add("Fishes you soon.");
        }
        else if (character_IsAtHome())
        {
            add("Why am I in here? There's no fishes here.");
            add("I am sick of it.");
        }
        else if (character_IsAtLeisure())
        {
            add("Hmmm... Should I be getting fishes?");
            add("I don't know.");
            add("Fishes want me to collect them.");
            add("And I want to collect fishes.");
            add("Fishes.");
        }
        else if (character_IsWalking_ToHome())
        {
            add("Walking to fishes.");
        }
        else if (character_IsWalking_ToWork())
        {
            add("Will I get to see any fishes today?");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("Arghhh. Argh. ARRGHH.");
            add("Fishes.... ARGH!");
        }
    }

    /// <summary>
    /// Builds the quest conversation from the quest state. With the quest not started it offers the
    /// quest, at step 0 it checks the hand-in, and any other state gives a null first node.
    /// </summary>
    void diaConstruct_Quest(out cDiaNode firstNode)
    {
        // The item and the quantity of 15 feed every line that names the requirement, so change
        // them here and the offer and hand-in text stay matched.
        cItemData lItem_Req = DBItemTQ.rFrogGross;
        int lItem_QTY_Req = 15;
        cPOIData lDun = DBPOITQ.rDungeon_YorgunMine;
        cCharacterData lChar_Firlun = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData lSkill = DBSkillTQ.rCraft_ArmourSmith;

        if (questNotStarted(mQuestRelated))
        {
            firstNode = add("So... I need fishes.");
            add("Lots of fishes.");
            add("Can you acquire fishes for me?");
            add("I will pay for fishes.");
            addPlayer("What do you need?");
            add("I need? Fishes.");
            add("The type of fishes? The clue is in my name. " + DBCharacterTQ.rRhunden_Troutman.getName() + ".");
            add("I need fishes of type " + lItem_Req.getName_WithQuantity(lItem_QTY_Req) + ".");
            addPlayer("...." + lItem_Req.getName() + "?");
            addPlayer("That isn't a fish...");
            add(lItem_Req.getName() + " is fishes. Who are you going to believe? " + DBCharacterTQ.rRhunden_Troutman.getName() + " or \"\"" + playerName() + "\"\"?");
            add("I know who I'd believe, fishes, believe me I do.");
            cDiaNode lChoice_Accept;
            choice_Setup(out lChoice_Accept, "Get me " + lItem_Req.getName_WithQuantity(lItem_QTY_Req) + "?");
            addChoice(lChoice_Accept, "I will help.");
            add("FISHES! I knew you would help!");
            add("Go and get me " + lItem_Req.getName_WithQuantity(lItem_QTY_Req) + "!");
            add("I don't know where those fishes live... maybe... somewhere secret and special...");
            // The quest starts only when this accept line is reached. Refusing leaves it not
            // started, so the offer comes back next time.
            add("I will give you a very special fishes reward in exchange!").action_Set(cAction.crQuest_Start(mQuestRelated));
            addChoice(lChoice_Accept, "Not a chance.");
            add("I see... Too difficult fishes for you. I see.");
            add("Come back when you grow a fishes-spine, fishes.");
        }
        else if (questCheck(mQuestRelated, 0))
        {
            firstNode = add("I'm still waiting on the fishes, fishes.");
            cDiaNode lChoice_QuestComplete; choice_Setup(out lChoice_QuestComplete, "You got " + lItem_Req.getName_WithQuantity(lItem_QTY_Req) + "?");
            // The hand-in choice exists only while the player holds at least 15 of the item.
            // Otherwise the only choice is "Not yet...".
            if (item_HasGot(lItem_Req, lItem_QTY_Req))
            {
                addChoice(lChoice_QuestComplete, "I have them.");
                add("You did it! My fishes!");
                add("Let me have those fishes!");
                add("... Ew. Those are odd looking fishes.");
                addPlayer("I told you, they're not fish...");
                add("No, it's fishes alright. It's just, weird gross fishes with legs. And arms.");
                add("Thank you for the fishes, fishes.");
                // Reaching this line moves the quest to step 1, which ends this branch on later
                // talks.
                add("Here's your reward, fishes.").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            }
            addChoice(lChoice_QuestComplete, "Not yet...");
            add("Fishesss!!! Get my fishes!");
            add("I don't know where those fishes live... maybe... somewhere secret and special...");
            add("I will give you a very special fishes reward in exchange!");
        }
        else
        {
            // With the quest past step 0 there is nothing to say here, so the node is null.
            firstNode = null;
        }

    }
}
