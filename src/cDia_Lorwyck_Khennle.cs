/// <summary>
/// Gives a townsman's lines, driven by his quest stage alone, with no work, home or walking checks.
/// He asks the player to bring anything ancestral from a named place, and at stage 0 he offers a
/// hand-in choice only if itm0 is held. That hand-in moves the quest to stage 1, after which he
/// only gives thanks. Revival takes priority over every stage.
/// </summary>
public class cDia_Lorwyck_Khennle : cDia
{
    protected override void diaConstruct_Entry()
    {
        cItemData itm0 = DBItemTQ.rQuestItem_AncestralLadder;
        cPOIData poi0 = DBPOITQ.rDungeon_DonlinPass;
        cCharacterData cha0 = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData sk0 = DBSkillTQ.rCraft_ArmourSmith;


        // Revival is checked before the quest, so a revived townsman never starts or advances it
        // on that visit.
        if (character_HasJustBeenRevived())
        {
            add("Look out! There's monsters about!!");
            add("Oh... where did they go?");
        }
        else
        {
            //q0 - not started
            if (questNotStarted(mQuestRelated))
            {
                // poi0 supplies the place name in every line here, so pointing it elsewhere
                // renames the place throughout.
                add("Have you ever been to " + poi0.getNameForDialogue() + "?");
                add("My ancestors used to live there apparently...");
                add("It's an abandoned ruin now but... Sometimes I wonder if there's anything leftover from their time.");
                hideDialogueBox();
                wait(0.4f);
                add("Hey, you look like an experienced adventurer, will you be going there any time soon?");
                add("If you ever go to " + poi0.getNameForDialogue() + " and find anything that might look... ancestral... I'll always trade you for it...!");
                // The quest starts on the player's reply, the last line of this branch.
                addPlayer("I'll see what I can do.").action_Set(cAction.crQuest_Start(mQuestRelated));
            }
            else
            {
                if (questCheck(mQuestRelated, 0))
                {
                    add("I still can't take my mind off what might be hidden within " + poi0.getNameForDialogue() + "...");
                    cDiaNode diaN;
                    choice_Setup(out diaN, "Did you find anything?");
                    // The hand-in choice exists only while itm0 is held; without it, only "Nothing
                    // yet..." is offered.
                    if (item_HasGot(itm0))
                    {
                        addChoice(diaN, "I found this...");
                        addPlayer("It's an " + itm0.getName() + " I found within " + poi0.getNameForDialogue() + "...");
                        add("Hmm.. What is this?");
                        add("Is this.... What on earth?? A ladder???");
                        addPlayer("I'm sorry, it's all I could fi-");
                        add("THIS IS AMAZING!");
                        add("This MUST have been my ancestor's ladder!");
                        addPlayer("...What?");
                        add("My parents always used to tell me of a ladder that belonged to my great-great-grandfather...");
                        add("Whenever they needed to reach a high place, they always just used a ladder!");
                        addPlayer("Well... Surely that's normal?");
                        add("Yes but, what you don't understand is... This ladder was LEGENDARY in my family!");
                        add("It's because, whenever they needed to reach a high place, they always just used a ladder!");
                        addPlayer("You just said that...");
                        add("Yes but, I know well... Look, you're just not smart enough to understand, sorry.");
                        add("This " + itm0.getName() + " is exactly what my heart was calling for...");
                        add("I'm so glad it has made it's way back into my bloodline...");
                        add("Thank you, you have no idea how much this means to me...");
                        // Sets stage 1 as the hand-in ends, which sends later visits to the
                        // thank-you branch.
                        addPlayer("...Okay...").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
                    }
                    // Added in both cases, so the player can always answer that nothing was found
                    // yet.
                    addChoice(diaN, "Nothing yet...");
                    add("Ah that's a shame... If you haven't found " + poi0.getNameForDialogue() + ", its to the North-East of here...");
                    add("Although I'm not exactly sure how to get there myself.");
                    add("If you find anything that might look... ancestral... I'll always trade you for it...!");
                }
                else
                {
                    // Reached for any started quest whose stage is not 0.
                    add("Thank you again for helping me with my strange request...");
                    add("I guess it was fate that brought you to me, everything seems too coincidental... and for you to actually FIND what I was looking for well...");
                    add("...I don't know, it all seems like, it was \"designed\" to be like that... You know?");
                }
            }
        }
    }
}
