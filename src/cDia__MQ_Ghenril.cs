/*
 * Builds what the Ashwick character says, the one who gives the player the first task of the main
 * quest. diaConstruct_Entry answers a just-revived character with a single line. Otherwise it
 * picks the not-started script ahead of every stage, and after that the first true stage among 0
 * to 8 and 10. The not-started script is the only one that changes state: either reply to its
 * choice starts the quest. After that, visits get short per-stage scripts while the stage is
 * advanced elsewhere, such as the stage 1 set by the elder's dialogue.
 */
using UnityEngine;

public class cDia__MQ_Ghenril : cDia
{

    protected override void diaConstruct_Entry()
    {

        // This returns before any quest check, so a revived character can neither start the quest
        // nor show a stage script.
        if (character_HasJustBeenRevived()) { add("My back hurts... Can you come back another time?"); return; }

        //main dialogues
        var notStarted = questNotStarted();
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

        if (notStarted == true) { diaConstruct_NotStarted(); return; }

        // Each stage has its own script, and the first true check in this order wins. If the quest
        // has started but none of these stages is true, no lines are added.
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
    /// Opening script. Flein brings the player in, the leader explains the request from Firlun, and
    /// then a two-way choice follows. Both of its branches end by starting the quest and adding a
    /// cutscene event, so the choice changes tone, the relationship and the event but not the quest
    /// state.
    /// </summary>
    void diaConstruct_NotStarted()
    {

        //quest config
        var item_QuestItem1 = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData poi_Firlun = DBPOITQ.rSettlement_Firlun;
        var char_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
        var skill_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;

        //dialogue imports
        cCharacterData char_Flein = DBCharacterTQ.rAshwick_Flein;
        cCharacterData char_Ghenril = DBCharacterTQ.rAshwick_Ghenril;
        cCharacterData char_Estelene = DBCharacterTQ.rFirlun_Estelene;

        //dialogue
            //start
        add(char_Ghenril.getName() + ", I brought " + playerName()
            + " for you!", char_Flein);
        add("Ah, there you are! Where have you been hiding away to?");
        addPlayer("I've just been training...");
        addPlayer(char_Flein.getName() + " said you wanted to speak with"
            + " me?");
        add("Ah, yes! Ah.... What was it now...");
        add("Ahhhh, yes! I have received word from our neighbouring"
            + " village, " + poi_Firlun.getNameForDialogue() + ".");
        add("The village elder at " + poi_Firlun.getNameForDialogue()
            + " has asked me to provide her with a soldier for a"
            + " mission.");
        addPlayer("A soldier?");
        add("Ah, of course! A soldier!");
        add("There's been some rumours about, \"ghosts\" or something"
            + " peculiar like that, and they're raising a party to"
            + " investigate this \"ghost-talk\".");
        add("It comes at a very strange time where monsters are seemingly"
            + " running wild these days!");
        add("As such, all of our soldiers have been put on permanent"
            + " guard duty to protect us!");
        add("This may come as a shock, but you are all I can spare at"
            + " this moment... ");

            //dialogue choice1
        choice_Setup(out cDiaNode dialogue_choice_1,"I must send you, "
            + playerName() + "!");
        addChoice(dialogue_choice_1, "Of course I'll go!");
        add("Ah, that commitment! "
            + playerName() + ", that is exactly why I chose you!");
        add("I knew that you would take it in your stride to help us!");
        add("Woo hoo-yeah, " + playerName() + "!", char_Flein);
        add("Make your way to " + poi_Firlun.getNameForDialogue()
            + " and seek out " + char_Estelene.getName()
            + "- tell her that I sent you.");
        add("To get to " + poi_Firlun.getNameForDialogue() + ", head"
            + " North out of our village, and then follow the path"
            + " North-West until you get there.");
        addPlayer("Very well, I will head to " 
            + poi_Firlun.getNameForDialogue() + " and talk to "
            + char_Estelene.getName() + ".");
        add("Ah, great! Here, have some coin to buy yourself some"
            + " supplies. Make sure you get some food before you"
            + " leave!");
        add("Take your time to explore, perhaps you will find things"
            + " that will help you on your journey- I'm sure "
            + char_Estelene.getName() + " will understand if you're"
            + " late!")
            .action_Set(cAction.crQuest_Start(mQuestRelated));
        // The eager reply pairs with the confident cutscene event, and the hesitant branch adds
        // the reserved one.
        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___ASHWICK_GHENRIL_SENTAWAY_CONFIDENT);
        addChoice(dialogue_choice_1, "Why me?");
        
        add(playerName() + "...? What do you mean 'Why me'?", char_Flein);
        // This lowers the relationship value for char_Flein by 0.15, the only relationship change
        // in this script. The leader then persuades the player anyway.
        add("You coward!", char_Flein)
            .action_Set(cAction.crCharacterRelationshipMod(char_Flein,
                -0.15f));
        add("Ah, enough of that, " + char_Flein.getName() + "!");
        add(playerName() + ", I have foreseen that you are destined for a"
            + " great adventure.");
        add("I knew there was something about you the day you were born"
            + " into this world.");
        add("Ah, I knew the day would come where I would need to send you"
            + " out to carry out duties for "
            + DBPOITQ.rSettlement_Ashwick.getNameForDialogue() + "!");
        add("I believe you are capable, and the best fit for this task.");
        addPlayer("Very well, I will head to "
            + poi_Firlun.getNameForDialogue() + ".");
        add("Ah, great!");
        add("Once you arrive at " + poi_Firlun.getNameForDialogue()
            + ", seek out the village elder, " + char_Estelene.getName()
            +" and tell her that I sent you.");
        add("To get to " + poi_Firlun.getNameForDialogue() + ", head"
            + " North out of our village, and then follow the path"
            + " North-West until you get there.");
        add("I will find " + char_Estelene.getName() + " and find out"
            + " what she wants.");
        add("Ah, great!");
        add("Here, I will give you a few items to help you on your"
            + " journey.");
        add("Ah! And take this shield... Make sure you equip it!");
        add("Take your time to explore, perhaps you will find things"
            + " that will help you on your journey- I'm sure "
            + char_Estelene.getName() + " will understand if you're"
            + " late!")
            .action_Set(cAction.crQuest_Start(mQuestRelated));
        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___ASHWICK_GHENRIL_SENTAWAY_RESERVED);
    }

    /// <summary>
    /// Stage 0 repeats the directions to Firlun without any action. The player can come back here
    /// any number of times until the elder's script sets stage 1.
    /// </summary>
    void diaConstruct_HeadingToFirlun()
    {
        //quest config
        var item_QuestItem1 = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData poi_Firlun = DBPOITQ.rSettlement_Firlun;
        cCharacterData char_Estelene = DBCharacterTQ.rFirlun_Estelene;
        var skill_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;

        add("Please travel to " + poi_Firlun.getNameForDialogue() + " and"
            + " seek out their wise elder, " + char_Estelene.getName()
            + ".");
        add("To get to " + poi_Firlun.getNameForDialogue() + ", head North"
            + " out of our village, and then follow the path North-West"
            + " until you get there.");
        add("Ah, be sure to be well prepared, it's dangerous out there!");
    }

    /// <summary>
    /// Stage 1. The leader confirms the player met the elder, which is only true once her script
    /// has set this stage.
    /// </summary>
    void diaConstruct_HeadingToElmson()
    {
        //quest config
        var item_QuestItem1 = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData poi_Elmson = DBPOITQ.rSettlement_Elmson;
        cCharacterData char_Estelene = DBCharacterTQ.rFirlun_Estelene;
        var skill_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;

        //dialogue
        add("Ah, yes! Ah.... " + playerName() + ", you found "
            + char_Estelene.getName() + "?");
        add("Very good! I'm glad she was happy with my choice of sending"
            + " you!");
        add("Ah, best of luck on your travels to "
            + poi_Elmson.getNameForDialogue() + ", make sure you stock"
            + " up well on supplies!");
    }

    /// <summary>
    /// Stage 2 advice. The town name is read straight from DBPOITQ instead of from a local, and the
    /// locals above are not used in the text.
    /// </summary>
    void diaConstruct_HeadingToRhunden()
    {
        //quest config
        var item_QuestItem1 = DBItemTQ.rCooking_FriedRatTailSalad;
        var poi_Ashwick = DBPOITQ.rSettlement_Ashwick;
        var char_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
        var skill_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;

        //dialogue
        add("You've been told to go to "
            + DBPOITQ.rSettlement_Rhunden.getNameForDialogue() + "?");
        add("Be careful... I know the road there is extremely dangerous...");
        add("Take your time to explore around other areas to gain some more"
            + " combat experience...");
        add("The best warrior is a well experienced warrior!");

    }

    /// <summary>
    /// Stage 3 inserts the castle's dialogue name and urges training before going on.
    /// </summary>
    void diaConstruct_HeadingToLorwyckCastle()
    {
        add("Ah! So you're finally heading to "
            + DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue()
            + "?");
        add("This is great news... We are in such a desperate situation.");
        add("I don't mean to rush you... You should still take time to"
            + " train yourself. You will need it!");
    }

    /// <summary>
    /// Stage 4. The leader reacts to the king's news, and the text inserts the king's name,
    /// Erthil's name, Coulstell's name and the player's name.
    /// </summary>
    void diaConstruct_HeadingToCoulstell()
    {
        cPOIData poi_Coulstell = DBPOITQ.rSettlement_Coulstell;
        cCharacterData char_Erthil = DBCharacterTQ.rErthil;

        add("Ah! So you've finally spoken to "
            + DBCharacterTQ.rLorwyck_KingLorwyck.getName() + "...");

        add("It certainly sounds like harsh times are ahead of us, "
            + playerName() + ", from what the history books have told"
            + " us, " + char_Erthil.getName() + " is an extremely"
            + " dangerous enemy to the people.");

        add("Ah yes! You must venture to " 
            + poi_Coulstell.getNameForDialogue()
            + " and seek out more information!");
        add("Safe travels, " + playerName() + ", we are proud of how far"
            + " you have come...");
    }

    /// <summary>
    /// Stage 5. The leader stumbles over the castle and key names, then a hidden box and a pause
    /// set apart his admission that he knows little.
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
        add("Ah yes! " + namePOI1 + "...");

        add("That dreadful place.. Ah, yes!");

        add("Ah yes! The " + nameItem_QuestItem1
            + ", that dreadful item...");

        add("Ah, yes!");

        // Both calls sit on one line. The pause passed here is 0.2, twice the 0.1 used in the
        // commander's script.
        hideDialogueBox(); wait(0.2f);

        add("Ah, sorry, " + playerName() + ", to be honest, I"
            + " don't know much about these things...");

        add("My humble background knows only of the surrounding area...");

        add("It sounds like a tough task though, ah yes! Please, be"
            + " careful, we hold you dear to our hearts... Ah! Yes!");
    }

    /// <summary>
    /// Stage 6. Only namePOI2, the mountain's name, and the player's name appear in the text.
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
        add("Ah, yes! So you're heading beyond " + namePOI2 + "?");
        add("Ah, yes! A region so dangerous, only the strongest can"
            + " survive...");
        add("Blessed be your journey, " + playerName() + ", I'm really"
            + " impressed you've made it so far...");
        add("I always knew you were destined for great things...");
    }

    /// <summary>
    /// Stage 7. The leader reacts to Erthil's return, and only Erthil's name and the player's name
    /// are inserted.
    /// </summary>
    void diaConstruct_HeadingToScornOfHell()
    {
        //config
        string nameErthil = DBCharacterTQ.rErthil.getName();
        string namePOI1 = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string nameLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();

        //dialogue
        add(nameErthil + " has returned...!?");
        add("Ah, yes! That is truly bad news indeed!");
        add(playerName() + ", I fear it may be down to you to save us all...");
        add("Please, it seems like only you poses the strength to"
            + " confront this demon...");
    }

    /// <summary>
    /// Stage 8 is a single line that inserts Erthil's name.
    /// </summary>
    void diaConstruct_KilledErthil()
    {
        string nameErthil = DBCharacterTQ.rErthil.getName();
        string namePOI1 = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string nameLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();

        add("Ah, yes! " + nameErthil + " is no more!");
    }

    /// <summary>
    /// Stage 10 closing lines. The home village name is read directly from DBPOITQ, and the
    /// player's name is inserted through playerName().
    /// </summary>
    void diaConstruct_Complete()
    {
        string nameErthil = DBCharacterTQ.rErthil.getName();
        string namePOI1 = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string nameLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();

        add("Ah, yes! Young " + playerName() + ", it seems that you"
            + " have saved us all...!");
        add("I was right in sending you on that very first mission... I"
            + " suppose, in a way, it was ME who saved everyone?");
        add("Ah, haha! I'm just joking. It was a funny joke.");
        add("Ah, yes! But for serious, you have matured into a true"
            + " hero, you name will go down in history as the saviour"
            + " of our lands...");
        add("Thank you so much, " + playerName() + ", for all that you"
            + " have done...");
        add("You are the star of "
            + DBPOITQ.rSettlement_Ashwick.getNameForDialogue() + "!");
    }
}
