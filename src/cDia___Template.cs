/// <summary>
/// Builds an NPC's dialogue from the character's schedule state: revived, at work, at home, at
/// leisure, or walking to one of those. These are checked in that order, and the first match
/// returns. The at-work branch offers a shop option, a quest option only while mQuestRelated is not
/// complete, and a third option holding a nested two-way choice. The quest option splices in
/// diaConstruct_Quest, which starts the quest, moves stage 0 to stage 1, or otherwise gives closing
/// lines. diaConstruct_Quest_Sub is a linear sequence that also sets stage 1.
/// </summary>
public class cDia___Template : cDia {



    protected override void diaConstruct_Entry() {
        // Checked first, so a revived character gives only this line whatever its schedule state.
        if ( character_HasJustBeenRevived() ) {
            add("XXXXXXXXXX");
            return;
        }
        if ( character_IsAtWork() ) {
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            cDiaNode lNode;
            choice_Setup( out lNode, "XXXXXXXXXX" );
            // The shop branch is built by addChoice_Shop from mShopRelated, with no lines added
            // for it here.
            addChoice_Shop( lNode, mShopRelated );
            // The quest option is added only while questNotComplete(mQuestRelated) holds, so after
            // completion this choice has two options.
            if (questNotComplete( mQuestRelated )) {
                addChoice( lNode, "XXXXXX" );
                addDiaConstructFunction(diaConstruct_Quest);
            }
            addChoice( lNode, "XXXXXX" );
            add("XXXXXXXXXX");
            cDiaNode lNode2;
            // Nested choice inside the third option; each of its two branches ends the talk after
            // its own lines.
            choice_Setup( out lNode2, "XXXXXXXXXX" );
            addChoice( lNode2, "XXXXXXXXXX" );
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            addChoice( lNode2, "XXXXXXXXXX" );
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            return;
        }
        if ( character_IsAtHome() ) {
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            addPlayer("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            return;
        }
        if ( character_IsAtLeisure() ) {
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            addPlayer("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            return;
        }
        // If none of the schedule checks match, no lines are added.
        if ( character_IsWalking_ToWork() ) {
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            return;
        }
        if ( character_IsWalking_ToHome() ) {
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            return;
        }
        if ( character_IsWalking_ToLeisure() ) {
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            return;
        }
    }

    /// <summary>
    /// Sets firstNode on every path, as its out parameter requires, so the caller always gets a
    /// first line.
    /// </summary>
    void diaConstruct_Quest( out cDiaNode firstNode ) {

        //Data...
        cItemData lItemData_Salad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData lPOIData_Mine = DBPOITQ.rDungeon_YorgunMine;
        cCharacterData lCharacterData = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData lSkillData_Armour = DBSkillTQ.rCraft_ArmourSmith;



        //Not started...
        if (questNotStarted( mQuestRelated ) ) {
            firstNode = add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            addPlayer("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            // The quest start is attached to the last line of the not-started sequence.
            add("XXXXXXXXXX").action_Set(cAction.crQuest_Start( mQuestRelated ));
            return;
        }



        //Phase 0 - Started
        if ( questCheck( mQuestRelated, 0 ) ) {
            firstNode = add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            addPlayer("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            add("XXXXXXXXXX");
            // Stage 1 is set on the last line of the stage 0 sequence, so a later pass through
            // this method falls to the final block.
            add("XXXXXXXXXX").action_Set(cAction.crQuest_Set( mQuestRelated, 1 ));
            return;
        }




        //Phase 1 - Completed
        firstNode = add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
    }

    /// <summary>
    /// Same shape as the stage 0 block but with no stage check of its own, so it sets stage 1
    /// whatever the current stage is.
    /// </summary>
    void diaConstruct_Quest_Sub( out cDiaNode firstNode ) {

        //Data...
        cItemData lItemData_Salad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData lPOIData_Town = DBPOITQ.rSettlement_Ashwick;
        cCharacterData lCharacterData = DBCharacterTQ.rFirlun_Hoppson;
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
