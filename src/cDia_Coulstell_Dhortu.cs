/*
 * Builds the dialogue for one character: an entry tree chosen by the character's current state,
 * plus a quest tree that is offered as a menu choice while the quest is unfinished.
 * diaConstruct_Entry checks revival first, then work, home and leisure, then the three walking
 * states, and adds lines only for the first state that matches. At work the choice menu offers the
 * shop, the quest and goodbye. The quest choice hands over to diaConstruct_Quest, which picks its
 * lines from the quest stage and moves the stage forward through actions set on closing lines.
 */
using UnityEngine;

public class cDia_Coulstell_Dhortu : cDia
{
    protected override void diaConstruct_Entry()
    {
        //early game help
        if (character_HasJustBeenRevived())
        {
            add("Did i freeze to death...?");
        }
        else if (character_IsAtWork())
        {
            add("Cold around 'ere, isn't it?");
            cDiaNode node_choices;
            // Lines added after the menu is set up, and after each addChoice call, form that
            // choice's branch, so the order of the calls below decides which lines belong to which
            // option.
            choice_Setup(out node_choices, "What can I 'elp you with?");
            addChoice_Shop(node_choices, this.mShopRelated, null);
            // The quest option and its constructor are added only while the quest is unfinished;
            // once it is complete the menu holds just the shop and goodbye.
            if (this.questNotComplete(this.mQuestRelated))
            {
                this.addChoice(node_choices, this.mQuestRelated.getNameForDialogueChoice());
                // The quest branch is built by diaConstruct_Quest through this delegate rather
                // than inline; that method hands back the branch's first node.
                this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
            }
            this.addChoice(node_choices, "Goodbye!");
            add("Keep yourself warm!");
        }
        else if (character_IsAtHome())
        {
            add("Make sure you mine around all types of mountains!");
            add("I did, and look at me now!");
            add("I'm beautiful!");
        }
        else if (character_IsAtLeisure())
        {
            add("All these folks playing " + cLanguage.CARDGAME_NAME.getName_WithColor() + " in 'ere, I don't get what all the fuss is about...");
            add("... Just kidding, I proper love " + cLanguage.CARDGAME_NAME.getName_WithColor() + "!");
        }
        //walking behaviour
        else if (character_IsWalking_ToWork())
        {
            add("I think my toes are freezing up...");
        }
        else if (character_IsWalking_ToHome())
        {
            add("Why is it always snowing?");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("You should try me at " + cLanguage.CARDGAME_NAME.getName_WithColor() + " someday!");
        }
    }

    /// <summary>
    /// Not started gives the offer and starts the quest on its last line. Stage 0 checks for 25
    /// large frost ore and, when it is held, moves the stage to 1. Any other stage yields a null
    /// first node, since an out parameter must be assigned on every path.
    /// </summary>
    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        //resources
        //items
        cItemData item_oreFrost = DBItemTQ.rSmithing_Ore_Frost_M;
        // Used both in the displayed names and in the item_HasGot check, so changing it updates
        // the text and the requirement together.
        int item_oreFrost_total = 25;
        //pois
        cPOIData poi_mine = DBPOITQ.rDungeon_YorgunMine;
        //characters
        cCharacterData char_firlunHoppson = DBCharacterTQ.rFirlun_Hoppson;
        //skills
        cSkillData skill_mining = DBSkillTQ.rCraft_Mining;
        //status
        if (this.questNotStarted(this.mQuestRelated))
        {
            firstNode = this.add("Are you interested in " + skill_mining.getName() + "?");
            add("No doubt you've seen the snowy mountains around 'ere...");
            add("Tell you what, if you bring me " + item_oreFrost.getName(item_oreFrost_total) + " I'll be mightily impressed!");
            add("I'm after the LARGE ones, so you might have to get a bit more experienced before you can pull them big ones from the rocks!");
            add("Well, when you come back, I might even give you a reward!");
            // The quest starts only through the action on this final line, after the whole offer
            // has been shown.
            add("Haha, we'll see 'ow I feel...")
                .action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else if (this.questCheck(this.mQuestRelated, 0))
        {
            firstNode = this.add("How goes your " + skill_mining.getName() + "?");
            cDiaNode node_choices;
            choice_Setup(out node_choices, "Find " + item_oreFrost.getName(item_oreFrost_total) + " yet?");
            // The 'I have them!' option appears only when the player holds at least 25. The 'Not
            // yet...' option below is added in every case, so a player who has the ore can still
            // pick it.
            if (this.item_HasGot(item_oreFrost, item_oreFrost_total))
            {
                this.addChoice(node_choices, "I have them!");
                add("Haha, I knew you could do it!");
                add("There's an abundance of that stuff round 'ere!");
                add("You should try turn them into " + DBItemTQ.rSmithing_Ingot_Frost_L.getName() + " sometime using " + DBSkillTQ.rCraft_Smelting.getName() + " skill!");
                add("Anyway, you can keep those " + item_oreFrost.getName(item_oreFrost_total) + ", and I'll give you a bit extra too!");
                // Only the quest stage changes here; none of the shown steps takes the ore from
                // the player.
                add("Always good to see a young'un taking up the art of " + skill_mining.getName() + "!")
                .action_Set(cAction.crQuest_Set(this.mQuestRelated, 1));
            }
            this.addChoice(node_choices, "Not yet...");
            add("Haha, well what you waitin' for? Get out there and do some " + DBSkillTQ.rCraft_Mining.getName() + "!");
            add("Remember, I'm after " + item_oreFrost.getName(item_oreFrost_total) + ", the LARGE ones!");
            add("You might have to get a bit more experienced before you can pull them big ones from the rocks!");
            add("Good luck!");
        }
        else
        {
            firstNode = null;
        }
    }
}
