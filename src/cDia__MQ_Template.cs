/*
 * Builds one main-quest character's dialogue, choosing one stage branch each time the conversation
 * is built. diaConstruct_Entry first deals with the revived case. It then calls questCheck for
 * indices 0 to 10 and hands control to the first matching builder, so at most one stage's lines
 * are added. The builders from Firlun to Halstorm Castle share one shape: a run of lines, then a
 * hub whose first option is offered only while mQuestRelated is not complete and is followed by a
 * sub-builder, then a second option, a bridging line and a second hub with two options. The two
 * sub-builders end on a node whose action sets mQuestRelated to a new value; they are the only
 * places in this class that change the quest.
 */
using UnityEngine;


/// <summary>
/// Holds only the entry override and private builders; add, addPlayer, choice_Setup, addChoice,
/// addDiaConstructFunction, questCheck and mQuestRelated are not declared in this class.
/// </summary>
public class cDia__MQ_Template : cDia
{

    // @ ━━━━ top ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━

    protected override void diaConstruct_Entry()
    {

        // A revived character gets a single line. The return stops the quest-stage branches below
        // from adding their lines to the same conversation.
        if (character_HasJustBeenRevived())
        {
            add("XXXXXX");
            return;
        }


        // All questCheck calls run before any branch is chosen. The names tie each index to a
        // stage, so index 1 here is the same value the Firlun sub-builder passes to crQuest_Set.
        bool questStep_HeadingToFirlun = questCheck(0);
        bool questStep_HeadingToElmson = questCheck(1);
        bool questStep_HeadingToRhunden = questCheck(2);
        bool questStep_HeadingToLorwyckCastle = questCheck(3);
        bool questStep_HeadingToCoulstell = questCheck(4);

        bool questStep_HeadingToHalstormCastle = questCheck(5);
        bool questStep_HeadingToBohghulMountain = questCheck(6);

        bool questStep_HeadingToScornOfHell = questCheck(7);

        bool questStep_KilledErthil = questCheck(8);

        questCheck(9);

        bool questStep_Completed = questCheck(10);

        
        // The checks run from the earliest stage to the latest and each one returns after its
        // builder, so when several are true the lowest index wins. For example, with indices 0 and
        // 3 both true, only the Firlun lines are built. If none is true, this method adds no
        // lines.
        if (questStep_HeadingToFirlun) { diaConstruct_HeadingToFirlun(); return; }
        if (questStep_HeadingToElmson) { diaConstruct_HeadingToElmson(); return; }
        if (questStep_HeadingToRhunden) { diaConstruct_HeadingToRhunden(); return; }
        if (questStep_HeadingToLorwyckCastle) { diaConstruct_HeadingToLorwyckCastle(); return; }
        if (questStep_HeadingToCoulstell) { diaConstruct_HeadingToCoulstell(); return; }
        if (questStep_HeadingToHalstormCastle) { diaConstruct_HeadingToHalstormCastle(); return; }
        if (questStep_HeadingToBohghulMountain) { diaConstruct_HeadingToBohghulMountain(); return; }
        if (questStep_HeadingToScornOfHell) { diaConstruct_HeadingToScornOfHell(); return; }
        if (questStep_KilledErthil) { diaConstruct_KilledErthil(); return; }
        if (questStep_Completed) { diaConstruct_Complete(); return; }

    
    }

    

    #region HeadingToFirlun

