using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Dialogue for the king, picked by main-quest stage. Each scene is queued as a flat list of lines,
/// pauses and cutscene events that the cDia base class plays in order. So call order inside a
/// method is play order.
/// </summary>
public class cDia__MQ_KingLorwyck : cDia
{

    protected override void diaConstruct_Entry()
    {
        // A revived character gets only a single confused line and skips every quest branch. This
        // check must stay first, or the quest scene would play over the revival.
        if (character_HasJustBeenRevived())
        {
            add("What...?");
            return;
        }

        //........................... quest begin
        if (questCheck(0)) { diaConstruct_HeadingToLorwyckCastle(); return; }

        // Stages 0 to 3 all share the castle scene, so the prophecy and hero choice replay until
        // the quest reaches stage 4. Changing which stage moves the quest on means changing this
        // grouping too.
        if (questCheck(1)) { diaConstruct_HeadingToLorwyckCastle(); return; }

        if (questCheck(2)) { diaConstruct_HeadingToLorwyckCastle(); return; }

        if (questCheck(3)) { diaConstruct_HeadingToLorwyckCastle(); return; }

        // Each stage from 4 to 7 maps to exactly one travel scene. The order of the checks matters
        // only if questCheck can be true for more than one stage at once, because the first match
        // wins.
        if (questCheck(4)) { diaConstruct_HeadingToCoulstell(); return; }

        if (questCheck(5)) { diaConstruct_HeadingToHalstormCastle(); return; }

        if (questCheck(6)) { diaConstruct_HeadingToBohghulMountain(); return; }

        if (questCheck(7)) { diaConstruct_HeadingToScornOfHell(); return; }


        // Stages 8, 9 and 10 are checked only after stages 0 to 7 have failed. Any stage none of
        // these checks matches falls back to the opening scene at the castle. So a new stage added
        // without its own check replays the prophecy scene rather than showing nothing.
        if (questCheck(8)) { diaConstruct_KilledErthil(); return; }
        else if (questCheck(9)) { diaConstruct_LorwyckTurned(); return; }
        else if (questCheck(10)) { diaConstruct_Complete(); return; }
        else { diaConstruct_HeadingToLorwyckCastle(); return; }
    }





