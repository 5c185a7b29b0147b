/// <summary>
/// Builds what the castle cook says when spoken to. On entry it picks one set of lines from the
/// character's current state, checked in a fixed order: just revived, at work, at home, at leisure,
/// walking to work, walking home, walking to leisure. If none of these holds, nothing is added.
/// Only the at-work branch offers a menu, with a shop, a quest choice while the quest is
/// unfinished, and a goodbye. The quest choice hands off to diaConstruct_Quest, which starts the
/// quest and, at stage 0, checks for five fish dishes and moves the quest to stage 1 once all are
/// held.
/// </summary>
public class cDia_Lorwyck_FeastMaker : cDia
{
    protected override void diaConstruct_Entry()
    {
        // Revival is tested first, so a cook who was just revived gives only this line, even when
        // also at work.
        if (character_HasJustBeenRevived())
        {
            add("Oh my, was I just dead? Ha, impossible...");
        }
        else
        {
            if (character_IsAtWork())
            {
                add("Oh my, here you are!");
                add("Allow me to help you...");
                cDiaNode diaN;
                choice_Setup(out diaN, "How may I serve?");
                addChoice_Shop(diaN, mShopRelated);
                // The quest option is attached only while the quest is incomplete; afterwards the
                // menu holds just the shop and the goodbye.
                if (questNotComplete(mQuestRelated))
                {
                    addChoice(diaN, mQuestRelated.getNameForDialogueChoice());
                    // Called right after the quest choice is added, so diaConstruct_Quest builds
                    // the lines for that choice and not for the shop or the goodbye.
                    addDiaConstructFunction(diaConstruct_Quest);
                }
                addChoice(diaN, "Goodbye!");

                // Added after the goodbye choice, so this farewell is the reply that follows that
                // choice.
                add("Oh my, see you later!");
            }
            else
            {
                if (character_IsAtHome())
                {
                    add("Oh my, have we met?");
                    add("Your glare makes me slightly nervous...");
                    add("It's as if you've lived a thousand lives, and taken just as many...");
                    add("Apologies, I don't really know what I'm saying...");
                }
                else
                {
                    if (character_IsAtLeisure())
                    {
                        add("Oh my! What a glorious day!");
                        add("Taking a much needed break from the kitchen.");
                        add("They have me working almost constantly, you know?");
                        add("I'm responsible for all the royal meals, and whilst I can just about manage, it is very hard work!");
                    }
                    else
                    {
                        if (character_IsWalking_ToWork())
                        {
                            add("Oh my! What a brilliant stroll!");
                        }
                        else
                        {
                            if (character_IsWalking_ToHome())
                            {
                                add("This town is decorated so nicely, it makes me proud to live here!");
                            }
                            else
                            {
                                if (character_IsWalking_ToLeisure())
                                {
                                    add("I'm so grateful to have a lifestyle where everything seems perfectly balanced.");
                                    add("Living in " + DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue() + " is the best!");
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
        cItemData itm0 = DBItemTQ.rCooking_FishZesty;
        cPOIData poi0 = DBPOITQ.rDungeon_YorgunMine;
        cCharacterData cha0 = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData sk0 = DBSkillTQ.rCraft_Cooking;

        // Built once and reused in both stage branches, so the wording cannot drift between them;
        // it reads like "A, B, C, D, and E!" with the five dish names in that order.
        string fishDishes = DBItemTQ.rCooking_FishSalad.getName() + ", " + DBItemTQ.rCooking_BoringFish.getName() + ", " + DBItemTQ.rCooking_FishZesty.getName() + ", " + DBItemTQ.rCooking_PoachedFish.getName() + ", and " + DBItemTQ.rCooking_FriedShellfish.getName() + "!";
        // All five dishes are required. The && chain stops at the first missing dish, so holding
        // four of the five still gives false.
        bool gotItems = item_HasGot(DBItemTQ.rCooking_FishSalad) && item_HasGot(DBItemTQ.rCooking_BoringFish) && item_HasGot(DBItemTQ.rCooking_FishZesty) && item_HasGot(DBItemTQ.rCooking_PoachedFish) && item_HasGot(DBItemTQ.rCooking_FriedShellfish);

        //q0 - not started
        if (questNotStarted(mQuestRelated))
        {
            firstNode = add("Oh my! You're interested in " + sk0.getName() + "?");
            add("Well, I am in the position to teach a little...");
            add("But I don't have time for just anyone. I will need to test your abilities.");
            add("I will teach you a bit more about cooking if you can show me the following dishes~");
            add(fishDishes);
            add("Basically, a whole lot of seafood dishes!");
            add("Of course, this not only means you have to be good at " + sk0.getName() + ", but you will also need to be adept at " + DBSkillTQ.rCraft_Fishing.getName() + " too!");
            // The quest start is tied to this last line, so the quest begins only once the whole
            // explanation has played.
            add("You'd best get busy, oh my! Come back when you think you're ready!").action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else
        {
            if (questCheck(mQuestRelated, 0))
            {
                firstNode = add("Oh my! So, you're ready to be judged?");
                add("Let's see...");

                if (gotItems)
                {
                    add("....Oh MY!!! Incredible!");
                    add("You've got every single one of them!");
                    add("Remarkable...");
                    add("One wonders if you even need my help!");
                    // Sets stage 1. After that, questCheck(…, 0) fails and this builder takes the
                    // null branch.
                    add("Very well, I'll teach you a little more about cooking and give you some items to help!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
                }
                else
                {
                    add("Oh my! You're not quite ready, " + playerName() + "!");
                    addPlayer("What do I need to do again?");
                    add("Oh my! You've forgotten? I good cook never forgets an order! You need to bring me the following dishes~");
                    add(fishDishes);
                    add("Come back when you think you've done it!");
                }
            }
            else
            {
                // firstNode is an out parameter and must be set on every path; null means there
                // are no quest lines for stages past 0.
                firstNode = null;
            }
        }
    }
}