    /// <summary>
    /// Builds the Firlun stage: twenty-two opening lines, three of them through addPlayer, then the
    /// first hub, a bridging line and the second hub.
    /// </summary>
    void diaConstruct_HeadingToFirlun()
    {
        // These four lookups are locals repeated at the top of every builder from Firlun to
        // Halstorm Castle, so each method holds its own references and editing one block leaves
        // the others as they are.
        cItemData ingredient_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData settlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        cCharacterData character_Firlun = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData skill_Armour = DBSkillTQ.rCraft_ArmourSmith;
        

        add("XXXXXXXXXX"); // 0
        add("XXXXXXXXXX"); // 1
        add("XXXXXXXXXX"); // 2
        add("XXXXXXXXXX"); // 3
        add("XXXXXXXXXX"); // 4
        add("XXXXXXXXXX"); // 5
        add("XXXXXXXXXX"); // 6
        addPlayer("XXXXXXXXXX"); // 7
        add("XXXXXXXXXX"); // 8
        add("XXXXXXXXXX"); // 9
        add("XXXXXXXXXX"); // 10
        add("XXXXXXXXXX"); // 11
        addPlayer("XXXXXXXXXX"); // 12
        add("XXXXXXXXXX"); // 13
        add("XXXXXXXXXX"); // 14
        add("XXXXXXXXXX"); // 15
        add("XXXXXXXXXX"); // 16
        addPlayer("XXXXXXXXXX"); // 17
        add("XXXXXXXXXX"); // 18
        add("XXXXXXXXXX"); // 19
        add("XXXXXXXXXX"); // 20
        add("XXXXXXXXXX"); // 21

        // choice_Setup hands back the hub node through its out parameter. That node is then passed
        // to each addChoice call that belongs to this hub.
        choice_Setup(out cDiaNode choiceHub1, "XXXXXXXXXX");

        // While the quest is incomplete, the first option is added and the sub-builder is
        // registered right after it. Once the quest is complete, the hub gets only the option
        // below, and the sub-builder's crQuest_Set node is not added from here.
        if (questNotComplete(mQuestRelated))
        {
            addChoice(choiceHub1, "XXXXXX");
            // The method group converts to a delegate with an out cDiaNode parameter. The
            // sub-builder must therefore assign firstNode before it returns, which is how it
            // reports its first node back through the delegate.
            addDiaConstructFunction(diaConstruct_Sub_HeadingToFirlun);
        }

        // Added on both paths, so this hub always has at least one option.
        addChoice(choiceHub1, "XXXXXX");

        // Comes after the hub's second option in call order and before the second hub is set up.
        add("XXXXXXXXXX"); // 22

        // The second hub has exactly two options, with six lines added after the first option and
        // six after the second.
        choice_Setup(out cDiaNode choiceHub2, "XXXXXXXXXX");
        addChoice(choiceHub2, "XXXXXXXXXX");
        
        add("XXXXXXXXXX"); // 23
        add("XXXXXXXXXX"); // 24
        add("XXXXXXXXXX"); // 25
        add("XXXXXXXXXX"); // 26
        add("XXXXXXXXXX"); // 27

        add("XXXXXXXXXX"); // 28

        addChoice(choiceHub2, "XXXXXXXXXX");

        add("XXXXXXXXXX"); // 29
        add("XXXXXXXXXX"); // 30
        add("XXXXXXXXXX"); // 31
        add("XXXXXXXXXX"); // 32
        add("XXXXXXXXXX"); // 33
        add("XXXXXXXXXX"); // 34
    }

    /// <summary>
    /// Sub-builder for the Firlun option: seventeen lines, two of them through addPlayer. It ends
    /// on the node that carries the quest action.
    /// </summary>
    void diaConstruct_Sub_HeadingToFirlun(out cDiaNode firstNode)
    {
        cItemData ingredient_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData settlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        cCharacterData character_Firlun = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData skill_Armour = DBSkillTQ.rCraft_ArmourSmith;

        // add returns the node it creates, so the first node can be stored straight into the out
        // parameter. Because the assignment is on the only path through the method, the compiler
        // accepts the out contract.
        firstNode = add("XXXXXXXXXX"); // 33

        add("XXXXXXXXXX"); // 34
        add("XXXXXXXXXX"); // 35
        add("XXXXXXXXXX"); // 36

        addPlayer("XXXXXXXXXX"); // 37

        add("XXXXXXXXXX"); // 38
        add("XXXXXXXXXX"); // 39
        add("XXXXXXXXXX"); // 40
        add("XXXXXXXXXX"); // 41
        add("XXXXXXXXXX"); // 42

        add("XXXXXXXXXX"); // 43
        add("XXXXXXXXXX"); // 44

        addPlayer("XXXXXXXXXX"); // 45

        add("XXXXXXXXXX"); // 46
        add("XXXXXXXXXX"); // 47
        add("XXXXXXXXXX"); // 48
        // action_Set is chained onto the node that add returns, attaching
        // crQuest_Set(mQuestRelated, 1) to the final line. Value 1 is the index the entry tests
        // for the Elmson stage, so if questCheck(1) is later the first true check, the entry
        // builds diaConstruct_HeadingToElmson.
        add("XXXXXXXXXX").action_Set(cAction.crQuest_Set(mQuestRelated, 1)); // 49
    }

