/// <summary>
/// Builds a fishing shopkeeper's dialogue from the character's schedule state, and runs a
/// three-stage quest through chained sub-dialogues. The entry method picks one branch from the
/// revive, work, home, leisure and walking states. Only the work branch offers the shop and, while
/// the quest is unfinished, a quest option that hands off to diaConstruct_Quest. That method reads
/// the quest stage and passes control to the accept, salad or fish hand-in builders, each of which
/// ends by starting the quest or setting its next stage. The home and leisure branches each give a
/// one-time bait gift tied to its own switch number.
/// </summary>
public class cDia_Firlun_FishyTim : cDia
{
    /// <summary>
    /// The revive test comes first, so a just-revived character says only that line whatever its
    /// schedule state. If none of the state tests match, no lines are added at all.
    /// </summary>
    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            add("I don't feel great at the moment, young kipper, please come back later...");
        }
        else if (character_IsAtWork())
        {
            add("Hi there, young kipper!");

            cDiaNode shopChoices;
            // choice_Setup hands back the choice node through out. Each following addChoice
            // attaches one option to it, in the order the calls are made.
            choice_Setup(out shopChoices, "How can I help?");

            addChoice_Shop(shopChoices, mShopRelated);

            // The quest option is added only while the quest is unfinished. Its sub-dialogue is
            // spliced in right after the option text through addDiaConstructFunction.
            if (questNotComplete(mQuestRelated))
            {
                addChoice(shopChoices, mQuestRelated.getNameForDialogueChoice());
                addDiaConstructFunction(diaConstruct_Quest);
            }

            // Goodbye is added last, so it comes after the shop option and any quest option. The
            // farewell line added after it is what that option leads to.
            addChoice(shopChoices, "Goodbye!");

            add("See you soon, young kipper!");
        }
        else if (character_IsAtHome())
        {
            // Switch 661 guards the home gift: while it is unset, the player is offered 10 bread
            // bait. The same number is passed to crSwitchProcess below, which pairs the check with
            // the action that gives the bait. Once the switch is set, only the small talk shows.
            if (!switchCheck(661))
            {
                add("Ah, you're interesting in fishing, eh young kipper?");
                add("Here's a little free sample, on me!");
                add("It's fishing bait!");
                add("Come see me at the shop if you want to learn about fishing!").
                    action_Set(cAction.crSwitchProcess(661,
                        cAction.crItemGive(DBItemTQ.rFishingBait_Bread, 10)
                    )
                );
            }
            else
            {
                add("Ah, young kipper - I'm just doing a bit of fishing whilst the shop is closed.");
                add("I love it out here, I could fish all day, every day.");
            }
        }
        else if (character_IsAtLeisure())
        {
            // The leisure gift uses its own switch, 662, so the worm bait here is tracked
            // separately from the bread bait given at home.
            if (!switchCheck(662))
            {
                add("Ah you found me out here, at my secret fishing spot! On Fishy Friday!");
                add("Well, I guess it's not that secret, eh young kipper? ");
                add("Here, since you seem to be that eager to watch me fish, I'll treat you to some bait.");
                add("Come see me at the shop if you want to learn about fishing!").
                    action_Set(cAction.crSwitchProcess(662,
                        cAction.crItemGive(DBItemTQ.rFishingBait_JuicyWorm, 10)
                    )
                );
            }
            else
            {
                add("It's Fishy Friday!");
                add("I love it out here, young kipper.");
                add("I wish I could travel the continent, once more, to find all those delicious fish...");
            }
        }
        else if (character_IsWalking_ToHome())
        {
            add("I'm on my way to do some fishing!");
            add("If you want to buy anything please come to the shop during opening hours!");
        }
        else if (character_IsWalking_ToWork())
        {
            add("I'm on my way to work, young kipper! If you need some supplies come and speak to me!");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("I'm on my way to do some fishing!");
            add("If you want to buy anything please come to the shop during opening hours!");
        }
    }


    /// <summary>
    /// Builds the quest conversation for the current stage and reports its first node through
    /// firstNode. Not started leads to the BRAVE exchange, stage 0 waits for the salad, and stage 1
    /// waits for 15 dirty fish. The locals are looked up once, so the item, helper and place names
    /// match across every line.
    /// </summary>
    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        cItemData item_CookedOrRawFish = DBItemTQ.rCooking_FriedRatTailSalad;
        cItemData item_FishObj = DBItemTQ.rFish_Dirty;
        cCharacterData character_Helper = DBCharacterTQ.rAshwick_Foddy;
        cSkillData skillLearnt_Fishing = DBSkillTQ.rCraft_Fishing;
        cPOIData poi_Helper = DBPOITQ.rSettlement_Ashwick;


        if (questNotStarted(mQuestRelated))
        {
            firstNode = add("You want to learn about " + skillLearnt_Fishing.getName() + ", eh young kipper?");
            add("Well you've come to the right place! ");
            add("But I can't just give you a fishing rod, you need to pay for it!");

            addPlayer("How much do you want?");

            add("Haha! Well, I don't usually just sell rods to anyone, young kipper!");
            add("Only the <b>BRAVE</b> deserve to fish!");

            cDiaNode choices;
            // The first answer splices in diaConstruct_Quest_Accept, which is where the quest
            // actually starts. The second answer only adds the two refusal lines, so refusing
            // leaves the quest unstarted and this branch is offered again on the next visit.
            choice_Setup(out choices, "So, are you <b>BRAVE</b> enough to go fishing?");
            addChoice(choices, "I am <b>BRAVE</b>");
                addDiaConstructFunction(diaConstruct_Quest_Accept);
            addChoice(choices, "I am not <b>BRAVE</b>");
                add("Ha! Sorry young kipper, I only teach fishing to truly <b>BRAVE</b> people.");
                add("Come back if you're ever feeling <b>BRAVE</b> enough!");
        }
        else if (questCheck(mQuestRelated, 0))
        {
            firstNode = add("Ah! There you are...");

            cDiaNode choices;
            choice_Setup(out choices, "Have you made a " + item_CookedOrRawFish.getName() + "?");

            // The hand-over option is added only when at least one salad is held. 'Not yet' is
            // always added, so the prompt never ends up without an option.
            if (item_HasGot(item_CookedOrRawFish, 1))
            {
                addChoice(choices, "Give " + item_CookedOrRawFish.getName());
                    addDiaConstructFunction(diaConstruct_Quest_GiveSalad);
            }

            addChoice(choices, "Not yet");

            // Repeats the directions from the accept dialogue, so a returning player is told again
            // where to learn the salad.
            add("Head over to " + poi_Helper.getNameForDialogue() + " and talk to my old friend " + character_Helper.getName() + ", who must know a thing or two about making a " + item_CookedOrRawFish.getName() + "!");
            add("Come back when you have one, I can't wait! Of course, then I will know that truly are <b>BRAVE</b> enough to fish!!");
        }
        else if (questCheck(mQuestRelated, 1))
        {
            firstNode = add("Hey young kipper!");

            cDiaNode choices;
            choice_Setup(out choices, "Brought " + item_FishObj.getName_WithQuantity(15) + " yet?");

            // Same pattern as stage 0. The give option appears only with 15 or more dirty fish;
            // holding 14, for example, shows only 'Not yet' and the reminder lines.
            if (item_HasGot(item_FishObj, 15))
            {
                addChoice(choices, "Give " + item_FishObj.getName_WithQuantity(15));
                    addDiaConstructFunction(diaConstruct_Quest_GiveFish);
            }

            addChoice(choices, "Not yet");

            add("I suggest you get fishing! Come back when you have " + item_FishObj.getName_WithQuantity(15) + " to give me!");
            add("I sell bait if you need it!");
        }
        else
        {
            // Any stage other than not-started, 0 or 1 adds nothing and reports a null first node
            // to the caller.
            firstNode = null;
        }
    }

    /// <summary>
    /// Reached only from the BRAVE answer. It explains the salad task and ends by starting the
    /// quest, so the next visit no longer takes the not-started branch of diaConstruct_Quest.
    /// </summary>
    private void diaConstruct_Quest_Accept(out cDiaNode firstNode)
    {
        cItemData item_CookedOrRawFish = DBItemTQ.rCooking_FriedRatTailSalad;
        cItemData item_FishObj = DBItemTQ.rFish_Dirty;
        cCharacterData character_Helper = DBCharacterTQ.rAshwick_Foddy;
        cSkillData skillLearnt_Fishing = DBSkillTQ.rCraft_Fishing;
        cPOIData poi_Helper = DBPOITQ.rSettlement_Ashwick;

        firstNode = add("Well young kipper! You certainly do have the confidence!");
        add("However, I can't just take your word for it, that you truly are <b>BRAVE</b>!");
        add("You must prove your <b>BRAVENESS</b>!");

        addPlayer("How can I prove that I truly am <b>BRAVE</b>?");

        add("Good question, young kipper!");
        add("To prove you really are <b>BRAVE</b> at heart, you must retrieve a very special item for me, that only real hard strengthened <b>BRAVE</b> people can get!");

        addPlayer("What do you need?");

        add("Young kipper, I  require a " + item_CookedOrRawFish.getName() + "!");

        addPlayer("A " + item_CookedOrRawFish.getName() + "? Really?");

        add("Yes, young kipper! A <b>BRAVE</b> meal for a <b>BRAVE</b> fisherman, such as myself!");
        add("You can cook one up for me, can't you?");

        add("Head over to " + poi_Helper.getNameForDialogue() + " and talk to my old friend " + character_Helper.getName() + ", who must know a thing or two about making a " + item_CookedOrRawFish.getName() + "!");
        add("Come back when you have one, I can't wait! Of course, then I will know that truly are <b>BRAVE</b> enough to fish!").
            action_Set(cAction.crQuest_Start(mQuestRelated));
    }

    /// <summary>
    /// Salad hand-in, offered only while a salad is held. The text names a basic rod and 20 bread
    /// bait, and the closing action sets stage 1, which turns the next visit into the 15-fish
    /// request.
    /// </summary>
    private void diaConstruct_Quest_GiveSalad(out cDiaNode firstNode)
    {
        cItemData item_CookedOrRawFish = DBItemTQ.rCooking_FriedRatTailSalad;
        cItemData item_FishObj = DBItemTQ.rFish_Dirty;
        cCharacterData character_Helper = DBCharacterTQ.rAshwick_Foddy;
        cSkillData skillLearnt_Fishing = DBSkillTQ.rCraft_Fishing;
        cPOIData poi_Helper = DBPOITQ.rSettlement_Ashwick;


        cItemData item_FishingRod = DBItemTQ.rFishingRod_Basic;
        cItemData item_FishingBait = DBItemTQ.rFishingBait_Bread;

        firstNode = add("Young kipper! This " + item_CookedOrRawFish.getName() + " looks fantastic!");
        add("I need something like this every once in a while... As great as fish are, I do get sick of eating them..");

        // The box is hidden for a short wait(0.5f) pause between the reaction to the salad and the
        // lesson.
        hideDialogueBox();
        wait(0.5f);

        add("So, you have proven yourself to be of a truly <b>BRAVE</b> nature.");
        add("Very well, I will teach you how to fish.");

        add("...");

        add("... Take these items.");

        add("I've given you a " + item_FishingRod.getName() + " and " + item_FishingBait.getName_WithQuantity(20) + ". Make sure you equip both the rod and the bait!");

        add("Then go to some water, and throw that thing right into it!");
        add("Congratulations, you have learned how to fish!");

        addPlayer("Wait, aren't you going to show me how to do it?");

        add("Haha, young kipper! I thought you said you were <b>BRAVE</b>!");
        add("I'm sure someone as <b>BRAVE</b> as you can work out how to fish!");
        add("Besides, I'm not really much of a <i>teach-y</i> kind of fisherman - I'm more of a " + item_CookedOrRawFish.getName() + "-eating fisherman.");

        add("You can view different fishing locations on your map! Make sure to visit all of them to find new fish!");
        add("You can also take a look at your \"Fishing Journal\", where you can keep track of your progress!");

        add("Now, scurry along young kipper, those fish aren't going to wait around for you all day!");
        add("Remember, just equip the " + item_FishingRod.getName() + " and cast it into some water!");

        addPlayer("Thank you... Do you need anything else?");

        add("Well, young kipper! I recognise THAT look on your face- You want to hustle!");
        add("Tell you what, if you can catch " + DBItemTQ.rFish_Dirty.getName_WithQuantity(15) + " with that fishing rod, bring them to me, I'll give you something better!");

        // The stage change is attached to the final line of this speech rather than to its first
        // line.
        add("Happy fishing!").
            action_Set(cAction.crQuest_Set(mQuestRelated, 1));
    }

    /// <summary>
    /// Fish hand-in, offered only with 15 dirty fish held. It names the elm rod as the reward and
    /// sets stage 2. diaConstruct_Quest has no branch for stage 2, so it builds nothing more for
    /// this quest after this.
    /// </summary>
    private void diaConstruct_Quest_GiveFish(out cDiaNode firstNode)
    {
        cItemData item_BetterFishingRod = DBItemTQ.rFishingRod_Elm;
        cPOIData poi_Helper = DBPOITQ.rSettlement_Ashwick;
        cCharacterData character_Helper = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData skillLearnt_Fishing = DBSkillTQ.rCraft_ArmourSmith;


        firstNode = add("Young kipper! You did it!");

        add("I'll take those " + DBItemTQ.rFish_Dirty.getName_WithQuantity(15) + ", and as a reward you can have this brand new " + item_BetterFishingRod.getName() + "!");

        add("Good deal, eh young kipper?");
        add("Equip the " + item_BetterFishingRod.getName() + " and you can catch fish easier, and catch bigger fish in other areas!");

        addPlayer("Thank you! Is this the best rod available?");

        add("Ha! There are other fishing rods out there young kipper, but you may have to seek help from others on your adventure to aquire them!");
        add("I'm afraid this is all I can help you with!");

        addPlayer("Thank you for all your help.");

        add("Get going, young kipper! Enjoy your fishing!");
        add("And remember- the most important rule, always, <i>always</i>, get fish! Haha!");

        addPlayer("Okay... I'll remember that...").
            action_Set(cAction.crQuest_Set(mQuestRelated, 2));
    }
}
