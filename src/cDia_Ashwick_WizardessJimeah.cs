/*
 * Builds Jimeah's dialogue from checks tried in order: revived, at work, at home, at leisure,
 * walking home, walking to work, walking to leisure. The first match adds its lines and returns,
 * and if no state matches, nothing is added. At work she offers a choice menu with the shop, a
 * teaching option and a goodbye. The teaching option hands its content to diaConstruct_Quest,
 * which reads the stage of mQuestRelated. That method either opens the paid quest, checks for the
 * snake fangs at stage 0, or returns a null first node.
 */
using System.Linq;

public class cDia_Ashwick_WizardessJimeah : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("I feel like death... Please leave me alone...", null);
            return;
        }
        // Work is checked before home and leisure, so the shop menu takes priority whenever
        // character_IsAtWork is true.
        if (this.character_IsAtWork())
        {
            this.add("Welcome to the Alchemy Shop!", null);
            cDiaNode cDiaNode;
            base.choice_Setup(out cDiaNode, "How may I help?", false, null);
            this.addChoice_Shop(cDiaNode, this.mShopRelated, null);
            // The teaching choice is only added while mQuestRelated is not complete. After that
            // the menu offers just the shop and goodbye.
            if (this.questNotComplete(this.mQuestRelated))
            {
                this.addChoice(cDiaNode, "Teach me " + DBSkillTQ.rCraft_Alchemy.getName());
                // The teaching branch's lines are not built here. Registering diaConstruct_Quest
                // as a construction function lets that method add them after the choice, depending
                // on the quest stage at that moment.
                this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
            }
            this.addChoice(cDiaNode, "Goodbye!");
            this.add("See you soon!", null);
            return;
        }
        if (this.character_IsAtHome())
        {
            this.add("If you need help with alchemy, please come to see me at my shop!", null);
            return;
        }
        if (this.character_IsAtLeisure())
        {
            this.add("I'm spending today away from the shop.", null);
            this.add("Everyone needs a break, you know?", null);
            return;
        }
        if (this.character_IsWalking_ToHome())
        {
            this.add("I'm on my way home! Come speak to me another time.", null);
            return;
        }
        if (this.character_IsWalking_ToWork())
        {
            this.add("On my way to work! Another busy day, probably!", null);
            return;
        }
        if (this.character_IsWalking_ToLeisure())
        {
            this.add("I'm spending today away from the shop.", null);
            this.add("Everyone needs a break, you know?", null);
            return;
        }
    }

    /// <summary>
    /// Sets firstNode to the first line it adds, so the caller can link the teaching choice to it.
    /// When no stage matches, firstNode is null and nothing is added.
    /// </summary>
    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        cItemData aItem = DBItemTQ.rSnakeFang;
        // snakeFangNum feeds both the quoted quantity and the item_HasGot check, so changing it
        // keeps the text and the requirement in step. With 8, a player holding 7 fangs only sees
        // "Not yet...".
        int snakeFangNum = 8;
        cPOIData aPOIDataRelated = DBPOITQ.rDungeon_SerpentPit;
        cCharacterData aCharacterData = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData trainSkill = DBSkillTQ.rCraft_Alchemy;
        if (this.questNotStarted(this.mQuestRelated))
        {
            firstNode = this.add("You want to learn " + trainSkill.getName() + "?", null);
            this.add("Well... I suppose I can teach you, if you can prove yourself worthy.", null);
            this.addPlayer("How can I prove my worth?");
            this.add("I need to send you on a little errand to collect some alchemic ingredients.", null);
            this.add(trainSkill.getName() + " mostly works using creature parts - hunting creatures can provide you with these items.", null);
            this.add("However, to test your skills I specifically request that you bring me " + aItem.getName_WithQuantity(snakeFangNum), null);
            this.add("... But first, I need payment...", null);
            cDiaNode cDiaNode;
            base.choice_Setup(out cDiaNode, "I need " + this.currency(500L) + " to begin the training.", false, null);
            // The pay option is only added when the player holds at least 500 currency. A player
            // with 499 sees only the refusal branch. The 500L literal appears four times here, and
            // all of them must change together.
            if (this.item_HasGot(DBItem.mCurrencyItemData, 500L))
            {
                this.addChoice(cDiaNode, "Pay " + this.currency(500L));
                this.add("Thank you for the " + this.currency() + "!", null);
                this.add(trainSkill.getName() + " mostly works using creature parts - hunting creatures can provide you with these items.", null);
                this.add("You need to bring me " + aItem.getName_WithQuantity(snakeFangNum) + ". They can be found in a nearby cave that's full of serpents.", null);
                this.add(aPOIDataRelated.getNameForDialogue() + " is to the West of here, I think you can get there if you wander around a little.", null);
                this.add("You may have to hunt quite a few snakes to find a " + aItem.getName() + ", some of them may end up too broken to use.", null);
                this.addPlayer("Thank you, I'll head to " + aPOIDataRelated.getNameForDialogue() + ".");
                // The quest-start action is on the last line of the paid branch, so the quest only
                // starts if the dialogue reaches that line.
                this.add("Good luck! Come back when you have found " + aItem.getName_WithQuantity(snakeFangNum) + ".", null).action_Set(cAction.crQuest_Start(mQuestRelated, null));
            }
            // Added after the optional pay branch, so the refusal choice is always there, even
            // when paying is possible.
            this.addChoice(cDiaNode, "I'm not paying that");
            this.add("Okay... never mind...", null);
            this.add("I would need paying though, I can't just teach my knowledge to everyone without payment!", null);
            this.add("Let me know if you want to learn Alchemy another time.", null);
            return;
        }
        // Stage 0 is the state right after crQuest_Start: the player has paid and is hunting
        // fangs.
        if (this.questCheck(this.mQuestRelated, 0))
        {
            firstNode = this.add("How goes the hunt, apprentice?", null);
            cDiaNode cDiaNode;
            base.choice_Setup(out cDiaNode, "Have you found " + aItem.getName_WithQuantity(snakeFangNum) + " yet?", false, null);
            // The hand-in option depends only on the fang count held. The only action attached
            // below is crQuest_Set, which matches the dialogue telling the player to keep the
            // fangs.
            if (this.item_HasGot(aItem, snakeFangNum))
            {
                this.addChoice(cDiaNode, "Give " + aItem.getName_WithQuantity(snakeFangNum) + ".");
                this.add("These are perfect! Congratulations!", null);
                this.add("You can keep the " + aItem.getName_WithQuantity(snakeFangNum) + ", you'll need them for the recipe I'm about to teach you.", null);
                this.add("Can you teach me how to begin " + trainSkill.getName() + " now?", null);
                this.add("I will teach you the recipe for " + DBItemTQ.rHealth_S.getName() + ". You can use this nearby Alchemy Bench to begin crafting.", null);
                this.add("Once you interact with the Alchemy Bench, choose a Recipe from the Recipe menu.", null);
                // Hides the dialogue box partway through the crafting instructions, between the
                // Recipe menu step and the board explanation.
                base.hideDialogueBox();
                this.add("You then need to place relevant alchemic items into the empty item slots on the Alchemy board, and use the magical spinning top to alchemize the items together.", null);
                this.add("For example, " + DBItemTQ.rHealth_S.getName() + " requires creature parts with 'HP' type alchemic properties.", null);
                this.add("Depending on your skill, you may not be successful in your attempts. It may take several tries to create just one " + DBItemTQ.rHealth_S.getName() + ".", null);
                this.add("However, if you keep at it, you will eventually raise your " + trainSkill.getName() + " skill to be more and more effective at creating items.", null);
                this.add("...", null);
                this.add("...I would suggest just giving it a whirl, it may take a few attempts to get used to it.", null);
                // Moving mQuestRelated to stage 1 on the final player line means the stage-0 check
                // no longer matches on the next visit.
                this.addPlayer("Thank you, I'll give it a try.").action_Set(cAction.crQuest_Set(mQuestRelated, 1, null));
            }
            this.addChoice(cDiaNode, "Not yet...");
            this.add("Come back when you find " + aItem.getName_WithQuantity(snakeFangNum) + ".", null);
            this.add("They can be found in " + aPOIDataRelated.getNameForDialogue() + " which is to the West of here, I think you can get there if you wander around a little.", null);
            return;
        }
        else
        {
            // Reached for any stage other than not-started or 0. The caller receives a null first
            // node.
            firstNode = null;
            return;
        }
    }
}
