/// <summary>
/// Builds what the jeweller says when spoken to, chosen in the usual state order: revived, at work,
/// at home, at leisure, then the three walking states. At work, the menu can hold two quest
/// choices. One is this jeweller's own quest, offered while unfinished. The other is a broach
/// repair, offered while quest rLorwyck_Yunrul is at stage 0. specialCheck_Got10Gems feeds the own
/// quest: it adds up power gems across many types and passes at 10 in total.
/// diaConstruct_Quest_Broach moves rLorwyck_Yunrul to stage 1 if the player accepts the price.
/// </summary>
public class cDia_Lorwyck_Juntilf : cDia
{
    /// <summary>
    /// Counts the player's power gems of 31 listed types as one running total and returns true as
    /// soon as that total reaches 10. For example, 4 Dark attack, 3 Earth attack and 3 Fire attack
    /// gems pass at the Fire step, and the rest are never queried. The gems need not be of one
    /// type.
    /// </summary>
    public bool specialCheck_Got10Gems()
    {
        // With no player entity or no inventory there is nothing to count, so the check fails
        // rather than dereferencing null.
        if (cDialogueManager.mSource_PlayerEntity == null || cDialogueManager.mSource_PlayerEntity.mInventory == null)
            return false;

        cInventory inv0 = cDialogueManager.mSource_PlayerEntity.mInventory;
        // quaCount is a long running sum; each later step adds one more gem type before testing
        // the threshold again.
        long quaCount = inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttack_Dark);
        // The same test follows every addition, so the method exits at the first type that brings
        // the sum to 10 or more.
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttack_Earth);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttack_Fire);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttack_Ice);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttack_Light);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttack_Mag);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttack_Phys);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_OnHit_Bleed);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_OnHit_Poison);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_OnHit_Disease);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_OnHit_Slow);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Dark);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Earth);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Fire);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Ice);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Light);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Magical);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Phys);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemDefence_Dark);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemDefence_Earth);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemDefence_Fire);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemDefence_Ice);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemDefence_Light);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemDefence_Magical);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ElemDefence_Phys);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_Crafting);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_SpellAttack);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_MovementSpeed);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_Health);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_ExpGain);
        if(quaCount >= 10) return true;

        quaCount += inv0.getQuantity(DBItemTQ.rJewelers_PowerGem_SkillExpGain);
        if(quaCount >= 10) return true;


        // Reached only when all 31 types together hold fewer than 10 gems.
        return false;
    }




    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            add("I'm shook! Please... Give me some space...");
        }
        else
        {
            if (character_IsAtWork())
            {
                add("Hmmm? Interested in " + DBSkillTQ.rCraft_JewelSmith.getName() + "?");
                add("You've come to the right place!");
                cDiaNode diaN;
                choice_Setup(out diaN, "What can I help with?");
                addChoice_Shop(diaN, mShopRelated);
                if (questNotComplete(mQuestRelated))
                {
                    // This choice uses getName(), not getNameForDialogueChoice() as the other
                    // quest menus do.
                    addChoice(diaN, mQuestRelated.getName());
                    addDiaConstructFunction(diaConstruct_Quest);
                }
                // The broach choice depends on another quest's stage, not on this jeweller's own
                // quest, so both quest choices can appear at once.
                if (questCheck(DBQuestTQ.rLorwyck_Yunrul, 0))
                {
                    addChoice(diaN, DBItemTQ.rQuestItem_BrokenBroach.getName());
                    // Registered right after the broach choice, so diaConstruct_Quest_Broach
                    // builds that choice's lines.
                    addDiaConstructFunction(diaConstruct_Quest_Broach);
                }
                addChoice(diaN, "Goodbye!");

                // This line follows the goodbye choice as its reply.
                add("You're leaving the right place!");
            }
            else
            {
                if (character_IsAtHome())
                {
                    add("Hmm? What is it?");
                    add("...?");
                    add("Well...?");
                    addPlayer("Nothing....");
                    add("Well \"nothing\" your way right out my door please!");
                    add("You can exist outside of this room, can't you?");
                }
                else
                {
                    if (character_IsAtLeisure())
                    {
                        add("Some people say I'm cruel...");
                        add("That the I speak a bit harsh...");
                        add("Well... Maybe they're all just wrong!");
                    }
                    else
                    {
                        if (character_IsWalking_ToWork())
                        {
                            add("Talk about a long walk!");
                        }
                        else
                        {
                            if (character_IsWalking_ToHome())
                            {
                                add("On my way home... I get real grumpy at home, I'm warning you...");
                                add("Stay away!");
                            }
                            else
                            {
                                if (character_IsWalking_ToLeisure())
                                {
                                    add("Great to have a day off again!");
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    void diaConstruct_Quest(out cDiaNode firstNode)
    {
        cItemData itm0 = DBItemTQ.rJewelers_PowerGem_Health;
        cPOIData poi0 = DBPOITQ.rDungeon_YorgunMine;
        cCharacterData cha0 = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData sk0 = DBSkillTQ.rCraft_JewelSmith;

        //q0 - not started
        if (questNotStarted(mQuestRelated))
        {
            firstNode = add("Hmm? I can take a look at your " + sk0.getName() + " skill if you want...");
            add("I can help you with it too... That is, if you meet my expectations.");
            // The spoken count of 10 matches the threshold hard-coded in specialCheck_Got10Gems;
            // changing one means changing the other.
            add("I'll make you a deal. If you can show me 10 Power Gems... I'll help you...");
            add("Come speak to me when you're ready...").action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else
        {
            if (questCheck(mQuestRelated, 0))
            {
                firstNode = add("Hmm? You're here about the Power Gems?");
                add("If you have 10 Power Gems on you, I'll consider helping you.");
                add("Let's see...");
                
                // Mixed gem types count together here, through the running total.
                if(specialCheck_Got10Gems())
                {
                    add("Oh! hmm...? What's this?");
                    add("You've done it! OH! How unexpected...");
                    add("Hmmm.. I suppose I'll have to help you then, eh?");
                    // Sets stage 1; nothing in this branch takes the gems away, which matches the
                    // line.
                    add("You can keep those Power Gems too... I don't WANT or NEED them...").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
                }
                else
                {
                    add("Ha, as I expected.");
                    add("You don't have 10 Power Gems. I don't even know why you bothered to approach me to be honest...");
                    // rSettlement_Elmson is concatenated directly, not through
                    // getNameForDialogue() as places are elsewhere.
                    add("Look, I suggest you get crafting some Power Gems. IF you don't know how, there's someone in " + DBPOITQ.rSettlement_Elmson + " that can help you.");
                    add("Come back when you're ready to prove yourself.");
                }
            }
            else
            {
                firstNode = null;
            }
        }
    }

    void diaConstruct_Quest_Broach(out cDiaNode firstNode)
    {
        cItemData itm0 = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData poi0 = DBPOITQ.rSettlement_Ashwick;
        cCharacterData cha0 = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData sk0 = DBSkillTQ.rCraft_ArmourSmith;

        // No stage check is made here; the menu in diaConstruct_Entry already offers this only
        // while rLorwyck_Yunrul is at stage 0.
        firstNode = add("Oh? What have you got there?");
        add("Let's see... A " + DBItemTQ.rQuestItem_BrokenBroach.getName() + "? Ha.. how crude. I don't even like it. It doesn't even look good...");
        add("If you own this then you must be a real loser, in my eyes.");
        addPlayer("Erm... Is it fixable?");
        add("What? You want to fix THIS piece of junk??? Well... If you insist...");
        add("However, my time isn't free, and this will take some attention.");
        cDiaNode diaN;
        // The price appears here and again in the player's complaint as the literal 8000, so both
        // must change together.
        choice_Setup(out diaN, "I'll fix it for " + currency(8000) + ", sound fair?");
        // Accepting runs the repair lines below, ending with rLorwyck_Yunrul moving to stage 1.
        addChoice(diaN, "Fine...");
        add("Great! Now hand over the " + currency() + " and just wait there!");
        hideDialogueBox();
        // Each hide-and-wait pair puts a pause between repair steps, waiting 0.8, 1, 0.5 and 0.5
        // in turn.
        wait(0.8f);
        add("Hmm... Yes, that goes there...");
        hideDialogueBox();
        wait(1f);
        add("A little hit there...");
        hideDialogueBox();
        wait(0.5f);
        add("A bit of sticky paste...");
        hideDialogueBox();
        wait(0.5f);
        add("All done!");
        addPlayer("..Wait, that's it? You charged me " + currency(8000) + " for that?");
        add("Well, I did say it would require SOME attention.");
        add("And, it did.");
        add("It's my experience that determines the price, not the time.");
        // Only this accept path advances rLorwyck_Yunrul. After it, questCheck(rLorwyck_Yunrul, 0)
        // fails and the broach choice leaves the jeweller's menu.
        add("I wouldn't expect you to understand...").action_Set(cAction.crQuest_Set(DBQuestTQ.rLorwyck_Yunrul, 1));
        // Refusing leaves rLorwyck_Yunrul at stage 0, so the broach choice is offered again on the
        // next visit.
        addChoice(diaN, "No Way!");
        add("Alright, take it elsewhere!");
        add("Get that junk righttt out of my shop!");
    }
}