    #endregion HeadingToFirlun


    #region HeadingToElmson

    /// <summary>
    /// Builds the Elmson stage in the same layout as Firlun: twenty-two opening lines (three
    /// through addPlayer), the guarded hub, one bridging line, then a second hub with six lines
    /// after each of its two options.
    /// </summary>
    void diaConstruct_HeadingToElmson()
    {
        cItemData ingredient_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData settlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        cCharacterData character_Firlun = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData skill_Armour = DBSkillTQ.rCraft_ArmourSmith;
        

        add("XXXXXXXXXX"); // 35
        add("XXXXXXXXXX"); // 36
        add("XXXXXXXXXX"); // 37
        add("XXXXXXXXXX"); // 38
        add("XXXXXXXXXX"); // 39
        add("XXXXXXXXXX"); // 40
        add("XXXXXXXXXX"); // 41

        addPlayer("XXXXXXXXXX"); // 42

        add("XXXXXXXXXX"); // 43
        add("XXXXXXXXXX"); // 44
        add("XXXXXXXXXX"); // 45
        add("XXXXXXXXXX"); // 46

        addPlayer("XXXXXXXXXX"); // 47

        add("XXXXXXXXXX"); // 48
        add("XXXXXXXXXX"); // 49
        add("XXXXXXXXXX"); // 50
        add("XXXXXXXXXX"); // 51

        addPlayer("XXXXXXXXXX"); // 52

        add("XXXXXXXXXX"); // 53
        add("XXXXXXXXXX"); // 54
        add("XXXXXXXXXX"); // 55
        add("XXXXXXXXXX"); // 56

        choice_Setup(out cDiaNode choiceHub1, "XXXXXXXXXX");

        // Same guard as in the Firlun stage. It keeps a completed quest from being offered the
        // option whose sub-builder applies crQuest_Set with value 2.
        if (questNotComplete(mQuestRelated))
        {
            addChoice(choiceHub1, "XXXXXX");
            addDiaConstructFunction(diaConstruct_Sub_HeadingToElmson);
        }

        addChoice(choiceHub1, "XXXXXX");

        add("XXXXXXXXXX"); // 57

        choice_Setup(out cDiaNode choiceHub2, "XXXXXXXXXX");
        addChoice(choiceHub2, "XXXXXXXXXX");
        
        add("XXXXXXXXXX"); // 58
        add("XXXXXXXXXX"); // 59
        add("XXXXXXXXXX"); // 60
        add("XXXXXXXXXX"); // 61
        add("XXXXXXXXXX"); // 62

        add("XXXXXXXXXX"); // 63

        addChoice(choiceHub2, "XXXXXXXXXX");

        add("XXXXXXXXXX"); // 64
        add("XXXXXXXXXX"); // 65
        add("XXXXXXXXXX"); // 66
        add("XXXXXXXXXX"); // 67
        add("XXXXXXXXXX"); // 68
        add("XXXXXXXXXX"); // 69
    }

