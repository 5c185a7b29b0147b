/*
 * Builds what the elder of Firlun says, with one script for each stage of the main quest.
 * diaConstruct_Entry rules out a just-revived character, then tests stages 0 to 8 and 10 in
 * ascending order and calls the builder for the first that is true. Only the stage 0 script
 * changes state: both of its reply branches set the quest to stage 1, so the next visit picks the
 * Elmson reminder instead. Every later builder only adds lines, filling in names read from the
 * character and place tables.
 */
using UnityEngine;

public class cDia__MQ_Estelene : cDia
{

    protected override void diaConstruct_Entry()
    {
        // A revived elder says one line and returns, so no quest branch runs and nothing changes.
        if (character_HasJustBeenRevived()) { add("My soul hurts... Allow me to heal..."); return; }

        // Every check runs before any branch is chosen. The order of the if statements below, not
        // the order of these calls, decides which script wins when more than one check is true.
        var stage0 = questCheck(0);
        var stage1 = questCheck(1);
        var stage2 = questCheck(2);
        var stage3 = questCheck(3);
        var stage4 = questCheck(4);
        var stage5 = questCheck(5);
        var stage6 = questCheck(6);
        var stage7 = questCheck(7);
        var stage8 = questCheck(8); 
        questCheck(9);
        var stage10 = questCheck(10);

        // One script per stage. If none of the listed stages is true, the entry ends without
        // adding any lines.
        if (stage0 == true) { diaConstruct_HeadingToFirlun(); return; }
        if (stage1 == true) { diaConstruct_HeadingToElmson(); return; }
        if (stage2 == true) { diaConstruct_HeadingToRhunden(); return; }
        if (stage3 == true) { diaConstruct_HeadingToLorwyckCastle(); return; }
        if (stage4 == true) { diaConstruct_HeadingToCoulstell(); return; }
        if (stage5 == true) { diaConstruct_HeadingToHalstormCastle(); return; }
        if (stage6 == true) { diaConstruct_HeadingToBohghulMountain(); return; }
        if (stage7 == true) { diaConstruct_HeadingToScornOfHell(); return; }
        if (stage8 == true) { diaConstruct_KilledErthil(); return; }
        if (stage10 == true) { diaConstruct_Complete(); return; }

    }

    /// <summary>
    /// Runs at stage 0. The elder introduces herself, then offers two replies under the prompt
    /// passed to choice_Setup. Both branches carry the same briefing about ghosts near Elmson and
    /// end by setting the quest to stage 1 and adding a cutscene event. They differ in tone, in the
    /// training advice, in which cutscene event they add, and in whether the relationship changes.
    /// </summary>
    void diaConstruct_HeadingToFirlun()
    {
        //quest config
        var item_QuestItem1 = DBItemTQ.rCooking_FriedRatTailSalad;
        var skill_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;

        //dialogue imports
        cCharacterData char_Ghenril = DBCharacterTQ.rAshwick_Ghenril;
        cCharacterData char_Estelene = DBCharacterTQ.rFirlun_Estelene;
        cCharacterData char_Lorwyck = DBCharacterTQ.rLorwyck_KingLorwyck;
        cPOIData poi_Hoppsons = DBPOITQ.rSettlement_Firlun;
        cPOIData poi_Elmson = DBPOITQ.rSettlement_Elmson;

        //dialogue
            //backstory
        add("Welcome to " + poi_Hoppsons.getNameForDialogue()
            + ", traveller! Our beautiful grass and surrounding lake make"
            + " us a pleasant stay for adventurers like yourself!");

        add("My name is " + char_Estelene.getName() + ", I take care of things"
            + " in this village.");

            //initial response
        choice_Setup(out cDiaNode dialogue_choice_1,"How can I help you?");
        addChoice(dialogue_choice_1, "I heard you need a soldier?");

        add("Ah, amazing! I had asked " + char_Ghenril.getName()
            + " for a brave soldier and I seem to have received just"
            + " that!")
            .action_Set(cAction.crCharacterRelationshipMod(char_Estelene, 0.3f));
        addPlayer("What is it that you needed?");
        add("Well, there have been rumours of ghosts appearing near "
            + poi_Elmson.getNameForDialogue() + " to the East~ ");
        add("A suspicious thing indeed to be happening alongside the"
            + " rising aggression of local monsters.");
        add("We truly live in a wild time, and I grow concerned about"
            + " the fate of our villages. ");
        add(char_Lorwyck.getName() + " has ordered the closure of most"
            + " outposts through out the lands, and left us to just"
            + " fend for ourselves against the increasing threats.");
        add("I need to send you to investigate the happenings at "
            + poi_Elmson.getNameForDialogue() + ", so we can take"
            + " appropriate action.");
        addPlayer("What are these \"ghosts\" at "
            + poi_Elmson.getNameForDialogue() + "?");
        add("I'm afraid I don't quite know what they are, or where they"
            + " have come from. ");
        add("Please, you must head East to "
            + poi_Elmson.getNameForDialogue() + " and find out how bad"
            + " the situation is.");
        add("As strong as you may be, I would suggest exploring some"
            + " locations on the way to gain a little more combat"
            + " experience.");
        addPlayer("Very well, I will head East to "
            + poi_Elmson.getNameForDialogue() + " and find out what is"
            + " happening.");
        add("Thank you, please take these items to help you on your"
            + " quest.")
            .action_Set(cAction.crQuest_Set(mQuestRelated, 1));
        // The confident cutscene event pairs with this eager reply. The reserved reply below adds
        // the reserved event instead.
        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___FIRLUN_ESTELENE_SENTAWAY_CONFIDENT);

