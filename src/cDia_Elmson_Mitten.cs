/*
 * Builds the dialogue for a weapon shopkeeper. diaConstruct_Entry picks its lines from whether the
 * character was just revived and where it is in its schedule, and many of those lines change once
 * DBQuestTQ.rMainQuest is complete. At work it sets up a choice node with a shop entry, a quest
 * entry while mQuestRelated is unfinished, and Goodbye. The quest entry registers
 * diaConstruct_Quest, which builds that branch. That branch is gated on the metalwork quest check,
 * then offers the quest, and at stage 0 accepts 25 of the required item and moves the quest to
 * stage 1.
 */
using UnityEngine;

public class cDia_Elmson_Mitten : cDia
{
    /// <summary>
    /// Returns questCheck of DBQuestTQ.rFirlun_Metalwork against 1. diaConstruct_Quest tests this
    /// before any quest state, so a player failing it gets only the redirect to Firlun.
    /// </summary>
    public bool specialCheck_CanSmelt()
    {
        return questCheck(DBQuestTQ.rFirlun_Metalwork, 1);
    }

    protected override void diaConstruct_Entry()
    {
        // The return stops the schedule branches below from adding their lines after the revival
        // line.
        if (character_HasJustBeenRevived()) { add("Argh... My weapons have failed me..."); return; }
        if (character_IsAtWork())
        {
            if (questComplete(DBQuestTQ.rMainQuest)) { add("Welcome!"); }
            else
            {
                add("Don't mind those ghosts, I think they're friendly!");
                add("...I think...");
            }

            // Each addChoice on node opens an option, and the add calls that follow it, up to the
            // next addChoice, form that option's lines. So the closing line below belongs to
            // Goodbye.
            cDiaNode node; choice_Setup(out node, "What weapons interest you?");
            addChoice_Shop(node, mShopRelated);
            // The quest option and its constructor are registered only while mQuestRelated is
            // unfinished, so afterwards the menu holds just the shop and Goodbye.
            if (questNotComplete(mQuestRelated))
            {
                addChoice(node, "Teach me " + DBSkillTQ.rCraft_WeaponSmith.getName() + "!");
                // Registered right after its choice so that diaConstruct_Quest supplies the nodes
                // for the option just added.
                addDiaConstructFunction(diaConstruct_Quest);
            }

            addChoice(node, "Goodbye!");

            add("Take care! Make sure you equip enough weapons!");
        }
        else if (character_IsAtHome())
        {
            if (questComplete(DBQuestTQ.rMainQuest))
            {
                add("Did you see that all the ghosts are gone?");
                add("It's truly remarkable!");
                add("I'm so glad they were finally able to move on...");
            }
            else
            {
                add("I'm not really bothered about those ghosts!");
                add("I wish there was a way for them to move on though...");
                add("It's a shame that they linger in this world.");
            }
        }
        else if (character_IsAtLeisure())
        {
            if (questComplete(DBQuestTQ.rMainQuest))
            {
                add("A day off today... ");
                add("Honestly, it seems rather uneventful now that those ghosts are gone!");
            }
            else
            {
                add("A day off today... ");
                add("Another day to contemplate these spirits around our town...");
                add("I wonder about their history? I heard it has something to do with " + continentNameCaspartia() + "...");
            }
        }
        else if (character_IsWalking_ToHome())
        {
            if (questComplete(DBQuestTQ.rMainQuest)) { add("Walking home seems a lot more peaceful now things are back to normal!"); }
            else { add("Hope I don't disturb these ghosts..."); }
        }
        else if (character_IsWalking_ToWork())
        {
            add("Another day, another weapon.");
        }
        else if (character_IsWalking_ToLeisure())
        {
            if (questComplete(DBQuestTQ.rMainQuest))
            {
                add("Ah, another nice day!");
                add("Every day can be nice if you don't care about the weather!");
            }
            else
            {
                add("What can be done about these ghosts?");
            }
        }
    }

    /// <summary>
    /// Chooses one branch and hands its first node back through firstNode. C# requires an out
    /// parameter to be set on every path, which is why the final else assigns null once the quest
    /// is past stage 0.
    /// </summary>
    void diaConstruct_Quest(out cDiaNode firstNode)
    {
        //Required for dialogue.
        cItemData itemNeeded = DBItemTQ.rHirnScale;
        int itemCount = 25;
        cPOIData poi = DBPOITQ.rDungeon_PoisonMarsh;
        cCharacterData firlunHopp = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData smith = DBSkillTQ.rCraft_WeaponSmith;

        // Tested before quest state, so a started quest still shows only the smelting redirect
        // whenever this check fails.
        if (!specialCheck_CanSmelt())
        {
            firstNode = add("Ah sorry, I can't teach you anything until you've learned " + DBSkillTQ.rCraft_Smelting.getName() + "!");
            add("Come back once you've learned that! You can speak to " + firlunHopp + " in " + DBPOITQ.rSettlement_Firlun + " about " + DBSkillTQ.rCraft_Smelting.getName() + ".");
        }
        else if (questNotStarted(mQuestRelated))
        {
            firstNode = add("I can see you've got a bit of " + smith.getName() + " potential in you...");
            add("Fair enough, I'll give you a shot...");
            add("But... first you have to PROVE yourself!");
            addPlayer("How unexpected...");

            cDiaNode check;
            choice_Setup(out check, "Are you up for a challenge?");
            addChoice(check, "Always!");

            add("I think a combat task should be suitable.");
            add("I'll only teach someone how to make weapons if they know a bit about the blade!");
            add("Venture into " + poi.getNameForDialogue() + " and bring back " + itemNeeded.getName_WithQuantity(itemCount) + ".");
            // The quest starts only on the last line of the "Always!" option. "Not at the moment."
            // leaves it unstarted, so this offer appears again next time.
            add("If you show me this proof of your combat skills, I will gladly teach you " + smith.getName() + ".").action_Set(cAction.crQuest_Start(mQuestRelated));

            addChoice(check, "Not at the moment.");

            add("As I suspected... Come back if you want to talk serious.");
        }
        else if (questCheck(mQuestRelated, 0))
        {
            firstNode = add("Ah, so you're back... in one piece!?");

            cDiaNode check; choice_Setup(out check, "Did you get " + itemNeeded.getName_WithQuantity(itemCount) + "?");

            // The Give option is built only when item_HasGot(itemNeeded, 25) is true. Otherwise
            // the node holds just "Not yet..." and its reminder lines.
            if (item_HasGot(itemNeeded, itemCount))
            {
                addChoice(check, "Give " + itemNeeded.getName_WithQuantity(itemCount) + ".");
                add("Incredible! I'll tell you something, not a lot of people can survive in " + poi.getNameForDialogue() + ".");
                add("You certainly know how to handle yourself.");

                addPlayer("Now can you teach me " + smith.getName() + "?");
                add("Absolutely! You know, I believe you will become quite the master...");
                add("Here, I'll give you a " + smith.getName_AsRecipePrefixFormat() + " and a few ingredients to get you started");
                // Stage 1 matches neither questNotStarted nor questCheck(..., 0), so a later call
                // to this method falls through to the null branch.
                add("Head over to that Anvil and begin working that hammer!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            }

            addChoice(check, "Not yet...");
            add("I'll only teach someone how to make weapons if they know a bit about the blade!");
            // The reminder repeats the task and adds the direction, as the player chose not to
            // hand anything in yet.
            add("Venture into " + poi.getNameForDialogue() + " and bring back " + itemNeeded.getName_WithQuantity(itemCount) + ". " + poi.getNameForDialogue() + " is to the North-East of here!");
        }
        else { firstNode = null; }
    }
}