    /// <summary>
    /// Sub-builder registered by every stage from Elmson to Halstorm Castle: seventeen lines with
    /// two addPlayer calls. The first line is returned through firstNode.
    /// </summary>
    void diaConstruct_Sub_HeadingToElmson(out cDiaNode firstNode)
    {
        cItemData ingredient_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData settlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        cCharacterData character_Firlun = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData skill_Armour = DBSkillTQ.rCraft_ArmourSmith;

        // Same out-parameter rule as the Firlun sub-builder: this assignment has to run before the
        // method returns.
        firstNode = add("XXXXXXXXXX"); // 68

        add("XXXXXXXXXX"); // 69
        add("XXXXXXXXXX"); // 70
        add("XXXXXXXXXX"); // 71

        addPlayer("XXXXXXXXXX"); // 72

        add("XXXXXXXXXX"); // 73
        add("XXXXXXXXXX"); // 74
        add("XXXXXXXXXX"); // 75
        add("XXXXXXXXXX"); // 76
        add("XXXXXXXXXX"); // 77

        add("XXXXXXXXXX"); // 78
        add("XXXXXXXXXX"); // 79

        addPlayer("XXXXXXXXXX"); // 80

        add("XXXXXXXXXX"); // 81
        add("XXXXXXXXXX"); // 82
        add("XXXXXXXXXX"); // 83
        // Sets mQuestRelated to stage 2, the stage after the Elmson stage.
        add("XXXXXXXXXX").action_Set(cAction.crQuest_Set(mQuestRelated, 2)); // 84
    }

    #endregion HeadingToElmson


    #region HeadingToRhunden

    /// <summary>
    /// Builds the Rhunden stage. It has twenty-two opening lines with three addPlayer calls and the
    /// same two-hub layout as the Elmson stage.
    /// </summary>
    void diaConstruct_HeadingToRhunden()
    {
        cItemData ingredient_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData settlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        cCharacterData character_Firlun = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData skill_Armour = DBSkillTQ.rCraft_ArmourSmith;
        

        add("XXXXXXXXXX"); // 36
        add("XXXXXXXXXX"); // 37
        add("XXXXXXXXXX"); // 38
        add("XXXXXXXXXX"); // 39
        add("XXXXXXXXXX"); // 40
        add("XXXXXXXXXX"); // 41
        add("XXXXXXXXXX"); // 42

        addPlayer("XXXXXXXXXX"); // 43

        add("XXXXXXXXXX"); // 44
        add("XXXXXXXXXX"); // 45
        add("XXXXXXXXXX"); // 46
        add("XXXXXXXXXX"); // 47

        addPlayer("XXXXXXXXXX"); // 48

        add("XXXXXXXXXX"); // 49
        add("XXXXXXXXXX"); // 50
        add("XXXXXXXXXX"); // 51
        add("XXXXXXXXXX"); // 52

        addPlayer("XXXXXXXXXX"); // 53

        add("XXXXXXXXXX"); // 54
        add("XXXXXXXXXX"); // 55
        add("XXXXXXXXXX"); // 56
        add("XXXXXXXXXX"); // 57

        choice_Setup(out cDiaNode choiceHub1, "XXXXXXXXXX");

        if (questNotComplete(mQuestRelated))
        {
            addChoice(choiceHub1, "XXXXXX");
            // This stage reuses the Elmson sub-builder, so choosing this option plays the Elmson
            // sub-branch and sets the quest to stage 2.
            addDiaConstructFunction(diaConstruct_Sub_HeadingToElmson);
        }

        addChoice(choiceHub1, "XXXXXX");

        add("XXXXXXXXXX"); // 58

        // Second hub, built as in the earlier stages: two options with six lines after each.
        choice_Setup(out cDiaNode choiceHub2, "XXXXXXXXXX");
        addChoice(choiceHub2, "XXXXXXXXXX");
        
        add("XXXXXXXXXX"); // 59
        add("XXXXXXXXXX"); // 60
        add("XXXXXXXXXX"); // 61
        add("XXXXXXXXXX"); // 62
        add("XXXXXXXXXX"); // 63

        add("XXXXXXXXXX"); // 64

        addChoice(choiceHub2, "XXXXXXXXXX");

        add("XXXXXXXXXX"); // 65
        add("XXXXXXXXXX"); // 66
        add("XXXXXXXXXX"); // 67
        add("XXXXXXXXXX"); // 68
        add("XXXXXXXXXX"); // 69
        add("XXXXXXXXXX"); // 70
    }

