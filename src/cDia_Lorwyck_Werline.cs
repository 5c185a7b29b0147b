/*
 * Builds a shopkeeper's dialogue with an investment quest. At work the choice offers the shop tied
 * to mShopRelated and, while the quest is not complete, an option whose lines come from
 * diaConstruct_Quest. That method asks for 10000 currency: accepting sets the quest to stage 1,
 * while refusing on the first talk starts it at stage 0, so later talks use the repeat pitch.
 * Other schedule states give fixed lines, and if no state matches nothing is added.
 */
using System.Linq;

public class cDia_Lorwyck_Werline : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("My... my body...", null);
            return;
        }
        if (this.character_IsAtWork())
        {
            this.add("Welcome!", null);
            cDiaNode node;
            this.choice_Setup(out node, "How can I help?", false, null);
            this.addChoice_Shop(node, this.mShopRelated, null);
            // The option disappears once questNotComplete is false, so a finished investment
            // leaves only the shop and Goodbye.
            if (this.questNotComplete(this.mQuestRelated))
            {
                this.addChoice(node, this.mQuestRelated.getNameForDialogueChoice());
                this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
            }
            this.addChoice(node, "Goodbye!");
            this.add("See you soon!", null);
            return;
        }
        if (this.character_IsAtHome())
        {
            this.add("Welcome to my shop!", null);
            this.add("How can I help?", null);
            this.add("...Oops sorry, I thought I was at work for a moment, apologies...", null);
            this.add("How embarrassing...", null);
            return;
        }
        if (this.character_IsAtLeisure())
        {
            this.add("You know, the majority of the Northern side of our continent remains inhabitable.", null);
            this.add("It's just far too dangerous out there, you know?", null);
            // The castle POI goes into string.Concat as an object, so its ToString supplies the
            // name in this line.
            this.add(string.Concat(new object[] { "In some ways, ", DBPOITQ.rSettlement_LorwyckCastle, " serves as a stronghold to keep out most the baddies from the safer Southern side." }), null);
            this.add("I'd never go out North...", null);
            return;
        }
        if (this.character_IsWalking_ToWork())
        {
            this.add("Welcome! How can... Oops, sorry I'm not at work yet.", null);
            return;
        }
        if (this.character_IsWalking_ToHome())
        {
            this.add("On my way home from a quiet day at work!", null);
            return;
        }
        if (this.character_IsWalking_ToLeisure())
        {
            this.add("Yes! Today is the day!", null);
            this.add("Day off!", null);
        }
    }

    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        _ = DBItemTQ.rCooking_FriedRatTailSalad;
        _ = DBPOITQ.rDungeon_YorgunMine;
        _ = DBCharacterTQ.rFirlun_Hoppson;
        _ = DBSkillTQ.rCraft_ArmourSmith;
        // On the first talk the accept branch sets stage 1 directly without a start action, and
        // only the refusal line starts the quest.
        if (this.questNotStarted(this.mQuestRelated))
        {
            firstNode = this.add("So ermm.. I've been asking around recently...", null);
            this.add("Well, there's no easy way to ask, so I'll just say it.", null);
            // Hides the box between the lead-in lines and the investment question; the same call
            // later separates the laughs.
            this.hideDialogueBox();
            this.add("Would you like to invest in my shop?", null);
            // currency(10000L) formats the amount for the text, and the same literal is used in
            // the check below, so both must change together.
            this.add("If you invest " + this.currency(10000L) + ", I'll be able to offer you lower prices! And buy from you at higher prices...", null);
            this.add("I promise, it'll be worth you while!", null);
            cDiaNode node;
            this.choice_Setup(out node, "Can you invest " + this.currency(10000L) + "?", false, null);
            // The accept option exists only when the player holds 10000 of the currency item; with
            // 9999, only No way! is offered.
            if (this.item_HasGot(DBItem.mCurrencyItemData, 10000L))
            {
                this.addChoice(node, "I'll invest " + this.currency(10000L));
                this.add("Hahahahah!", null);
                this.hideDialogueBox();
                this.add("Hahahahahahahaha!", null);
                this.hideDialogueBox();
                this.add("I mean, wise choice.", null);
                this.add("I'll be sure to put your investment to great use!", null);
                this.add("And I promise to lower my prices and buy from you at higher prices in return!", null);
                this.add("Thank you for your gold, hahahaha!", null);
                this.add("...I mean, wise choice...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 1, null));
            }
            this.addChoice(node, "No way!");
            this.add("Okay... okay...", null);
            this.add("Well, it's a great business deal for you!", null);
            // Starting the quest on refusal moves later talks to the stage 0 branch below.
            this.add("Think it over... I'll be here if you change your mind!", null).action_Set(cAction.crQuest_Start(this.mQuestRelated, null));
            return;
        }
        // The repeat pitch at stage 0 has the same accept branch but no start action on refusal,
        // since the quest is already running.
        if (this.questCheck(this.mQuestRelated, 0))
        {
            firstNode = this.add("So... The offer still stands...", null);
            this.add("Would you like to invest in my shop?", null);
            this.add("If you invest " + this.currency(10000L) + ", I'll be able to offer you lower prices! And buy from you at higher prices...", null);
            this.add("I promise, it'll be worth you while!", null);
            cDiaNode node;
            this.choice_Setup(out node, "Can you invest " + this.currency(10000L) + "?", false, null);
            if (this.item_HasGot(DBItem.mCurrencyItemData, 10000L))
            {
                this.addChoice(node, "I'll invest " + this.currency(10000L));
                this.add("Hahahahah!", null);
                this.hideDialogueBox();
                this.add("Hahahahahahahaha!", null);
                this.hideDialogueBox();
                this.add("I mean, wise choice.", null);
                this.add("I'll be sure to put your investment to great use!", null);
                this.add("And I promise to lower my prices and buy from you at higher prices in return!", null);
                this.add("Thank you for your gold, hahahaha!", null);
                this.add("...I mean, wise choice...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 1, null));
            }
            this.addChoice(node, "No way!");
            this.add("Okay... okay...", null);
            this.add("Well, it's a great business deal for you!", null);
            this.add("Think it over... I'll be here if you change your mind!", null);
            return;
        }
        // Any other quest state yields a null firstNode and adds no lines.
        firstNode = null;
    }
}
