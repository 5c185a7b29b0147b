/// <summary>
/// Builds what the butcher says, using the same state order as the other townsfolk: revived, at
/// work, at home, at leisure, then the three walking states. Only at work is there a menu, with a
/// shop, a quest choice while unfinished, and a goodbye. The quest in diaConstruct_Quest asks for a
/// set quantity of one item. At stage 0 it offers a hand-in only when that quantity is held, and
/// the hand-in moves the quest to stage 1.
/// </summary>
public class cDia_Lorwyck_Ilsul : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            add("...What happened?");
        }
        else
        {
            if (character_IsAtWork())
            {
                add("Take it from me, you're about to taste the best meat of your life!");
                cDiaNode diaN;
                choice_Setup(out diaN, "Buy it, I dare you.");
                addChoice_Shop(diaN, mShopRelated);
                // The quest entry drops from the menu once the quest is complete.
                if (questNotComplete(mQuestRelated))
                {
                    addChoice(diaN, mQuestRelated.getNameForDialogueChoice());
                    addDiaConstructFunction(diaConstruct_Quest);
                }
                addChoice(diaN, "Goodbye!");

                add("Bye, don't forget me if you need some meat!");
            }
            else
            {
                if (character_IsAtHome())
                {
                    add("I'm just trying to relax at home, if you have business can you come speak to me when I'm at the shop?");
                    add("I know my meats are succulent but you don't have to follow me home.");
                }
                else
                {
                    if (character_IsAtLeisure())
                    {
                        add("I never did want to be a butcher.");
                        add("I wanted to dance.");
                    }
                    else
                    {
                        if (character_IsWalking_ToWork())
                        {
                            add("I'm on my way to work, feel free to pop in and buy some meat!");
                        }
                        else
                        {
                            if (character_IsWalking_ToHome())
                            {
                                add("Ah, following me home, are you?");
                            }
                            else
                            {
                                if (character_IsWalking_ToLeisure())
                                {
                                    add("In a way, we are all meat.");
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
        cItemData itm0 = DBItemTQ.rLurtakBlubber;
        // One value drives both the wording and the check. With 15, the prompt names the item with
        // quantity 15, and item_HasGot needs at least 15.
        int quaReq = 15;
        cPOIData poi0 = DBPOITQ.rDungeon_YorgunMine;
        cCharacterData cha0 = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData sk0 = DBSkillTQ.rCraft_ArmourSmith;

        //q0 - not started
        if (questNotStarted(mQuestRelated))
        {
            firstNode = add("Well, traveller, it looks like you are well versed in adventure, right?");
            add("Then perhaps you'll consider a proposal...");
            add("I'm trying to expand my product range and well, you know what I was thinking the other day?");
            add("Those great big fat beasts you see at the Travel Posts... What do THEY taste like, hmm?");
            add("So that got me thinking...");
            // getName_WithQuantity puts quaReq into the line, so the request text follows any
            // change to the required count.
            add("If you can source " + itm0.getName_WithQuantity(quaReq) + " for me to try, I'd be really grateful.");
            add("Personally I've not seen a wild one about, but if you do... Just remember you friend here offering you big money for that meat!").action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else
        {
            if (questCheck(mQuestRelated, 0))
            {
                // The creature is named through DBEntityTQ.de_Lutrak.mName, not through itm0, so
                // changing the requested item does not change this line.
                firstNode = add("So, I hope you've been hunting some " + DBEntityTQ.de_Lutrak.mName + "!");
                cDiaNode diaN;
                choice_Setup(out diaN, "Did you find " + itm0.getName_WithQuantity(quaReq) + "?");
                // The hand-in choice appears only when the quantity is met. With 14 held, the
                // player sees only "Not yet...".
                if (item_HasGot(itm0, quaReq))
                {
                    addChoice(diaN, "Here you go!");
                    add("Hmm... Well, that certainly is something! Oh.. Oh what is that foul smell?");
                    add("Is that the " + itm0.getName() + " that smells... ? Eugh.... EUGH!");
                    add("That's... disgusting... oh no, this absolutely won't do...");
                    addPlayer("You asked for it...");
                    add("Well, I know but... I didn't expect it to be so grotesque...");
                    add("Oh no, I'm going to be sick.");
                    // The currency name comes from currency(), so the line follows whatever that
                    // returns.
                    add("Here, look, just... Just keep the blubber and I'll give you some " + currency() + " too just...");
                    // Sets stage 1 at the end of the hand-in, so later visits reach the null
                    // branch of this builder.
                    add("Just get that out of here!!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
                }
                // Always offered, so the player can leave without handing anything in.
                addChoice(diaN, "Not yet...");
                add("Oh hurry up! I have customers waiting for some amazing new meat!");
                add("I've told EVERYONE about it! And how you're sourcing it for me!");
                add("Remember, its not just my reputation, it's yours too!");
            }
            else
            {
                // firstNode is an out parameter and must be assigned; null means no quest lines
                // past stage 0.
                firstNode = null;
            }
        }
    }
}
