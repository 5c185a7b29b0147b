/*
 * Builds one character's dialogue with no schedule checks. After the revival check it says a
 * greeting that depends on DBQuestTQ.rMainQuest. A single if-chain on quest state then starts the
 * quest, pays out when 10 bewitched bones are held, or repeats the request with directions.
 */
using UnityEngine;

public class cDia_Elmson_Sanniyyh : cDia
{
    protected override void diaConstruct_Entry()
    {
        // The return keeps the greeting and quest lines from following the revival lines.
        if (character_HasJustBeenRevived()) { add("My blade... It wasn't as good as I thought it was..."); add("Or perhaps it was my skills that let me down..."); return; }
        if (questComplete(DBQuestTQ.rMainQuest)) { add("Things seem to be settling down a bit now those ghosts have disappeared..."); }
        else { add("I wouldn't go out there if I were you... The monsters beyond this point have grown increasingly strong!"); }
        cItemData undeadBelt = DBItemTQ.rBoneBewitched; int count = 10;
        cPOIData sinrock = DBPOITQ.rDungeon_Sinrock;

        // Starting the quest is tied to the last offer line, so the first conversation both
        // explains the task and starts it.
        if (questNotStarted()) { add("They say that the dead have turned to live once more around " + sinrock.getNameForDialogue() + "... Although I have yet to see it for myself..."); add("If that is the case though, I am concerned for our village."); add("If you can bring " + undeadBelt.getName_WithQuantity(count) + " to me, I'll respect you as a true warrior and reward you for reducing the threat.").action_Set(cAction.crQuest_Start(mQuestRelated)); }
        else if (questNotComplete() && item_HasGot(undeadBelt, count)) { add("...I can't believe it... You actually found " + undeadBelt.getName_WithQuantity(count) + "..."); add("This certainly proves the undead are entering our realm... I pray that someone can save us all..."); add("Here's your reward, thank you for your efforts...").action_Set(cAction.crQuest_Set(mQuestRelated, 1)); }
        else if (questNotComplete()) { add("The undead grow more restless..."); add("If you can bring " + undeadBelt.getName_WithQuantity(count) + " to me, I'll respect you as a true warrior and reward you for reducing the threat."); add("You can find " + sinrock.getNameForDialogue() + ", to the East of here."); }
    }
}