    #endregion HeadingToRhunden


    #region HeadingToLorwyckCastle

    /// <summary>
    /// Builds the Lorwyck Castle stage in the shared layout: twenty-two opening lines, three of
    /// them through addPlayer, then the two hubs.
    /// </summary>
    void diaConstruct_HeadingToLorwyckCastle()
    {
        cItemData ingredient_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData settlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        cCharacterData character_Firlun = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData skill_Armour = DBSkillTQ.rCraft_ArmourSmith;
        

        add("XXXXXXXXXX"); // 22
        add("XXXXXXXXXX"); // 23
        add("XXXXXXXXXX"); // 24
        add("XXXXXXXXXX"); // 25
        add("XXXXXXXXXX"); // 26
        add("XXXXXXXXXX"); // 27
        add("XXXXXXXXXX"); // 28

        addPlayer("XXXXXXXXXX"); // 29

        add("XXXXXXXXXX"); // 30
        add("XXXXXXXXXX"); // 31
        add("XXXXXXXXXX"); // 32
        add("XXXXXXXXXX"); // 33

        addPlayer("XXXXXXXXXX"); // 34

        add("XXXXXXXXXX"); // 35
        add("XXXXXXXXXX"); // 36
        add("XXXXXXXXXX"); // 37
        add("XXXXXXXXXX"); // 38

        addPlayer("XXXXXXXXXX"); // 39

        add("XXXXXXXXXX"); // 40
        add("XXXXXXXXXX"); // 41
        add("XXXXXXXXXX"); // 42
        add("XXXXXXXXXX"); // 43

        choice_Setup(out cDiaNode choiceHub1, "XXXXXXXXXX");

        // As in the Rhunden stage, the guarded option is followed by the Elmson sub-builder, whose
        // last node applies crQuest_Set with value 2.
        if (questNotComplete(mQuestRelated))
        {
            addChoice(choiceHub1, "XXXXXX");
            addDiaConstructFunction(diaConstruct_Sub_HeadingToElmson);
        }

        addChoice(choiceHub1, "XXXXXX");

        add("XXXXXXXXXX"); // 44

        // Two options with six lines after each, matching the second hub of the other stages.
        choice_Setup(out cDiaNode choiceHub2, "XXXXXXXXXX");
        addChoice(choiceHub2, "XXXXXXXXXX");
        
        add("XXXXXXXXXX"); // 45
        add("XXXXXXXXXX"); // 46
        add("XXXXXXXXXX"); // 47
        add("XXXXXXXXXX"); // 48
        add("XXXXXXXXXX"); // 49

        add("XXXXXXXXXX"); // 50

        addChoice(choiceHub2, "XXXXXXXXXX");

        add("XXXXXXXXXX"); // 51
        add("XXXXXXXXXX"); // 52
        add("XXXXXXXXXX"); // 53
        add("XXXXXXXXXX"); // 54
        add("XXXXXXXXXX"); // 55
        add("XXXXXXXXXX"); // 56
    }

    #endregion HeadingToLorwyckCastle


    #region HeadingToCoulstell

