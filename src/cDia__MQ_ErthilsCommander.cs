/*
 * Builds what the commander character says, picking one of two scripts from the state of the
 * related quest. diaConstruct_Entry handles a just-revived character first, then tests the quest
 * stages in ascending order. The longer Bohghul Mountain script ends with an action that sets the
 * quest to stage 7. After that, the same entry sends later visits to the shorter Scorn of Hell
 * script, which repeats only the directions and changes nothing.
 */
using UnityEngine;

public class cDia__MQ_ErthilsCommander : cDia
{

    /// <summary>
    /// The first true stage check decides the script. Stages 0 to 6 and the fallback all lead to
    /// the same full warning, so a player reaching the commander at any earlier stage is moved to
    /// stage 7.
    /// </summary>
    protected override void diaConstruct_Entry()
    {
        
        // This returns before any quest check, so a just-revived commander never advances the
        // quest.
        if (character_HasJustBeenRevived()) { add("what..."); return; }

        var stage0 = questCheck(0);
        var stage1 = questCheck(1);
        var stage2 = questCheck(2);
        var stage3 = questCheck(3);
        var stage4 = questCheck(4);
        var stage5 = questCheck(5);
        var stage6 = questCheck(6);
        var stage7 = questCheck(7); 
        var stage8 = questCheck(8);
        var stage9 = questCheck(9);
        var stage10 = questCheck(10);

        if (stage0 == true) { diaConstruct_HeadingToBohghulMountain(); return; }
        if (stage1 == true) { diaConstruct_HeadingToBohghulMountain(); return; }
        if (stage2 == true) { diaConstruct_HeadingToBohghulMountain(); return; }
        if (stage3 == true) { diaConstruct_HeadingToBohghulMountain(); return; }
        if (stage4 == true) { diaConstruct_HeadingToBohghulMountain(); return; }
        if (stage5 == true) { diaConstruct_HeadingToBohghulMountain(); return; }
        if (stage6 == true) { diaConstruct_HeadingToBohghulMountain(); return; }
        if (stage7 == true) { diaConstruct_HeadingToScornOfHell(); return; }
        // These returns keep stages 8 to 10 from reaching the fallback below. That fallback
        // replays the script whose last line sets the quest back to stage 7.
        if (stage8 == true) {  return; }
        if (stage9 == true) { return; }
        if (stage10 == true) { return; }

        // Reached only when none of stages 0 to 10 checks true, for example when no stage has been
        // set, and it still applies the stage-7 action.
        diaConstruct_HeadingToBohghulMountain();
    }

    void diaConstruct_HeadingToBohghulMountain()
    {

        var item_QuestItem1 = DBItemTQ.rCooking_FriedRatTailSalad;
        var poi_Ashwick = DBPOITQ.rSettlement_Ashwick;
        var char_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
        var skill_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;

        string nameErthils = DBCharacterTQ.rErthil.getName();
        string nameLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
        string namePOIScorn = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string namePOIHollow = DBPOITQ.rDungeon_HollowMountain.getNameForDialogue();

        add("...");

        add("... No mortal has step foot within our fortress in centuries...");
        add("..." + nameErthils + "... is the one you seek...?");
        add(nameErthils + "... My king..." + nameErthils + "...");
        add("You are too late...");
        add(nameErthils + " has left woken... " + nameErthils + " has left this place...");
        add("Oh, how our walls crumble... My whole life and beyond, by " + nameErthils + "'s side... All coming to an end...");
        add("I know you are here to help...");
        add("From one warrior to another... I sense your heart is in the right place...");
        add("Please help us...");

        // Hiding the box and calling wait(0.1f) breaks the speech into separate beats before the
        // directions begin.
        hideDialogueBox();
        wait(0.1f);

        add(nameErthils + " is on the way their way to kill " + nameLorwyck + "... through a secret tunnel within " + namePOIScorn + "...");
        add("If you hurry, you can catch up with " + nameErthils + "...");
        add("Take this portal and it should carry you near to " + namePOIScorn + "...");
        add("Although it is currently locked... You may need to seek the key from within " + namePOIHollow + "...");

        hideDialogueBox();
        wait(0.1f);

        add("Please... protect the lands of " + cLanguage.CONTINENT_NAME.getName_WithColor() + "...");
        // The stage change hangs on the final line. Once stage 7 is set, the next visit matches
        // the stage 7 check and gets diaConstruct_HeadingToScornOfHell instead.
        add("Souls old and new are counting on you...")
            .action_Set(cAction.crQuest_Set(mQuestRelated, 7));
    }

    /// <summary>
    /// Holds the same directions as the second half of the Bohghul Mountain script but attaches no
    /// action, so talking again any number of times leaves the quest at stage 7.
    /// </summary>
    void diaConstruct_HeadingToScornOfHell()
    {
        string nameErthils = DBCharacterTQ.rErthil.getName();
        string nameLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
        string namePOIScorn = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string namePOIHollow = DBPOITQ.rDungeon_HollowMountain.getNameForDialogue();

        add(nameErthils + " is on the way their way to kill " + nameLorwyck + "... through a secret tunnel within " + namePOIScorn + "...");
        add("If you hurry, you can catch up with " + nameErthils + "...");
        add("Take this portal and it should carry you near to " + namePOIScorn + "...");
        add("Although it is currently locked... You may need to seek the key from within " + namePOIHollow + "...");

        hideDialogueBox();
        wait(0.1f);

        add("Please... protect the lands of " + cLanguage.CONTINENT_NAME.getName_WithColor() + "...");
        add("Souls old and new are counting on you...");
    }

}
