/// <summary>
/// Runs a boast-and-fetch quest for 50 of an item. Before the quest starts, a Yes/No choice
/// attaches the quest start only to the last line of the Yes branch, so answering No leaves it
/// unstarted and the pitch repeats on the next talk. At stage 0 the handover option is added only
/// when the player holds 50. Its lines are paced with hideDialogueBox and wait pauses of 0.5 to 2
/// seconds before stage 1 is set. Any other stage gets apology lines, and a revived character gives
/// one line and skips all of this.
/// </summary>
public class cDia_Lorwyck_Uunndal : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("My bones ache. It hurts to talk. I will stop talking.", null);
            return;
        }
        cItemData rEyeOfApion = DBItemTQ.rEyeOfApion;
        int num = 50;
        cPOIData rDungeon_OrynsFortress = DBPOITQ.rDungeon_OrynsFortress;
        _ = DBSkillTQ.rCraft_ArmourSmith;
        if (this.questNotStarted(this.mQuestRelated))
        {
            this.add("Haha, think you're a veteran warrior, do you?", null);
            this.add("Let's have a laugh then.", null);
            cDiaNode node;
            this.choice_Setup(out node, "Think you can bring me " + rEyeOfApion.getName_WithQuantity(num) + "?", false, null);
            this.addChoice(node, "Yes.");
            this.add("Hahaha! The confidence in this one!", null);
            this.add("Hahahaha. Really? " + rEyeOfApion.getName_WithQuantity(num) + "? You do realise how much that is right?", null);
            this.add("You do know the beasts that they belong to are wickedly strong and basically invincible, right?", null);
            this.add("Hahahahahahaha, this will be a laugh!", null);
            this.add("Don't get yourself killed!", null).action_Set(cAction.crQuest_Start(this.mQuestRelated, null));
            this.addChoice(node, "No...");
            this.add("Hahaha, oh come on, I wanted to have a laugh!", null);
            this.add("Although, I knew you couldn't do it anyway.", null);
            return;
        }
        if (this.questCheck(this.mQuestRelated, 0))
        {
            this.add("...!", null);
            this.add("Ahahaha! It's you! Yes! I've been waiting for you to return! I need a good laugh...", null);
            cDiaNode node;
            this.choice_Setup(out node, "Find those " + rEyeOfApion.getName_WithQuantity(num) + " yet?", false, null);
            if (this.item_HasGot(rEyeOfApion, num))
            {
                this.addChoice(node, "Here they are.");
                this.add("AHAHAHA! \"Here they are\" hahahahaha!", null);
                this.add("....", null);
                this.add("...Wait... what? You actually have them???", null);
                this.hideDialogueBox();
                this.wait(0.5f);
                this.add("Wait...", null);
                this.hideDialogueBox();
                this.wait(1f);
                this.add("No...", null);
                this.hideDialogueBox();
                this.wait(0.5f);
                this.add("It can't be...", null);
                this.hideDialogueBox();
                this.wait(1f);
                this.add("...", null);
                this.hideDialogueBox();
                this.wait(2f);
                this.add("Alright look, I'm really sorry for laughing at you...", null);
                this.add("Clearly, you are an incredible warrior and you must be given respect.", null);
                this.add("Please accept my apologies... Please... Take this too...", null);
                this.add("I... am... in... awe....", null);
                this.add(".....True.... strength...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 1, null));
            }
            this.addChoice(node, "Not yet...");
            this.add("Hahaha of course you haven't!", null);
            this.add("Like I said, they're IMPOSSIBLE to get.", null);
            this.add("No-one has got one.", null);
            this.add("You will never get one.", null);
            this.add("Hahahahaha.", null);
            this.add("Unlikely someone like you could even reach " + rDungeon_OrynsFortress.getNameForDialogue() + "!", null);
            return;
        }
        this.add("Uh.. Hi...", null);
        this.add("Sorry about... before...", null);
        this.add("Listen, I really look up to you, as a true champion...", null);
        this.add("If you're ever free I would gladly train under you...", null);
        this.add("Safe travels, " + this.playerName() + "...", null);
    }
}