    /// <summary>
    /// Builds the Coulstell stage: twenty-two opening lines (three through addPlayer), the guarded
    /// hub, a bridging line and the second hub.
    /// </summary>
    void diaConstruct_HeadingToCoulstell()
    {
        cItemData ingredient_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData settlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        cCharacterData character_Firlun = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData skill_Armour = DBSkillTQ.rCraft_ArmourSmith;
        

        add("XXXXXXXXXX"); // 24
        add("XXXXXXXXXX"); // 25
        add("XXXXXXXXXX"); // 26
        add("XXXXXXXXXX"); // 27
        add("XXXXXXXXXX"); // 28
        add("XXXXXXXXXX"); // 29
        add("XXXXXXXXXX"); // 30

        addPlayer("XXXXXXXXXX"); // 31

        add("XXXXXXXXXX"); // 32
        add("XXXXXXXXXX"); // 32
        add("XXXXXXXXXX"); // 33
        add("XXXXXXXXXX"); // 34

        addPlayer("XXXXXXXXXX"); // 35

        add("XXXXXXXXXX"); // 36
        add("XXXXXXXXXX"); // 37
        add("XXXXXXXXXX"); // 38
        add("XXXXXXXXXX"); // 39

        addPlayer("XXXXXXXXXX"); // 40

        add("XXXXXXXXXX"); // 41
        add("XXXXXXXXXX"); // 42
        add("XXXXXXXXXX"); // 43
        add("XXXXXXXXXX"); // 44

        choice_Setup(out cDiaNode choiceHub1, "XXXXXXXXXX");

        // The guarded option here is also followed by the Elmson sub-builder.
        if (questNotComplete(mQuestRelated))
        {
            addChoice(choiceHub1, "XXXXXX");
            addDiaConstructFunction(diaConstruct_Sub_HeadingToElmson);
        }

        addChoice(choiceHub1, "XXXXXX");

        add("XXXXXXXXXX"); // 45

        // Second hub: six lines follow each of its two options.
        choice_Setup(out cDiaNode choiceHub2, "XXXXXXXXXX");
        addChoice(choiceHub2, "XXXXXXXXXX");
        
        add("XXXXXXXXXX"); // 46
        add("XXXXXXXXXX"); // 47
        add("XXXXXXXXXX"); // 48
        add("XXXXXXXXXX"); // 49
        add("XXXXXXXXXX"); // 50

        add("XXXXXXXXXX"); // 51

        addChoice(choiceHub2, "XXXXXXXXXX");

        add("XXXXXXXXXX"); // 52
        add("XXXXXXXXXX"); // 53
        add("XXXXXXXXXX"); // 54
        add("XXXXXXXXXX"); // 55
        add("XXXXXXXXXX"); // 56
        add("XXXXXXXXXX"); // 57
    }

    #endregion HeadingToCoulstell


    #region HeadingToHalstormCastle

