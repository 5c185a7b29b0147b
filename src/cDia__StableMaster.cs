/// <summary>
/// Builds the stable keeper's branching dialogue from the quest stage. Before the quest starts it
/// offers a choice that can start it. At stage 0 it checks for the required item and can move to
/// stage 1, at stage 1 it hands straight to diaConstruct_ProveWealth, and at stage 2 it gives
/// closing lines. diaConstruct_ProveWealth adds a payment option only when the player holds enough
/// currency, leading to a three-answer riddle whose every answer runs diaConstruct_Quest_Complete,
/// which sets stage 2. Each construct method appends nodes in order, and the lines after an
/// addChoice form that option's branch until the next addChoice.
/// </summary>
public class cDia__StableMaster : cDia {
    /// <summary>
    /// TextMeshPro sprite tags concatenated into the lines below; the name inside each tag picks a
    /// sprite by name from the sprite asset in use.
    /// </summary>
    const string HERE_sprCamel_Brown = "<sprite name=\"Camel_Brown\">", HERE_sprCamelSpoon = "<sprite name=\"CamelSpoon\">"; // inline TMP sprite tags

    protected override void diaConstruct_Entry() {



        //CHECK IF CHARACTER HAS BEEN REVIVED FIRST...
        if (character_HasJustBeenRevived()) {
            // Checked before any quest state, so a freshly revived keeper gives only these two
            // lines and never advances the quest.
            add("Ouch! My human-camel-hooves hurt!");
            add("Please come back another time...");
            return;
        }



        //Data...
        cItemData lRequiredItemData = DBItemTQ.rQuestItem_CamelLicense;
        cPOIData lRequired_POI = DBPOITQ.rDungeon_HoleOfKol;
        cCharacterData lCharacterData_StableHand = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData lSkillData_Armour = DBSkillTQ.rCraft_ArmourSmith;




        //Quest not started...
        if ( questNotStarted() ) {
            // Before the quest starts; the hideDialogueBox calls close the box between the
            // keeper's repeated openings.
            add("Oh, so you're looking at Camels, huh?");
            hideDialogueBox();
            add("Oh, so you're thinking about <b><i>RIDING</i></b> " + HERE_sprCamel_Brown + " Camels, huh?");
            hideDialogueBox();
            addPlayer("...huh?");
            add("Oh, so you've noticed I've only got <b><i>ONE</i></b> " + HERE_sprCamel_Brown + " Camel left, huh?");
            hideDialogueBox();
            addPlayer("I was just...");
            add("You've come to the right place!");
            add("I sell Camels all the time!");
            add("Infact, as you've noticed, huh, I've only got <b><i>ONE</i></b> " + HERE_sprCamel_Brown + " Camel left in my entire stable!");
            addPlayer("Oh, so you've thinking about purchasing my <b><i>ONE</i></b> " + HERE_sprCamel_Brown + " Camel, huh?");
            add("Well they don't come cheap!");
            add("Camels are a precious resource around here, you won't find any tame ones except this <b><i>ONE</i></b> " + HERE_sprCamel_Brown + " Camel I have left!");
            cDiaNode lNodeBuySelect;
            // Two-option choice: only the "How much is it?" branch can start the quest. The "No
            // thanks..." branch ends the talk with the quest state unchanged, so the same opening
            // plays next time.
            choice_Setup( out lNodeBuySelect, "Oh, so you want to price it up, huh?" );
            addChoice( lNodeBuySelect, "How much is it?" );
            add("Oh, so there's actually two things about purchasing a Camel.");
            add("ONE - You need to prove that you're <b><i>WORTHY</b></i> " + HERE_sprCamelSpoon + " enough to ride a Camel, huh.");
            add("TWO - You need to prove that you're <b><i>WEALTHY</b></i> " + HERE_sprCamelSpoon + " enough to ride a Camel, huh.");
            hideDialogueBox();
            add("Oh, so you want to know how to prove you're <b><i>WORTHY</b></i> " + HERE_sprCamelSpoon + " enough, huh?");
            add("Well, there's a simple test for this.");
            add("I require you to bring me a " + lRequiredItemData.getName() + " that I have secretly stashed at the bottom of " + lRequired_POI.getNameForDialogue() + ".");
            add("You won't have to travel far, " + lRequired_POI.getNameForDialogue() + " is nearby! To the East of here!");
            // Starting the quest is attached as the action of this final line of the accept
            // branch, on the node that add returns.
            add("Bring me the " + lRequiredItemData.getName() + " and we can then discuss if you're <b><i>WEALTHY</b></i> " + HERE_sprCamelSpoon + " enough to ride a Camel!").action_Set(cAction.crQuest_Start(mQuestRelated));
            addChoice( lNodeBuySelect, "No thanks..." );
            add("Oh, so you're not interested in purchasing a Camel, huh?");
            add("Well, that's your loss.");
            add("Keep walking around, manually, with your own manual legs. ");
            add("Enjoy yourself, huh!");
            return;
        }



        //Quest 0 - Need Artifact...
        if ( questCheck( 0 ) ) {
            add("Oh, so you're back to prove that you're <b><i>WORTHY</b></i> " + HERE_sprCamelSpoon + " enough to ride a Camel, huh?");
            cDiaNode lNode;
            // The "Here it is!" option is added only when item_HasGot finds the required item, so
            // a player without it sees just "Not yet..." and hears the hint again.
            choice_Setup( out lNode, "Have you found the " + lRequiredItemData.getName() + "?" );
            if ( item_HasGot( lRequiredItemData ) ) {
                addChoice( lNode, "Here it is!" );
                add("Oh, so you actually found a " + lRequiredItemData.getName() + ", huh?");
                hideDialogueBox();
                add("Oh, so you actually think that makes you <b><i>WORTHY</b></i> " + HERE_sprCamelSpoon + " enough to ride a Camel, huh?");
                hideDialogueBox();
                add("Well maybe it is... I'll decide.");
                add("Hmmmmmm....");
                add("HMMMM...");
                add("Okay, I have decided that you are <b><i>WORTHY</b></i> " + HERE_sprCamelSpoon + " enough to ride a Camel.");
                addPlayer("Thank you...");
                add("Oh, but you actually need to prove that you're <b><i>WEALTHY</b></i> " + HERE_sprCamelSpoon + " enough to ride a Camel too, huh!");
                hideDialogueBox();
                // The price quoted here is only text; the amount actually checked in
                // diaConstruct_ProveWealth is lQuantityNeeded.
                add("To prove that you're <b><i>WEALTHY</b></i> " + HERE_sprCamelSpoon + " enough to ride a Camel, you need to purchase one for 100,000,000,000 " + DBItem.mCurrencyItemData.getName().ToString() + ".");
                addPlayer("100,000,000,000 " + DBItem.mCurrencyItemData.getName().ToString() + "? Really? That's too expensive...");
                add("Oh, too expensive, huh?");
                // hideDialogueBox followed by wait inserts a pause with the box hidden before the
                // next line.
                hideDialogueBox();wait(0.5f);
                // Stage 1 is set on this line, before the wealth branch is spliced in. Once this
                // action has run, a later visit goes to the questCheck(1) block and reaches the
                // same offer directly.
                add("Oh, okay, maybe that is too expensive....").action_Set(cAction.crQuest_Set( mQuestRelated, 1 ));
                hideDialogueBox();wait(1f);
                // Appends the nodes built by diaConstruct_ProveWealth at this point of the "Here
                // it is!" branch, so the offer follows without another visit.
                addDiaConstructFunction(diaConstruct_ProveWealth);
            }
            addChoice( lNode, "Not yet..." );
            // These hint lines repeat those of the opening branch and leave the quest at stage 0.
            add("Oh, so you can't find a " + lRequiredItemData.getName() + ", huh?");
            add("I have secretly stashed a " + lRequiredItemData.getName() + " that at the bottom of " + lRequired_POI.getNameForDialogue() + ".");
            add("You won't have to travel far, " + lRequired_POI.getNameForDialogue() + " is nearby! To the East of here!");
            add("Bring me the " + lRequiredItemData.getName() + " and we can then discuss if you're <b><i>WEALTHY</b></i> " + HERE_sprCamelSpoon + " enough to ride a Camel!");
            return;
        }



        //Quest 1 - Prove Wealth...
        if ( questCheck( 1 ) ) {
            // Stage 1 has no lines of its own; it reuses the wealth offer that the stage 0 branch
            // splices in.
            addDiaConstructFunction(diaConstruct_ProveWealth);
            return;
        }



        //Quest Complete...
        if ( questCheck( 2 ) ) {
            // Stage 2 is set only by diaConstruct_Quest_Complete; a started quest at any stage
            // other than 0, 1 or 2 matches no block and gets no lines.
            add("Oh, so, I hope you're enjoying your Camel, huh?");
            add("Don't lose your Camel!");
            add("I'm sure you can always learn an ability to find the Camel if you lose it, though! Huh?");
            return;
        }





    }


