/*
 * Builds an artifact-fetch dialogue that ignores the schedule and branches only on mQuestRelated.
 * When not started, it offers the quest through a choice. At stage 0 it checks for one Sinrock
 * artifact and sets stage 1 when it is handed in. Every other state gives the thank-you lines.
 */
using UnityEngine;

public class cDia_Elmson_Tonahd : cDia
{
    protected override void diaConstruct_Entry()
    {
        // The return keeps the quest branches from being added after the revival lines.
        if (character_HasJustBeenRevived()) { add("Ouch! My bones!"); add("Please come back when my bones don't ouch anymore!"); return; }
        cItemData sinrockArtifact = DBItemTQ.rQuestItem_SinrockArtifact; cPOIData sinrock = DBPOITQ.rDungeon_Sinrock;
        cCharacterData firlunHopp = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData armSmith = DBSkillTQ.rCraft_ArmourSmith;
        if (questNotStarted(mQuestRelated))
        {
            add("Hello there! I can tell you are a seasoned adventurer... I mean, who else would just come right up to a stranger and start talking?");
            add("You may be just the person I need for a very special task...");
            add("You see, I'm after a " + sinrockArtifact.getName() + " from the ruins of " + sinrock.getNameForDialogue() + "!");
            add("I have been searching for it for a long time... And I almost came close! But then since these ghosts started appearing, it's far too dangerous for me to venture out there anymore...");

            cDiaNode node; choice_Setup(out node, "Will you help me find the " + sinrockArtifact.getName() + "?");
            // The quest starts only on the last line of this option, after the whole clue has been
            // given. The decline option below leaves it unstarted.
            addChoice(node, "I will help.");
            add("Incredible! What fortunate circumstances!");
            add("So, " + sinrock.getNameForDialogue() + " is a big place... and I mean BIG.");
            add("I'm talking like, when you see a big lemon, and you think, wow, that's a big lemon - that multiplied by 10,000!");
            add("You get the idea...");
            add("As such, I can't really tell you exact whereabouts of the " + sinrockArtifact.getName() + ", but I can give you a clue~");
            add("The " + sinrockArtifact.getName() + " is UNDERGROUND ~ somewhere in " + sinrock.getNameForDialogue() + "!");
            addPlayer("Thanks that's really helpful...");
            add("Happy hunting! A reward is waiting for your return!").action_Set(cAction.crQuest_Start(mQuestRelated));
            addChoice(node, "No right now.");
            add("Ah that's too bad!");
            add("I really thought you were the adventurer I needed...");
        }
        else if (questCheck(mQuestRelated, 0))
        {
            add("Hello there, favoured adventurer!");
            cDiaNode node; choice_Setup(out node, "Did you find the " + sinrockArtifact.getName() + "?");
            // One artifact is enough. Without it, the node offers only "Not yet..." with the
            // reminder.
            if (item_HasGot(sinrockArtifact, 1))
            {
                addChoice(node, "I found it!");
                add("Incredible! What fortunate circumstances!");
                add("I can't believe you really found it! You truly must be a hardened warrior!");
                add("This " + sinrockArtifact.getName() + "... It is an extremely valuable piece of history!");
                // Setting stage 1 moves later conversations to the final else.
                add("As agreed, I will reward you for your efforts. Take this as a token of my appreciation for your efforts!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            }
            addChoice(node, "Not yet...");
            add("Ah that is a shame!");
            add("The " + sinrockArtifact.getName() + " is somewhere underground in " + sinrock.getNameForDialogue() + ", to the East of here!");
            add("Let me know if you find it!");
        }
        else
        {
            // Reached for any state that is neither not started nor stage 0, which includes stage
            // 1 after the hand-in.
            add("Thanks for all your help, favoured adventurer!");
            add("I shall keep the " + sinrockArtifact.getName() + " for years to come!");
            add("... And then sell it for profit.");
        }
    }
}