    /// <summary>
    /// Builds the Halstorm Castle stage. It fetches the four shared references plus three item and
    /// dungeon references, then follows the same twenty-two-line, two-hub layout.
    /// </summary>
    void diaConstruct_HeadingToHalstormCastle()
    {
        cItemData ingredient_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData settlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        cCharacterData character_Firlun = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData skill_Armour = DBSkillTQ.rCraft_ArmourSmith;
        
        cItemData item_RoyalIceKey = DBItemTQ.rQuestItem_IceMainKey;
        cPOIData poi_HalstormCastle = DBPOITQ.rDungeon_HalstormCastle;
        cPOIData poi_BohlgulMountain = DBPOITQ.rDungeon_BohlgulMountain;
        
        item_RoyalIceKey.getName();
        poi_HalstormCastle.getNameForDialogue();
        poi_BohlgulMountain.getNameForDialogue();

        add("XXXXXXXXXX"); // 0
        add("XXXXXXXXXX"); // 1
        add("XXXXXXXXXX"); // 2
        add("XXXXXXXXXX"); // 3
        add("XXXXXXXXXX"); // 4
        add("XXXXXXXXXX"); // 5
        add("XXXXXXXXXX"); // 6

        addPlayer("XXXXXXXXXX"); // 7

        add("XXXXXXXXXX"); // 8
        add("XXXXXXXXXX"); // 9
        add("XXXXXXXXXX"); // 10
        add("XXXXXXXXXX"); // 11

        addPlayer("XXXXXXXXXX"); // 12

        add("XXXXXXXXXX"); // 13
        add("XXXXXXXXXX"); // 14
        add("XXXXXXXXXX"); // 15
        add("XXXXXXXXXX"); // 16

        addPlayer("XXXXXXXXXX"); // 17

        add("XXXXXXXXXX"); // 18
        add("XXXXXXXXXX"); // 19
        add("XXXXXXXXXX"); // 20
        add("XXXXXXXXXX"); // 21

        
        choice_Setup(out cDiaNode choiceHub1, "XXXXXXXXXX");

        // Same guard as in the earlier stages; the option registered here also runs the Elmson
        // sub-builder.
        if (questNotComplete(mQuestRelated))
        {
            addChoice(choiceHub1, "XXXXXX");
            addDiaConstructFunction(diaConstruct_Sub_HeadingToElmson);
        }

        addChoice(choiceHub1, "XXXXXX");

        add("XXXXXXXXXX"); // 22

        // Two options, with six lines after each.
        choice_Setup(out cDiaNode choiceHub2, "XXXXXXXXXX");
        addChoice(choiceHub2, "XXXXXXXXXX");
        
        add("XXXXXXXXXX"); // 23
        add("XXXXXXXXXX"); // 24
        add("XXXXXXXXXX"); // 25
        add("XXXXXXXXXX"); // 26
        add("XXXXXXXXXX"); // 27

        add("XXXXXXXXXX"); // 28

        addChoice(choiceHub2, "XXXXXXXXXX");

        add("XXXXXXXXXX"); // 29
        add("XXXXXXXXXX"); // 30
        add("XXXXXXXXXX"); // 31
        add("XXXXXXXXXX"); // 32
        add("XXXXXXXXXX"); // 33
        add("XXXXXXXXXX"); // 34
    }

    #endregion HeadingToHalstormCastle


    #region HeadingToBohghulMountain

    /// <summary>
    /// Builds the Bohghul Mountain stage as a straight run of fourteen add lines. It has no
    /// addPlayer lines, no hubs and no quest action, so nothing built here changes mQuestRelated.
    /// </summary>
    void diaConstruct_HeadingToBohghulMountain()
    {
        // The same three lookups as the Halstorm stage, without the four shared references the
        // earlier builders fetch.
        cItemData item_RoyalIceKey = DBItemTQ.rQuestItem_IceMainKey;
        cPOIData poi_HalstormCastle = DBPOITQ.rDungeon_HalstormCastle;
        cPOIData poi_BohlgulMountain = DBPOITQ.rDungeon_BohlgulMountain;
        
        item_RoyalIceKey.getName();
        poi_HalstormCastle.getNameForDialogue();
        poi_BohlgulMountain.getNameForDialogue();

        add("XXXXXXXXXXXXXXXXX"); // 0
        add("XXXXXXXXXXXXXXXXX"); // 1
        add("XXXXXXXXXXXXXXXXX"); // 2
        add("XXXXXXXXXXXXXXXXX"); // 3
        add("XXXXXXXXXXXXXXXXX"); // 4
        add("XXXXXXXXXXXXXXXXX"); // 5
        add("XXXXXXXXXXXXXXXXX"); // 6
        add("XXXXXXXXXXXXXXXXX"); // 7
        add("XXXXXXXXXXXXXXXXX"); // 8
        add("XXXXXXXXXXXXXXXXX"); // 9
        add("XXXXXXXXXXXXXXXXX"); // 10
        add("XXXXXXXXXXXXXXXXX"); // 11
        add("XXXXXXXXXXXXXXXXX"); // 12
        add("XXXXXXXXXXXXXXXXX"); // 13
    }

    #endregion HeadingToBohghulMountain


    #region HeadingToScornOfHell

