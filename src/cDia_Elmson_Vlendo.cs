/*
 * Builds the dialogue for a shopkeeper with no stock, and drives two quests. diaConstruct_Entry
 * varies its lines by schedule and by whether mQuestRelated is complete. At work the choice node
 * offers the shop, the stolen-goods quest while it is unfinished, and a stuffed-toy option while
 * DBQuestTQ.rElmson_Deeslthin is at stage 0. diaConstruct_Quest starts the stolen-goods quest and
 * takes the goods at stage 0. diaConstruct_Quest_StuffedToy moves the toy quest to stage 1 only
 * once the stolen-goods quest is complete, so the two have to be finished in that order.
 */
using UnityEngine;

public class cDia_Elmson_Vlendo : cDia
{
    protected override void diaConstruct_Entry()
    {
        // The return keeps every schedule branch from adding lines after the revival line.
        if (character_HasJustBeenRevived()) { add("My whole body feels like it's crumbling..."); return; }
        if (character_IsAtWork())
        {
            cDiaNode node;
            cQuestData quest_Toy = DBQuestTQ.rElmson_Deeslthin;
            // node is assigned in both branches, as C# requires before it is passed on. Only the
            // greeting and the prompt text change with completion.
            if (questNotComplete()) { add("Sorry... I don't really have anything to sell..."); add("If you can help me, that'd be greatly appreciated..."); choice_Setup(out node, "Please.. Help me?"); }
            else { add("Thanks again for all you help!"); add("I've got plenty of things to sell now!"); choice_Setup(out node, "How can I help?"); }
            addChoice_Shop(node, mShopRelated);
            if (questNotComplete(mQuestRelated)) { addChoice(node, "What's wrong?"); addDiaConstructFunction(diaConstruct_Quest); }
            // The toy option depends on a different quest than mQuestRelated, so it can appear
            // while the stolen-goods quest is still open.
            if (questCheck(quest_Toy, 0)) { addChoice(node, DBItemTQ.rQuestItem_StuffedToy.getName()); addDiaConstructFunction(diaConstruct_Quest_StuffedToy); }
            addChoice(node, "Goodbye!");
            add("Farewell.");
        }
        else if (character_IsAtHome())
        {
            // At home, the lines switch between asking for help and thanks, depending on whether
            // mQuestRelated is complete.
            if (questNotComplete()) { add("I'm struggling with my shop at the moment..."); add("If you can lend a hand, please come talk to my when I'm at work."); }
            else
            {
                add("Thanks so much again for all your help!");
                add("I can finally relax at home!");
                if (!questComplete(DBQuestTQ.rMainQuest)) { add("Well, as much as I can, with all these ghosts floating around..."); }
            }
        }
        else if (character_IsAtLeisure())
        {
            if (questNotComplete())
            {
                add("I can't bare to be around people in " + DBPOITQ.rSettlement_Elmson + " on my day off, it's so embarrassing...");
                if (questComplete(DBQuestTQ.rMainQuest)) { add("Having an empty shop whilst they all thrive..."); }
                else { add("Having an empty shop whilst they all thrive... And if that's not bad enough there's a bunch of ghosts making it even more unsettling."); }
                add("If you can help me, please come speak to me at the shop.");
            }
            else
            {
                add("I think I'll just keep coming down here on my days off.");
                if (questComplete(DBQuestTQ.rMainQuest)) { add("I've actually grown quite fond of it down here!"); }
                else { add("I'm a bit spooked in " + DBPOITQ.rSettlement_Elmson + " with all those ghosts around..."); }
                add("Thanks again for all your help, come see me at my shop for discounted prices!");
            }
        }
        else if (character_IsWalking_ToHome())
        {
            if (questComplete(DBQuestTQ.rMainQuest)) { add("I can't wait to get home!"); }
            else { add("I'm just trying to walk quickly to avoid the ghosts..."); }
        }
        else if (character_IsWalking_ToWork())
        {
            if (questNotComplete()) { add("Another sad day at work, selling nothing..."); }
            else { add("I love going to work now that I have a full inventory again! Thanks to you!"); }
        }
        else if (character_IsWalking_ToLeisure()) { add("I'm heading down to " + DBPOITQ.rDungeon_TulsdinCave.getNameForDialogue() + "... It's a bit more peaceful down there..."); }
    }

