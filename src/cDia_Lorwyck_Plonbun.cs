/*
 * Runs a three-stage fetch quest for ten snowballs. Before the quest starts, the character
 * explains the request and attaches the quest start to the last line. At stage 0 a handover choice
 * is offered whose success option appears only when the player holds enough snowballs, and that
 * option sets the quest to stage 1. Any other stage gets thank-you lines. A revived character
 * answers with one line and skips the quest logic.
 */
using System.Linq;

public class cDia_Lorwyck_Plonbun : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("What just happened?", null);
            return;
        }
        cItemData rSnowball = DBItemTQ.rSnowball;
        // This count is used in the request text, the handover prompt and the inventory check;
        // with it at 10, a player holding 9 snowballs is offered only the Not yet option.
        int num = 10;
        cPOIData rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell;
        _ = DBCharacterTQ.rFirlun_Hoppson;
        _ = DBSkillTQ.rCraft_ArmourSmith;
        if (this.questNotStarted(this.mQuestRelated))
        {
            this.add("Hey, are you heading out to the Northern region?", null);
            this.add("Are you heading near the frosty village of " + rSettlement_Coulstell.getNameForDialogue() + " at all?", null);
            this.add("It's been my dream to go there... I've always wanted to see the snowwy fields...", null);
            this.add("I've never seen felt a snow before.", null);
            this.add("If you do end up venturing there, please bring me back " + DBItemTQ.rSnowball.getName((long)num) + "...", null);
            this.addPlayer("It might melt...");
            this.add("Well, I heard the snow there has magical properties!", null);
            this.add("Especially if you find the snow from a living being...", null);
            // The start action is carried by the final line of the pitch rather than by a separate
            // node.
            this.add("I don't know the details but... Something tells me it'll be fine!", null).action_Set(cAction.crQuest_Start(this.mQuestRelated, null));
            return;
        }
        if (this.questCheck(this.mQuestRelated, 0))
        {
            this.add("Hm... I don't suppose you reached the snowwy regions yet?", null);
            cDiaNode node;
            this.choice_Setup(out node, "Did you find " + rSnowball.getName_WithQuantity(num) + "?", false, null);
            // Without the full count the Here they are! option is never added, so the choice goes
            // straight to Not yet.
            if (this.item_HasGot(rSnowball, num))
            {
                this.addChoice(node, "Here they are!");
                this.add("Amazing! You really did it?", null);
                this.add("Wow... snow! These are freezing!", null);
                this.add("Hahahaha!", null);
                this.add("And they're not melting! What is this magic???", null);
                this.add("Ah these will be a perfect conversation starter with all my friends!", null);
                this.add("I'll be the talk of the town!", null);
                this.add("Thank you so much for getting them, I really appreciate it!", null);
                // Stage 1 is set by an action on the last thank-you line.
                this.add("Here, take these for your troubles~ it's the least I can do!", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 1, null));
            }
            this.addChoice(node, "Not yet...");
            this.add("Ah... That's a shame...", null);
            this.add("If you ever head up near " + rSettlement_Coulstell.getNameForDialogue() + ", be sure to be on the lookout for those mysterious non-melting " + rSnowball.getName() + "s!", null);
            return;
        }
        // Reached for any state that is neither not-started nor stage 0, such as stage 1 after the
        // handover.
        this.add("Hey! Thanks again for collecting those " + rSnowball.getName() + "'s for me, they're great!", null);
        this.add("Sometimes I just hold them on my head to cool down! Haha!", null);
        this.add("The best thing about them not melting is that they also don't wet your hands!", null);
        this.add("Truly magical...", null);
    }
}
