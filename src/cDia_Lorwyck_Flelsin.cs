/// <summary>
/// Builds what the smith says when spoken to, chosen in the same fixed order of states: revived, at
/// work, at home, at leisure, then the three walking states. Only at work is there a menu, with a
/// shop, a quest choice while the quest is unfinished, and a goodbye. The quest choice hands off to
/// diaConstruct_Quest. That method starts a fetch quest for one book, and at stage 0 it offers a
/// hand-in choice only if the book is held, which moves the quest to stage 1.
/// </summary>
public class cDia_Lorwyck_Flelsin : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            add("Come on, oh come on!!!");
            add("Next time, I won't lose...");
        }
        else
        {
            if (character_IsAtWork())
            {
                add("Come on! Let us trade!");
                cDiaNode diaN;
                choice_Setup(out diaN, "What should we do?");
                addChoice_Shop(diaN, mShopRelated);
                // Once the quest is complete, its menu entry disappears and only the shop and the
                // goodbye remain.
                if (questNotComplete(mQuestRelated))
                {
                    addChoice(diaN, mQuestRelated.getNameForDialogueChoice());
                    addDiaConstructFunction(diaConstruct_Quest);
                }
                addChoice(diaN, "Goodbye!");

                add("Oh come on, you're leaving already?");
            }
            else
            {
                if (character_IsAtHome())
                {
                    add("Home? Oh come on! I want to work!");
                    // The skill's display name is spliced mid-sentence, so the line reads "1
                    // moment less spent <skill name> some ingots!".
                    add("Every moment spent here is 1 moment less spent " + DBSkillTQ.rCraft_Smelting.getName() + " some ingots!");
                    add("I'm losing gold oh COME ON!");
                }
                else
                {
                    if (character_IsAtLeisure())
                    {
                        add("Oh come on, why am I not working today?");
                        add("Argh... I suppose people do need a day off sometimes...");
                    }
                    else
                    {
                        if (character_IsWalking_ToWork())
                        {
                            add("Oh come on, am I not at work yet??");
                        }
                        else
                        {
                            if (character_IsWalking_ToHome())
                            {
                                add("Oh come on, it takes a lifetime to walk home!");
                            }
                            else
                            {
                                if (character_IsWalking_ToLeisure())
                                {
                                    add("Oh come on...");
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
        cItemData itm0 = DBItemTQ.rAnvilConfessions;
        cPOIData poi0 = DBPOITQ.rDungeon_YorgunMine;
        cCharacterData cha0 = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData sk0 = DBSkillTQ.rCraft_Smelting;

        //q0 - not started
        if (questNotStarted(mQuestRelated))
        {
            firstNode = add("Oh come on, you're bothering me about quests and such?");
            add("I suppose I can spare a few minutes...");
            add("Oh, well, actually, there is something I've been wanting for years!");
            add("Oh come on! You don't know??");
            // The item name comes from itm0, so changing the requested book updates every line
            // that names it.
            add("I want the book, " + itm0.getName() + "!");
            addPlayer("How was I supposed to know that?");
            add("Oh come on! Isn't it obvious?");
            add("I'm a blacksmith! Of course I want " + itm0.getName() + "!");
            add("I don't quite know where to find it, you'll just have to go looking for it!");
            addPlayer("Oh come on, can't you give me a clue?");
            add("Well, er, oh, come on, I mean, I heard a rumour about it being somewhere wet... A Dam perhaps?");
            add("If you find that book, be sure to bring it here!");
            // The quest starts only when this final promise is reached.
            add("I'll learn you a thing or two about " + sk0.getName() + " as a reward!").action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else
        {
            if (questCheck(mQuestRelated, 0))
            {
                firstNode = add("Oh come on, you still on about " + itm0.getName() + "?");
                add("Well, I suppose I do still want it...");

                cDiaNode diaN;
                choice_Setup(out diaN, "Did you find it?");
                // The hand-in choice and its reply exist only when the player holds the book;
                // otherwise the menu shows "Not yet..." alone.
                if (item_HasGot(itm0))
                {
                    addChoice(diaN, "Here you go.");
                    add("OH NICE COME ON YES!");
                    add("The book of my dreams! I can't believe you found it!");
                    add("Apparently it has everything... Smelts, ingots, ores... Anvils!");
                    add("Oh COME ON!");
                    add("This will now be my most prized possession!");
                    // Completing the hand-in sets stage 1, so later visits to this builder fall
                    // through to the null branch.
                    add("Now all I have to do is learn how to read...").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
                }
                // This choice is added whether or not the book is held, so the player can always
                // decline.
                addChoice(diaN, "Not yet...");
                add("OH COME ON!");
                // Hiding the box between the shouted words makes "COME!" and "ON" appear as
                // separate bursts rather than one run of text.
                hideDialogueBox();
                add("COME!");
                hideDialogueBox();
                add("ON");
                hideDialogueBox();
                add("Look, I don't know how to find it, but if you already DID find it, maybe the folks up at " + DBPOITQ.rPlace_LorwyckLibrary.getNameForDialogue() + " may be able to sell another copy to you!");
                add("Otherwise, you might have to just go around looking for it!");
                add("I mean, I suppose there was a rumour about it being somewhere wet... A Dam perhaps?");
                add("Oh come on, I don't know!");
                add("Come back when you find it!");
            }
            else
            {
                // firstNode is an out parameter, so it must be assigned here too; null means no
                // quest lines once past stage 0.
                firstNode = null;
            }
        }
    }
}