    /// <summary>
    /// The not-started branch builds no choice node, so talking through it starts the quest on the
    /// player's closing line with no way to decline.
    /// </summary>
    void diaConstruct_Quest(out cDiaNode firstNode)
    {
        //Required for dialogue.
        cItemData item = DBItemTQ.rQuestItem_StolenGoods;
        cPOIData poi = DBPOITQ.rDungeon_BanditHideout;
        cCharacterData firlunHopp = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData armSmith = DBSkillTQ.rCraft_ArmourSmith;

        // Any state past stage 0 reaches the final else, which sets firstNode to null as the out
        // parameter requires.
        if (questNotStarted(mQuestRelated))
        {
            firstNode = add("Well, as you may have noticed, my shop is completely empty...");
            if (questComplete(DBQuestTQ.rMainQuest)) { add("The truth is, a group of bandits have broke in and stole all of my wares..."); }
            else { add("The truth is, when those ghosts arrived, a group of bandits broke in and stole all of my wares..."); }
            add("I've had nothing to sell since then...");
            addPlayer("Where did the bandits come from?");
            add("There is a shady hideout nearby... Everyone knows about it but the thieves inside are quite dangerous, nobody dares to confront them...");
            add("I know it's a lot to ask, but you strike me as quite the warrior...");
            add("Please, if you find my " + item.getName() + " inside " + poi.getNameForDialogue() + ", I would be forever grateful...");
            addPlayer("I'll see what I can do...").action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else if (questCheck(mQuestRelated, 0))
        {
            firstNode = add("I'm still unable to run my shop properly...");

            cDiaNode node; choice_Setup(out node, "Did you find the " + item.getName() + "?");
            // One stolen-goods item is enough. Without it, only "Not yet..." and the repeated
            // request are built.
            if (item_HasGot(item, 1))
            {
                addChoice(node, "I found them!");
                add("Wow! Really??");
                add("I can't believe this! This is truly a great turn of events!");
                add("With the goods recovered, I can run my shop properly again!");
                // Stage 1 is the state the toy constructor then accepts through
                // questComplete(mQuestRelated), assuming that check treats stage 1 as complete.
                add("I know it's not much, but please accept this as a reward, as a token of my gratitude... Thank you, truly...").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            }
            addChoice(node, "Not yet...");
            add("There is a shady hideout nearby... Everyone knows about it but the thieves inside are quite dangerous, nobody dares to confront them...");
            add("I know it's a lot to ask, but you strike me as quite the warrior...");
            add("Please, if you find my " + item.getName() + " inside " + poi.getNameForDialogue() + ", I would be forever grateful...");
        }
        else { firstNode = null; }
    }

    /// <summary>
    /// Returns null unless the toy quest is at stage 0. It moves the toy quest to 1 only when
    /// mQuestRelated is complete, and otherwise only asks for help with the missing stock.
    /// </summary>
    void diaConstruct_Quest_StuffedToy(out cDiaNode firstNode)
    {
        cItemData toy = DBItemTQ.rQuestItem_StuffedToy;
        cPOIData poi = DBPOITQ.rSettlement_Rhunden;
        cCharacterData shadowHeron = DBCharacterTQ.rShadowHeron;
        cQuestData quest_Toy = DBQuestTQ.rElmson_Deeslthin;

        // The same stage-0 test guards the menu entry, and here it keeps firstNode null if the
        // method runs in any other toy-quest state.
        if (!questCheck(quest_Toy, 0)) { firstNode = null; return; }
        else if (questComplete(mQuestRelated))
        {
            firstNode = add("You're asking about the " + toy.getName() + "?");
            add("Well, since you recovered the stolen goods... It turns out the " + toy.getName() + " is still missing!");
            add("I've checked, and double checked... It's not here! But there was a note left behind...");
            addPlayer("A note? What does it say?");
            add("The note reads \"I have taken the " + toy.getName() + " to " + poi.getNameForDialogue() + " to try to sell it.\", and it seems to be signed by someone called " + shadowHeron.getName() + ".");
            add("I think I've heard that name before... If memory serves me correct, they are a bandit famed for their dastardly deeds...");
            addPlayer(shadowHeron.getName() + ".... Hmm...");
            // Setting the toy quest to 1 hides the toy option from the work menu on later
            // conversations.
            add("Perhaps you should follow the trail to " + poi.getNameForDialogue() + " and see what you can find.").action_Set(cAction.crQuest_Set(quest_Toy, 1));
        }
        else
        {
            firstNode = add("You're asking about the " + toy.getName() + "?");
            add("I think it was taken along with a lot of my other stock...");
            add("Please, if you can help me find my missing items, I'd be forever grateful...");
        }
    }
}