    void diaConstruct_HeadingToLorwyckCastle()
    {
        //std
        cCharacterData VorshLore   = DBCharacterTQ.rLorwyck_AhdVisse;

        // These getID calls throw away their results. Nothing in this method reads them.
        DBItemTQ.rCooking_FriedRatTailSalad.getID();
        DBPOITQ.rSettlement_Ashwick.getID();
        DBCharacterTQ.rFirlun_Hoppson.getID();
        DBSkillTQ.rCraft_ArmourSmith.getID();


        add("I've been waiting for you, " + playerName() + ".");
        add("Word of your adventurous deeds travels quickly within my web.");
        // A hidden box followed by a wait makes a beat of silence between lines. Dropping the hide
        // would leave the last line on screen during the pause.
        hideDialogueBox();
        add("I must say...");
        hideDialogueBox();
        wait(0.6f);
        add("Thank you.");
        add("You have helped many of our people, and shown heroic strength battling deadly foe. Our continent of "+continentName()+" thanks for your dedication.");
        hideDialogueBox();
        wait(0.6f);
        addPlayer("You're thanking me for helping people?");
        addPlayer("You have shut our villages off without any instruction, leaving them helplessly defending themselves against a growing threat of wild monsters!");
        add("I know... ");
        add("For that, I apologize...");
        add("My lord, do not apologize to this peasant!", VorshLore);
        add("Quiet, " + VorshLore.getName() + ". " + playerName() + " is our guest and has presented valid criticism.");
        add("As I was saying, " + playerName() + ", I apologise for shutting down most our lands, but please understand it was done for a good reason.");
        add("You see, when the ghostly spirits first started to appear from the East, I knew a great danger was headed for us all.");
        addPlayer("What danger? I've seen the ghosts myself and they are harmless.");
        add("It is not the ghosts I'm concerned about~ it's the prophecy they belong to.");
        add("My lord, do not talk of the prophecy!", VorshLore);
        add("Quiet, " + VorshLore.getName() + ". The person before us may be our only chance of survival. We must inform them of everything we know.");
        add("A catastrophe awaits us all, " + playerName() + ". There is an ancient prophecy that details the release of an evil undead spirit, who will wrought death upon our lands.");
        add("It is written that once the " + DBCharacterTQ.rSireOfDeath.getName() + " rises, there is no stopping the apocalypse. And indeed, the Sire of Death was disturbed from slumber exactly three years ago from the depths of " + continentNameCaspartia() + ".");
        addPlayer("What happened in " + continentNameCaspartia() + "?");
        add("My lord, do not answer to this peasa-", VorshLore);
        add("Three years ago, a young adventurer not too dissimilar to yourself, started to unravel the mysteries contained in " + continentNameCaspartia() + ".");
        add("They were led by a mysterious force, pushing them to enter the heart of " + continentNameCaspartia() + ".");
        add("Unbeknown to them, they were being manipulated... Blinded by adventure, they tumbled deeper and deeper into the deception...");
        add("...Until finally, they fell too far, and woke the " + DBCharacterTQ.rSireOfDeath.getName() + ".");
        add(continentNameCaspartia() + " was swept with death instantly, and the young adventurer was left to rot, trapped on an island of eternal limbo.");
        add("We believe " + DBCharacterTQ.rSireOfDeath.getName() + " has been plotting to release death upon our lands too... and the arrival of those Ghosts from " + continentNameCaspartia() + " confirms our suspicions...");
        add("The prophecy states that Ghostly Spirits will arrive upon our shores... At first we were sceptical of this prophecy, but now it seems too coincidental to dismiss.");
        hideDialogueBox();
        wait(0.7f);
        add("That is the reason I ordered the immediate shut down of our continent, to try to buy us more time to take action... But I'm afraid we are too late to avoid destruction.");
        add("My lord, we mustn't give up hope!", VorshLore);
        add(VorshLore.getName()+" I fear there is no hope left for us... the prophecy states that within a few months, our beautiful "+continentName()+" will succumb to death and despair...");
        add("All will be lost.");
        hideDialogueBox();
        wait(0.7f);
        addPlayer("Is there nothing that can be done?");
        add("Well...");
        hideDialogueBox();
        wait(0.7f);
        addPlayer("...Well what?");
        add(VorshLore.getName() + ", do you think... possibly...?");
        add("My lord, I don't think this is the warrior we seek!", VorshLore);
        addPlayer("What are you two talking about?");
        add("How dare you take that tone with the King, peasant!", VorshLore);
        add("Quiet, " + VorshLore.getName() + ".");
        add("Let me think...");
        hideDialogueBox();
        wait(0.7f);
        add("Hmm... I suppose...");
        add(playerName() + "...");
        add("You strike me as an anomaly amongst us...");
        addPlayer("What do you mean?");
        add("...There was another reason I closed all the gatehouses around " + continentName() + ". It was to force an adventurer through the dangerous parts of our lands, should they wish to land at my castle.");
        add("A test of strength, if you will.");
        add("You seem to have made it.. All the way from " +DBPOITQ.rSettlement_Ashwick.getNameForDialogue() + "... A remarkable feat...");
        add("Perhaps you are the warrior that can save us all...!");
        hideDialogueBox();
        wait(0.7f);
        add("Yes, I think everything is coming into alignment... ");

        cDiaNode confidence;
        choice_Setup(out confidence, playerName() + ", will you become our hero?");
        addChoice(confidence, "I am the hero.");
        addDiaConstructFunction(diaConstruct_HeadingToLorwyckCastle_Sub_Confident);
        addChoice(confidence, "I can't...");
        addDiaConstructFunction(diaConstruct_HeadingToLorwyckCastle_Sub_Reserved);
    }
    /// <summary>
    /// Confident follow-up. It must set firstNode to the first line it adds, so the choice can jump
    /// into this branch. Its last step fires the confident-accept cutscene event, which is where
    /// the two branches first differ in game state.
    /// </summary>
    void diaConstruct_HeadingToLorwyckCastle_Sub_Confident(out cDiaNode firstNode)
    {
        //std
        cCharacterData Errthill    = DBCharacterTQ.rErthil;
        cCharacterData VorshLore   = DBCharacterTQ.rLorwyck_AhdVisse;

        //Standard Item
        DBItemTQ.rCooking_FriedRatTailSalad.getID();
        DBPOITQ.rSettlement_Ashwick.getID();

        DBSkillTQ.rCraft_ArmourSmith.getID();

        // Assigning the first add's node is what fills the out parameter. Moving another add above
        // this line would make the choice enter mid-conversation.
        firstNode = add("Incredible. The confidence within you, like a fire that burns for justice.");
        add("Very well, it is decided.");
        add(playerName() + ", there is a way you can save us all. You must take it upon youself to advance your quest to the Northern region of " + continentName() + ".");
        addPlayer("What do I need to do?");
        add("Within the depths of the Northern fires, lies the physical body of the " + DBCharacterTQ.rSireOfDeath.getName() + ".");
        add("We believe that the spirit is trying to reunite with the physical body, at which point it will be too late.");
        add("If you can reach the body before the spirit can fully manifest, you may be able to destroy it.");
        addPlayer("Who exactly is the " + DBCharacterTQ.rSireOfDeath.getName() + "?");
        add("An old king. A fallen King. A forbidden name within our lore...");
        add(Errthill.getName() + "...");
        add("My lord! We should not speak their name!", VorshLore);
        add("...It's okay, " + VorshLore.getName() + ". We may have to get used to saying it, for " + Errthill.getName() + " is part of our tale now...");
        add("Yes, it's true, " + Errthill.getName() + " was once a ruler of all continents~ a King of Kings...");
        add("Their power and wealth was unmatched by any, and as time passed they grew more and more separated from humanity.");
        add("As such, " + Errthill.getName() + " became a cruel king, often slaughtering many people for menial reasons...");
        add("Quickly becoming despised by all, " + Errthill.getName() + " gained a reputation for their evil deeds... ultimately earning the appropriate title... " + DBCharacterTQ.rSireOfDeath.getName() + ".");
        hideDialogueBox();
        wait(0.7f);
        add(Errthill.getName() + " must be destroyed, " + playerName() + ", but the journey ahead of you is still long.");
        // rSettlement_LorwyckCastle is joined into the string directly, while the other places go
        // through getNameForDialogue. So the text shown here is whatever that object turns into as
        // a string.
        add("I will grant you access out of the Northern Gate of " + DBPOITQ.rSettlement_LorwyckCastle + ". From there, you must keep heading North-East, through " + DBPOITQ.rDungeon_VlaksForrest.getNameForDialogue() + ".");
        add("You will no doubt come across a frozen gatehouse, to " + DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue() + "... but this is inaccessible and has been for a long time.");
        add("The frozen gate requires a long lost artefact to open it... we believe is hidden somewhere near the snowy village of " + DBPOITQ.rSettlement_Coulstell.getNameForDialogue() + ".");
        hideDialogueBox();
        wait(0.7f);
        add("To summarize, head to " + DBPOITQ.rSettlement_Coulstell.getNameForDialogue() + " and speak with the habitants. Surely someone there may be able to help you locate the frozen gate key.");
        add("The road is long, and dangerous. Far more-so than what you have experienced so far.");
        add("You should reserve some time to explore your surroundings to train your body and find useful items.");
        add("Please, accept this package as a gift for helping us...");
        add("Keep yourself safe, " + playerName() + "...");

        // The cutscene event is queued after the farewell line, so it fires only once the spoken
        // text has been queued. It is passed by ref because addCutsceneEvent takes a ref
        // parameter.
        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___KINGLORWYCK_ACCEPT_CONFIDENT);
    }
    /// <summary>
    /// Reserved follow-up. The body matches the confident branch except for the opening lines and
    /// the event it fires. A change to the shared lore or directions has to be made in both
    /// methods.
    /// </summary>
    void diaConstruct_HeadingToLorwyckCastle_Sub_Reserved(out cDiaNode firstNode)
    {
        //std
        cCharacterData Errthill    = DBCharacterTQ.rErthil;
        cCharacterData VorshLore = DBCharacterTQ.rLorwyck_AhdVisse;

        //Standard Item
        DBItemTQ.rCooking_FriedRatTailSalad.getID();
        DBPOITQ.rSettlement_Ashwick.getID();

        DBSkillTQ.rCraft_ArmourSmith.getID();

        // The adviser speaks first here, so firstNode is a line said by another character rather
        // than by the king.
        firstNode = add("My lord, listen! "+playerName()+" is admitting not being capable for this role!", VorshLore);
        add("We must wait for a more suitable candidate!", VorshLore);
        add("Hmm... I think I know what's wrong.");
        add("I believe "+playerName()+" is overwhelmed with the situation and is therefore a bit reserved into taking on this task.");
        add("But, I fear there will be no-one else to step up..."+playerName()+" you may be all that we have~ our final hope.");
        add("There is a way you can save us all. You must take it upon you to advance your quest to the Northern region of "+continentName()+".");
        addPlayer("What do I need to do?");
        add("Within the depths of the Northern fires, lies the physical body of the "+DBCharacterTQ.rSireOfDeath.getName()+".");
        add("We believe that the spirit is trying to reunite with the physical body, at which point it will be too late.");
        add("If you can reach the body before the spirit can fully manifest, you may be able to destroy it.");
        addPlayer("Who exactly is the " + DBCharacterTQ.rSireOfDeath.getName() + "?");
        add("An old king. A fallen king. A forbidden name within our lore...");
        add(Errthill.getName()+"...");
        add("My lord! We should not speak their name!", VorshLore);
        add("...It's okay, "+VorshLore.getName()+". We may have to get used to saying it, for "+Errthill.getName()+" is part of our tale now...");
        add("Yes, it's true, "+Errthill.getName()+" was once a ruler of all continents~ a king of kings...");
        add("Their power and wealth was unmatched by any, and as time passed they grew more and more separated from humanity.");
        add("As such, "+Errthill.getName()+" became a cruel king, often slaughtering many people for menial reasons...");
        add("Quickly becoming despised by all, "+Errthill.getName()+" gained a reputation for their evil deeds... ultimately earning the appropriate title... "+DBCharacterTQ.rSireOfDeath.getName()+".");
        hideDialogueBox();
        wait(0.7f);
        add(Errthill.getName()+" must be destroyed, "+playerName()+", but the journey ahead of you is still long.");
        add("I will grant you access out of the Northern Gate of "+DBPOITQ.rSettlement_LorwyckCastle+". From there, you must keep heading North-East, through "+DBPOITQ.rDungeon_VlaksForrest.getNameForDialogue()+".");
        add("You will no doubt come across a frozen gatehouse, to "+DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue()+"... but this is inaccessible and has been for a long time.");
        add("It frozen gate requires a long lost artefact to open it... we believe is hidden somewhere near the snowy village of " + DBPOITQ.rSettlement_Coulstell.getNameForDialogue() + ".");
        hideDialogueBox();
        wait(0.7f);
        add("To summarize, head to " + DBPOITQ.rSettlement_Coulstell.getNameForDialogue() + " and speak with the habitants. Surely someone there may be able to help you locate the frozen gate key.");
        add("The road is long, and dangerous. Far more-so than what you have experienced so far.");
        add("You should reserve some time to explore your surroundings to train your body and find useful items.");
        add("Please, accept this package as a gift for helping us...");
        add("Keep yourself safe, "+playerName()+"...");

        // This is the reserved variant of the accept event. Firing the confident one here would
        // lose which answer the player gave.
        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___KINGLORWYCK_ACCEPT_RESERVED);
    }









    /// <summary>
    /// Stage 4 reminder, shown until the frozen-gate key is found. It is plain lines with no
    /// choices or events.
    /// </summary>
    void diaConstruct_HeadingToCoulstell()
    {

        //std
        cCharacterData Errthill = DBCharacterTQ.rErthil;

        cPOIData POI_Coulstell = DBPOITQ.rSettlement_Coulstell;

        add(playerName() + ", you must stop " +Errthill.getName()+ " before it's too late.");
        add("There is still the issue of the big frozen gate blocking "+ DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue() + "...");
        add("Head to "+ POI_Coulstell.getNameForDialogue() + " to seek out the key!");
        add("...We are all counting on you...");
    }



    /// <summary>
    /// Stage 5 reminder. Its first line assumes the player has already spoken with Sholwisk, since
    /// it asks whether he gave the key's location.
    /// </summary>
    void diaConstruct_HeadingToHalstormCastle()
    {

        //std
        cCharacterData Errthill = DBCharacterTQ.rErthil;
        cCharacterData Sholwisk = DBCharacterTQ.rCoulstell_Sholwisk;
        cItemData IceKey = DBItemTQ.rQuestItem_IceMainKey;

        cPOIData HalstormCastle = DBPOITQ.rDungeon_HalstormCastle;
        cPOIData BohghulMountain = DBPOITQ.rDungeon_BohlgulMountain;

        add("So, " + Sholwisk.getName() + " told you the location of the "+ IceKey.getName() + "?");
        add("That is great news. However, I fear that " + HalstormCastle.getNameForDialogue() +" may not be an easy place to conquer...");
        add("Take precaution, "+playerName()+", it is a very dangerous location.");
        add("However, if you do find that key... You can move on to " + BohghulMountain.getNameForDialogue() +" and hunt down "+ Errthill.getName()+ " once and for all!");

    }

    /// <summary>
    /// Stage 6 reminder, shown once the mountain gate can be passed.
    /// </summary>
    void diaConstruct_HeadingToBohghulMountain()
    {

        //std
        cPOIData Bohgul = DBPOITQ.rDungeon_BohlgulMountain;
        cCharacterData Errthill = DBCharacterTQ.rErthil;

        add("It seems you should now be able to venture beyond " + Bohgul.getNameForDialogue() + "... This is excellent.");
        add("Your next task is to explore the Northern region and try to seek out " + Errthill.getName() + " the "+ DBCharacterTQ.rSireOfDeath.getName() +"...");
        add("Only by destroying their spirit before it manifests with their body, can we avoid our lands succumbing to catastrophe...");
        add(playerName() + ", You have done well to come this far...");
        add("Nobody lives beyond the wall of " + Bohgul.getNameForDialogue() + ", so you will be on your own out there...");
        add("We are all relying on you to save the lands of " + continentName() + "!");
        add("Please, you must succeed...");

    }

    /// <summary>
    /// Stage 7 reminder. Lorwyck is looked up but never read in this method.
    /// </summary>
    void diaConstruct_HeadingToScornOfHell()
    {

        //std
        string Erthill = DBCharacterTQ.rErthil.getName();
        string ScornOfHell = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string Lorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();

        add(Erthill+" has awakened...?!");
        add("This is truly dreadful...");
        add("If " + Erthill + " is on their way here, we don't actually know where they may emerge from...");
        add("Our best bet is for you to follow " + Erthill + " through " + ScornOfHell + " and try to confront them pre-emptively...");
        add("We can hold off the threat from our side for the time being...");
        add("I have taken the decision not to alarm our citizens to maintain order around here...");
        add("But please, "+playerName()+", if you can find " +Erthill+ " and put a stop to their actions... You may just save us all...");

    }






    /// <summary>
    /// Betrayal scene at stage 8, where the king turns into the villain. Lines, waits and the four
    /// numbered cutscene events are interleaved on purpose, so each event fires between specific
    /// lines.
    /// </summary>
    void diaConstruct_KilledErthil()
    {

        //std
        string Erthill = DBCharacterTQ.rErthil.getName();
        cCharacterData VorshLore = DBCharacterTQ.rLorwyck_AhdVisse;
        cCharacterData DarkErthil = DBCharacterTQ.rSireOfDeath;
        string ScornOfHell = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string Lorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();

        add("So... You've done it... " + Erthill + " has been destroyed...");
        add("Right underneath our royal halls...");
        add("You've done well, " + playerName() + "... The prophecy... is almost complete...!");
        addPlayer("...Almost complete? What do you mean?");
        // The 0.1 s waits between hidden boxes break the laughter into separate short bursts.
        hideDialogueBox();
        wait(0.1f);
        add("Haha.... Ha Ha Ha!");
        hideDialogueBox();
        wait(0.1f);
        add("Haha Ha Ha ha ha!!!");
        hideDialogueBox();
        wait(0.1f);
        add("All these years! The Lorwyck lineage has been waiting...");
        add("Don't you see?");
        add("My ancestor was the one who awoke in " + continentNameCaspartia() + "...");
        add("The Lorwyck bloodline runs deep with death...");
        add("The " + DBCharacterTQ.rSireOfDeath.getName() + " was coming to me! The living heir to the throne of Lorwyck!");
        add("My lord, what are these words of menace?? Surely you don't mean...?!", VorshLore);
        add("Silence, fool! You've played your role, now be quiet!");
        add("Ah, the fallen Kings of old... You should know, "+playerName()+", I was twisting the truth from the start...");
        
        add("You see, it was actually my ancestor, old King Lorwyck, who was the rotten soul within our kingdom...");
        add("His cruelty was unmatched even to this day, slaughtering thousands innocent people...");
        add("It was actually " + Erthill + " that stood up to him, and managed to defeat the cruel king in combat!");
        add("Hahaha! Oh " + Erthill + "... You were a hero... But time taints history...");
        add("It took generations of our reign... to silence and manipulate the tales of old...");
        add("The \"prophecy?\", well, it's partially true...");
        add("Except from the fact that "+Erthill+" was actually a guardian force strengthened by ancient magic to prevent the real "+DBCharacterTQ.rSireOfDeath.getName() +" from returning...!");
        add("And now... You've taken care of " + Erthill + ", very kind of you!");
        add("...The "+DBCharacterTQ.rSireOfDeath.getName()+" can reap death... once he bonds with my beating heart...!!!");
        hideDialogueBox();
        wait(0.1f);
        add("I can feel it...");
        hideDialogueBox();
        wait(0.1f);
        add("The Sire... of Death...");
        hideDialogueBox();
        wait(0.1f);
        add("Empty my heart and purify it with your blood...!");
        // The box is hidden before each event so the cutscene plays without text over it.
        hideDialogueBox();

        // Events 1 to 4 must stay in numeric order and in these positions. The waits after them
        // (2.5 s, then 1 s, then 2.5 s) give each animation time to play before the next line
        // appears.
        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___LORWYCKTURN_1);

        wait(2.5f);
        add("Ha ha ha! The blood runs through my body!");
        addPlayer("No...!");
        hideDialogueBox();

        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___LORWYCKTURN_2);

        wait(1f);
        // From here on the lines are voiced by rSireOfDeath instead of the default speaker,
        // because the transformation has happened by this point.
        add("And now... All life shall perish...", DarkErthil);
        add("Your soul shall be spared, so you can wonder these lands and live within the death you have helped cause!", DarkErthil);
        hideDialogueBox();

        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___LORWYCKTURN_3);

        wait(2.5f);
        add("It is time... for me to settle within my underground fortress and begin to unravel the very earth you walk!", DarkErthil);
        add("When I'm done with this realm, the only thing left of your pathetic existence shall be rotting away at the bottom of the ocean!", DarkErthil);
        add("Ha ha ha!", DarkErthil);
        // rDungeon_Gauntlet is joined in directly rather than through getNameForDialogue.
        add("Follow me, to the " + DBPOITQ.rDungeon_Gauntlet + " should you dare! I could use some entertainment before everything crumbles to dust!", DarkErthil);
        add("Ha ha ha!", DarkErthil);

        // The final event is queued after the last line, so it fires as the scene closes.
        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___LORWYCKTURN_4);

    }



    /// <summary>
    /// Stage 9 has only filler text. The king has turned by this stage, so this scene is not meant
    /// to play in normal progress.
    /// </summary>
    void diaConstruct_LorwyckTurned()
    {

        //std
        string Erthill = DBCharacterTQ.rErthil.getName();
        string ScornOfHell = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string Lorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();

        add("I am no longer here!");
        add("How are you reading this? Are you a HACKER?");
        add("Ha ha ha...!");
    }








    /// <summary>
    /// Stage 10 uses the same filler as stage 9.
    /// </summary>
    void diaConstruct_Complete()
    {

        //std
        string Erthill = DBCharacterTQ.rErthil.getName();
        string ScornOfHell = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
        string Lorwyck = DBCharacterTQ.rLorwyck_KingLorwyck.getName();

        add("I am no longer here!");
        add("How are you reading this? Are you a HACKER?");
        add("Ha ha ha...!");
    }
}
