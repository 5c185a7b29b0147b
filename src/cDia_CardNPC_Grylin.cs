/// <summary>
/// Runs Grylin's village dialogue. A revived character gets one line and returns. Otherwise switch
/// 667 and card_HasBeaten pick the branch: the challenge with a promised reward before a win, or a
/// one-time reward after a win. The reward's final line gives a crystal bean and sets switch 667,
/// and after that only the ambition lines play. autoOpenDialogueAfterCardGameFinished opens the
/// reward right after the winning match.
/// </summary>
public class cDia_CardNPC_Grylin : cDia
{
    protected override void diaConstruct_Entry()
    {
        // The revived check comes before the switch, so even a rewarded player gets only the
        // revived line when it applies.
        if (this.character_HasJustBeenRevived())
        {
            this.add("Did I just... die?", null);
            return;
        }
        string aCardgameNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        if (!this.switchCheck(667))
        {
            // Unlike the other branches in this method, the win is tested first here, so the
            // reward path comes before the introduction text.
            if (base.card_HasBeaten(DBCharacterTQ.rCardNPC_Grylin))
            {
                this.add("You won...! I can't believe I lost a game of " + aCardgameNameWithColor + ", I though I was the best!", null);
                this.add("...Ah, very well.", null);
                this.add("Here, take this as a reward!", null);
                this.add("It pains me to say, but you deserve it!", null);
                this.add("Now, I think it's time for you to move on! And time for me to really push my village!", null);
                // crItemGive for one crystal bean carries crSwitchProcess(667) as its chained
                // action, both on the final line, so leaving early sets neither.
                this.add("You'll see, one day it will be the biggest village in all the lands!", null).action_Set(cAction.crItemGive(DBItemTQ.rCrystalBean, 1, cAction.crSwitchProcess(667, null)));
                return;
            }
            this.add("Hi! Welcome to my village!", null);
            this.add("I am in charge here, what do you need?", null);
            this.addPlayer("This isn't a village...");
            this.add("Ah well, of course it is!", null);
            this.add("Well, I'm trying to get it started as a village... I saw an empty spot on the map and thought, this is where I should start my very own village!", null);
            this.add("...It's still just me after a few years though... I'm sure it'll take off one day!", null);
            this.add("You just wait, this place will be thriving!", null);
            this.add("Until then... Well, all I can do is wait for travellers like yourself and play a few games of " + aCardgameNameWithColor + " with them!", null);
            this.add("...Tell you what, if you beat me at " + aCardgameNameWithColor + ", I'll give you a reward!", null);
            return;
        }
        else
        {
            this.add("One day, my village will the biggest! The most powerful! The most respected! EVER!", null);
            this.add("Just you wait...", null);
            return;
        }
    }

    public override bool autoOpenDialogueAfterCardGameFinished()
    {
        // True only after Grylin is beaten and before switch 667 is set by the reward line.
        return base.card_HasBeaten(DBCharacterTQ.rCardNPC_Grylin) && !this.switchCheck(667);
    }
}