        // Second option. The elder doubts the player, then gives the same briefing with different
        // training advice, so any change to the shared briefing must be made in both branches.
        addChoice(dialogue_choice_1, char_Ghenril.getName() + " sent me.");
        add("... You? I asked " + char_Ghenril.getName()
            + " to send a solider...");
        add("... But you? I have never seen your face around here... Are"
            + " you really a fighter? ");
        add("My heart feels faint... truly our situation grows dire.");
        add("Very well, we will have to put our faith to your soul.");
        addPlayer("What exactly is going on?");
        add("Well, there have been rumours of ghosts appearing near "
            + poi_Elmson.getNameForDialogue() + " to the East~ ");
        add("A suspicious thing indeed to be happening alongside the"
            + " rising aggression of local monsters.");
        add("We truly live in a wild time, and I grow concerned about"
            + " the fate of our villages. ");
        add(char_Lorwyck.getName() + " has ordered the closure of most"
            + " outposts through out the lands, and left us to just"
            + " fend for ourselves against the increasing threats.");
        add("I need to send you to investigate the happenings at "
            + poi_Elmson.getNameForDialogue() + ", so we can take"
            + " appropriate action.");
        addPlayer("What are these \"ghosts\" at "
            + poi_Elmson.getNameForDialogue() + "?");
        add("I'm afraid I don't quite know what they are, or where they"
            + " have come from. ");
        add("Please, you must head East to "
            + poi_Elmson.getNameForDialogue() + " and find out how bad"
            + " the situation is.");
        add("I suggest you try to take advantage of the increase in"
            + " monsters, to train your combat skills... Something"
            + " speaks to me that you will need to get stronger.");
        addPlayer("Very well, I will head East to "
            + poi_Elmson.getNameForDialogue() + " and find out what is"
            + " happening.");
        add("Thank you, please take these items to help you on your"
            + " quest.")
            .action_Set(cAction.crQuest_Set(mQuestRelated, 1));
        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___FIRLUN_ESTELENE_SENTAWAY_RESERVED);
    }

    /// <summary>
    /// Stage 1 reminder. It attaches no action, so repeating it leaves the stage unchanged until
    /// another character moves the quest on.
    /// </summary>
    void diaConstruct_HeadingToElmson()
    {
        var item_QuestItem1 = DBItemTQ.rCooking_FriedRatTailSalad;
        var poi_Ashwick = DBPOITQ.rSettlement_Ashwick;
        var char_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
        var skill_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;

        add("Please, you must head East to "
            + DBPOITQ.rSettlement_Elmson.getNameForDialogue()
            + " and investigate the appearance of Ghosts.");
        add("I would suggest exploring some"
            + " locations on the way to gain a little more combat"
            + " experience.");
    }

    /// <summary>
    /// Stage 2. The player reports the next waypoint and goal, and playerName() puts the player's
    /// name into the elder's reply.
    /// </summary>
    void diaConstruct_HeadingToRhunden()
    {
        var item_QuestItem1 = DBItemTQ.rCooking_FriedRatTailSalad;
        var poi_Ashwick = DBPOITQ.rSettlement_Ashwick;
        cCharacterData char_Rasirth = DBCharacterTQ.rElmson_Rasirth;
        var skill_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;

        add("You met with " + char_Rasirth.getName() + "?");
        addPlayer("They have told me to head towards "
            + DBPOITQ.rSettlement_Rhunden.getNameForDialogue()
            + " as a waypoint towards "
            + DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue()
            + ".");
        addPlayer("Once there I will hopefully speak with "
            + DBCharacterTQ.rLorwyck_KingLorwyck.getName()
            + " and find out what's going on.");
        add("That's great news, " + playerName() + ".");
        add("Take care with your journey, there are very dangerous"
            + " monsters out there.");
        addPlayer("Thank you, I will be careful.");
    }

    /// <summary>
    /// Stage 3 gives three lines of encouragement with no names inserted, so it does not depend on
    /// any table entry.
    /// </summary>
    void diaConstruct_HeadingToLorwyckCastle()
    {
        add("I hear great things about your progress.");
        add("I had faith in you the moment you showed your face around"
            + " here.");
        add("Keep going, one day you will become the fabled champion"
            + " that we always needed.");
    }

    /// <summary>
    /// Stage 4 urges exploring before pressing on, and inserts the player's name twice.
    /// </summary>
    void diaConstruct_HeadingToCoulstell()
    {
        var poi_Coulstell = DBPOITQ.rSettlement_Coulstell;
        var char_Erthil = DBCharacterTQ.rErthil;

        add("It sounds like you have quite the adventure ahead of you, "
            + playerName() + ".");
        add("It may seem like rushing to your goal may be the most"
            + " sensible approach, but I am concerned for your life.");
        add("Please take the time to fully explore the world on your"
            + " journey - something tells me the experience will reward"
            + " you with the strength you need to survive.");
        add("Always prepare yourself well, " + playerName() + ".");
    }

    /// <summary>
    /// Stage 5 is a warning about Halstorm Castle. Of the names read here, only namePOI1 appears in
    /// the text.
    /// </summary>
    void diaConstruct_HeadingToHalstormCastle()
    {
        //config
        var item_QuestItem1 = DBItemTQ.rQuestItem_IceMainKey;
        string nameItem_QuestItem1 = item_QuestItem1.getName();

        //poi
        var poi_HalstormCastle = DBPOITQ.rDungeon_HalstormCastle;
        var poi_BohlgulMountain = DBPOITQ.rDungeon_BohlgulMountain;
        string namePOI1 = poi_HalstormCastle.getNameForDialogue();
        string namePOI2 = poi_BohlgulMountain.getNameForDialogue();

        //dialogue
        add(playerName() + ", you're really going to enter " + namePOI1
            + "?");

        add("I have only heard of that place in old tales...");

        add("It is said that blood haunts the walls, and traps many"
            + " souls...");

        add("Please make sure you train enough before going in there..."
            + " I fear for your life...!");
    }

    /// <summary>
    /// Stage 6. Only namePOI2, the mountain's dialogue name, is put into the text.
    /// </summary>
    void diaConstruct_HeadingToBohghulMountain()
    {
        //config
        var item_QuestItem1 = DBItemTQ.rQuestItem_IceMainKey;
        string nameItem_QuestItem1 = item_QuestItem1.getName();

        //poi
        var poi_HalstormCastle = DBPOITQ.rDungeon_HalstormCastle;
        var poi_BohlgulMountain = DBPOITQ.rDungeon_BohlgulMountain;
        string namePOI1 = poi_HalstormCastle.getNameForDialogue();
        string namePOI2 = poi_BohlgulMountain.getNameForDialogue();

        //dialogue
        add("Heading beyond " + namePOI2 + "...?");
        add("I can only imagine the hoards of dangerous creatures that"
            + " lurk around those parts...");
        add("Please, " + playerName() + ", be careful...");
    }

    /// <summary>
    /// Stage 7 is the elder's reaction to the looming disaster. Only the player's name is inserted,
    /// through playerName().
    /// </summary>
    void diaConstruct_HeadingToScornOfHell()
    {
        //config
        string nameErthil = DBCharacterTQ.rErthil.getName();
        string namePOI1 = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string nameLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();

        //dialogue
        add("It seems like disaster is upon us all...");
        add("Nothing could have prepared us for this...");
        add("Please, " + playerName() + "... save us...");
    }

    /// <summary>
    /// Stage 8 reacts to Erthil's defeat. His name comes from DBCharacterTQ, so it matches the
    /// other characters' scripts.
    /// </summary>
    void diaConstruct_KilledErthil()
    {
        string nameErthil = DBCharacterTQ.rErthil.getName();
        string namePOI1 = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string nameLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();

        add(nameErthil + " has bean beaten?");

        add("This is great news...");

        add("But the air feels heavy... I wonder if everything is okay...");
    }

    /// <summary>
    /// Stage 10 closing lines. They insert the player's name, the king's name and namePOI2, the
    /// name of the player's home village.
    /// </summary>
    void diaConstruct_Complete()
    {
        string nameErthil = DBCharacterTQ.rErthil.getName();
        string namePOI1 = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string nameLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
        string namePOI2 = DBPOITQ.rSettlement_Ashwick.getNameForDialogue();

        add("You have saved us all " + playerName() + "...");
        add("Who would have thought? Someone from the small village of "
            + namePOI2 + " would have become a hero...");
        add("Still, I can't believe " + nameLorwyck
            + " had deceived us all... Although I"
            + " suppose it was through generations of rewriting history...");
        add("From this day forth, we shall begin documenting our"
            + " history properly and truthfully.");
        add("Thank you, from all of us...");
    }

}
