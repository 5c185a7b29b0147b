/// <summary>
/// Builds a non-merchant NPC's dialogue from its quest stage. A revived character gives one line, a
/// not-started quest plays a sequence that starts it, and stage 0 plays one that sets stage 1. Any
/// other stage gives a two-option choice with its own lines for each branch. diaConstruct_Quest_Sub
/// is a separate linear sequence that ends by setting stage 1.
/// </summary>
public class cDia___Template_NonMerchant : cDia {

    protected override void diaConstruct_Entry() {



        //CHECK IF CHARACTER HAS BEEN REVIVED FIRST...
        if (character_HasJustBeenRevived()) {
            // Checked before the quest, so a revived character never changes the quest state.
            add("XXXXXXXXXX");
            return;
        }



        //Data...
        cItemData lItemData_Salad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData lPOIData_Mine = DBPOITQ.rDungeon_YorgunMine;
        cCharacterData lCharacterData_JunkDaler = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData lSkillData_Armour = DBSkillTQ.rCraft_ArmourSmith;



        //Quest not started...
        if ( questNotStarted( mQuestRelated ) ) {
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            addPlayer("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            // The quest start is attached as the action of the last line, on the node that add
            // returns.
            add("XXXXXXXXXX").action_Set(cAction.crQuest_Start( mQuestRelated ));
            return;
        }



        //Quest 0 - Need Salad...
        if ( questCheck( mQuestRelated, 0 ) ) {
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            addPlayer("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            // Setting stage 1 here sends later visits past both checks to the choice below.
            add("XXXXXXXXXX").action_Set(cAction.crQuest_Set( mQuestRelated, 1 ));
            return;
        }
        // Reached on a started quest at any stage other than 0.
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        cDiaNode lNode;
        // Each addChoice starts a branch holding the six lines that follow it.
        choice_Setup( out lNode, "XXXXXXXXXX" );
        addChoice( lNode, "XXXXXXXXXX" );
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        addChoice( lNode, "XXXXXXXXXX" );
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
    }

    /// <summary>
    /// Sets stage 1 on its final line without checking the current stage, and hands back its first
    /// line through firstNode.
    /// </summary>
    void diaConstruct_Quest_Sub( out cDiaNode firstNode ) {

        //Data...
        cItemData lItemData_Salad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData lPOIData_Town = DBPOITQ.rSettlement_Ashwick;
        cCharacterData lCharacterData_JunkDaler = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData lSkillData_Armour = DBSkillTQ.rCraft_ArmourSmith;



        firstNode = add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        addPlayer("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        addPlayer("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX").action_Set(cAction.crQuest_Set( mQuestRelated, 1 ));
    }





}