    /// <summary>
    /// Builds the wealth offer and hands back its first line through firstNode.
    /// </summary>
    void diaConstruct_ProveWealth( out cDiaNode firstNode ) {

        //Data...
        cItemData lCookedMeatData = DBItemTQ.rCooking_FriedRatTailSalad;
        // The same value is shown in the offer through getName_WithQuantity and checked against
        // the player's currency, so changing it changes both.
        int lQuantityNeeded = 100000;//100,000!
        cPOIData lRequired_POI = DBPOITQ.rSettlement_Ashwick;
        cCharacterData lCharacterData_StableHand = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData lSkillData_Armour = DBSkillTQ.rCraft_ArmourSmith;


        firstNode = add("Oh, I have reconsidered my offer!");
        cDiaNode lNode;
        choice_Setup(out lNode, "I'll sell my <b><i>ONE</i></b> " + HERE_sprCamel_Brown + " Camel for " + DBItem.mCurrencyItemData.getName_WithQuantity(lQuantityNeeded) + "!");
        // When item_HasGot reports that the player lacks lQuantityNeeded of the currency item,
        // only the "No..." option is added.
        if (item_HasGot(DBItem.mCurrencyItemData, lQuantityNeeded)) {
            addChoice(lNode, "Pay " + DBItem.mCurrencyItemData.getName_WithQuantity(lQuantityNeeded));
            add("Oh, so you <b><i>ARE</i></b> " + HERE_sprCamelSpoon + " wealthy after all, huh!");
            hideDialogueBox();
            add("Haha...");
            hideDialogueBox();
            add("Hahaha <b><i>HA HA HA!</i></b> ");
            hideDialogueBox();
            add("Thanks for the money! \"Camel Rider\"!");
            add("It's just a shame that there is <b><i>ONE MORE TEST</i></b> " + HERE_sprCamelSpoon + " before I can let you have a Camel!");
            add("You must now prove that you are <b><i>SMART</i></b>  enough to ride a Camel, by answering one very tough question!");
            cDiaNode lNode2;
            choice_Setup(out lNode2, "What do camels wear?");
            // All three answers splice in the same diaConstruct_Quest_Complete, so the answer
            // picked does not change the outcome.
            addChoice(lNode2, "Camel hoof");
            addDiaConstructFunction(diaConstruct_Quest_Complete);
            addChoice(lNode2, "Camel hump");
            addDiaConstructFunction(diaConstruct_Quest_Complete);
            addChoice(lNode2, "Camel clothes");
            addDiaConstructFunction(diaConstruct_Quest_Complete);
        }
        // Refusing leaves the quest at stage 1, so the next visit returns to this offer.
        addChoice(lNode, "No...");
        add("Oh, so you can't afford a Camel, huh?");
        hideDialogueBox();
        add("Keep walking around, manually, with your own manual legs. ");
        add("Enjoy yourself, huh!");
    }

    /// <summary>
    /// Final sequence; the stage 2 action on its last line is what moves later visits to the
    /// questCheck(2) block.
    /// </summary>
    void diaConstruct_Quest_Complete( out cDiaNode firstNode ) {
        firstNode = add("....");
        hideDialogueBox();wait(0.3f);
        add("...");
        hideDialogueBox();wait(0.5f);
        add("What a silly answer.");
        hideDialogueBox();wait(0.5f);
        add("Oh, such a silly answer that only a truly <b><i>SMART</i></b>  person would risk saying it, huh???");
        add("Well that settles it!");
        hideDialogueBox();
        add("Congratulations, I will now accept that you are <b><i>WORTHY, WEALTHY</i></b> " + HERE_sprCamelSpoon + " and <b><i>SMART</i></b>  enough to ride a Camel!");
        hideDialogueBox();wait(1f);
        add("Oh, I will open the gate for you now, huh!");
        add("Happy riding!").action_Set(cAction.crQuest_Set( mQuestRelated, 2 ));

    }




}
