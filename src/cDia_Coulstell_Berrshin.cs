/*
 * Runs Berrshin's thanks, which depends on how the Elmson Esrell quest ended. While this
 * character's own quest is not started, stage 2 or stage 3 of that quest picks one of two
 * thank-you endings. Each ending moves mQuestRelated to a matching stage, 1 or 2, on its last
 * line. Any other state gives a hint to visit Esrell. Once mQuestRelated has started, only the
 * closing thanks play.
 */
using System.Linq;

public class cDia_Coulstell_Berrshin : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (base.character_HasJustBeenRevived())
        {
            this.add("Argh... Where am I?", null);
            return;
        }
        cItemData rCooking_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData aPOIDataRelated = DBPOITQ.rDungeon_YorgunMine;
        cCharacterData rElmson_Esrell = DBCharacterTQ.rElmson_Esrell;
        cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
        // Everything that depends on the other quest sits under this check, so it only counts
        // until mQuestRelated has started.
        if (this.questNotStarted(this.mQuestRelated))
        {
            // Stage 2 of the Elmson Esrell quest leads to the softer ending. Stage 3 leads to the
            // one praising the full truth.
            if (this.questCheck(DBQuestTQ.rElmson_Esrell, 2))
            {
                this.add("Hey... " + base.playerName() + ", right?", null);
                this.add("I've heard of you... You helped my friend " + rElmson_Esrell.getName() + " with finding their lost brother in " + aPOIDataRelated.getNameForDialogue() + "...", null);
                this.add("They told me you did the impossible and managed to find out what happened...", null);
                this.add("I just wanted to thank you... What happened to their brother was tragic...", null);
                this.add("Honestly, I was there that day... although I was working in a different area of the mine... I had no idea what happened...", null);
                base.hideDialogueBox();
                // After hiding the dialogue box, a 0.3 second wait adds a pause before the next
                // line.
                base.wait(0.3f);
                this.add("You were really compassionate to " + rElmson_Esrell.getName() + ", I really appreciate your gesture...", null);
                // Setting mQuestRelated to 1 records this ending. On the next visit
                // questNotStarted is false, so only the closing lines play.
                this.add("Please, take this as a token of my gratitude... You deserve it, " + base.playerName() + ".", null).action_Set(cAction.crQuest_Set(mQuestRelated, 1, null));
                return;
            }
            if (this.questCheck(DBQuestTQ.rElmson_Esrell, 3))
            {
                this.add("Hey... " + base.playerName() + ", right?", null);
                this.add("I've heard of you... You helped my friend " + rElmson_Esrell.getName() + " with finding their lost brother in " + aPOIDataRelated.getNameForDialogue() + "...", null);
                this.add("They told me you did the impossible and managed to find out what happened...", null);
                this.add("I just wanted to thank you... What happened to their brother was tragic...", null);
                this.add("Honestly, I was there that day... although I was working in a different area of the mine... I had no idea what happened...", null);
                base.hideDialogueBox();
                base.wait(0.3f);
                this.add("I'm glad you told them the proper truth about that day, some people may have put a bit too much positive spin on it...", null);
                this.add("But " + rElmson_Esrell.getName() + " deserved to know the real truth about what happened.", null);
                // Stage 2 here records the stage-3 ending, so the two outcomes stay distinct in
                // mQuestRelated.
                this.add("For that I respect you a lot, so please, take this as a token of my gratitude... You deserve it, " + base.playerName() + ".", null).action_Set(cAction.crQuest_Set(mQuestRelated, 2, null));
                return;
            }
            // Reached when the Elmson Esrell quest is at neither stage 2 nor stage 3. This path
            // sets nothing, so the same hint repeats until one of those stages is reached.
            this.add("Hmm?", null);
            this.add("You've travelled all the way from " + DBPOITQ.rSettlement_Ashwick.getNameForDialogue() + "?", null);
            this.add("Does that also mean you've passed through " + DBPOITQ.rSettlement_Elmson.getNameForDialogue() + "?", null);
            this.add("I have an acquaintance in " + DBPOITQ.rSettlement_Elmson.getNameForDialogue() + ", named " + rElmson_Esrell.getName() + " who is in need of some help recently...", null);
            this.add("I really wish I could go and help but, things are way too dangerous around here, I'd never make it...", null);
            this.add("If you ever decide to go back to " + DBPOITQ.rSettlement_Elmson.getNameForDialogue() + ", please seek out " + rElmson_Esrell.getName() + "...", null);
            this.add("I think they could do with help from someone like you...", null);
            return;
        }
        // Any started stage of mQuestRelated, 1 or 2, leads to these three closing lines.
        this.add("Hi there, " + base.playerName() + ", thanks again for helping my friend " + rElmson_Esrell.getName() + ".", null);
        this.add("It's really good to know there are decent people like you out there.", null);
        this.add("You give me a lot of hope for our world...", null);
    }
}