    /// <summary>
    /// Builds the Scorn of Hell stage: fourteen add lines in sequence, with no choices and no quest
    /// action.
    /// </summary>
    void diaConstruct_HeadingToScornOfHell()
    {
        cCharacterData character_Erthil = DBCharacterTQ.rErthil;
        cPOIData poi_ScornOfHell = DBPOITQ.rDungeon_ScornOfHell;
        cCharacterData character_KingLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck;

        character_Erthil.getName();
        poi_ScornOfHell.getNameForDialogue();
        character_KingLorwyck.getName();

        add("XXXXXXXXXXXXXXXXX"); // 0
        add("XXXXXXXXXXXXXXXXX"); // 1
        add("XXXXXXXXXXXXXXXXX"); // 2
        add("XXXXXXXXXXXXXXXXX"); // 3
        add("XXXXXXXXXXXXXXXXX"); // 4
        add("XXXXXXXXXXXXXXXXX"); // 5
        add("XXXXXXXXXXXXXXXXX"); // 6
        add("XXXXXXXXXXXXXXXXX"); // 7
        add("XXXXXXXXXXXXXXXXX"); // 8
        add("XXXXXXXXXXXXXXXXX"); // 9
        add("XXXXXXXXXXXXXXXXX"); // 10
        add("XXXXXXXXXXXXXXXXX"); // 11
        add("XXXXXXXXXXXXXXXXX"); // 12
        add("XXXXXXXXXXXXXXXXX"); // 13
    }

    #endregion HeadingToScornOfHell


    #region KilledErthil

    /// <summary>
    /// Builds the stage chosen when questCheck(8) is the first true check: six lines with no
    /// options and no action attached.
    /// </summary>
    void diaConstruct_KilledErthil()
    {
        cCharacterData character_Erthil = DBCharacterTQ.rErthil;
        cPOIData poi_ScornOfHell = DBPOITQ.rDungeon_ScornOfHell;
        cCharacterData character_KingLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck;

        character_Erthil.getName();
        poi_ScornOfHell.getNameForDialogue();
        character_KingLorwyck.getName();

        add("XXXXXXXXXXXXXXXXX"); // 0
        add("XXXXXXXXXXXXXXXXX"); // 1
        add("XXXXXXXXXXXXXXXXX"); // 2
        add("XXXXXXXXXXXXXXXXX"); // 3
        add("XXXXXXXXXXXXXXXXX"); // 4
        add("XXXXXXXXXXXXXXXXX"); // 5
    }

    #endregion KilledErthil


    #region Complete

    /// <summary>
    /// Builds the stage chosen when questCheck(10) is the first true check: eleven lines in
    /// sequence, with no hub and no quest action.
    /// </summary>
    void diaConstruct_Complete()
    {
        cCharacterData character_Erthil = DBCharacterTQ.rErthil;
        cPOIData poi_ScornOfHell = DBPOITQ.rDungeon_ScornOfHell;
        cCharacterData character_KingLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck;

        character_Erthil.getName();
        poi_ScornOfHell.getNameForDialogue();
        character_KingLorwyck.getName();

        add("XXXXXXXXXXXXXXXXX"); // 0
        add("XXXXXXXXXXXXXXXXX"); // 1
        add("XXXXXXXXXXXXXXXXX"); // 2
        add("XXXXXXXXXXXXXXXXX"); // 3
        add("XXXXXXXXXXXXXXXXX"); // 4
        add("XXXXXXXXXXXXXXXXX"); // 5
        add("XXXXXXXXXXXXXXXXX"); // 6
        add("XXXXXXXXXXXXXXXXX"); // 7
        add("XXXXXXXXXXXXXXXXX"); // 8
        add("XXXXXXXXXXXXXXXXX"); // 9
        add("XXXXXXXXXXXXXXXXX"); // 10
    }

    #endregion Complete


    // @ ━━━━ bottom ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━

}
