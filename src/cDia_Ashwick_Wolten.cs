/// <summary>
/// Gives Wolten one revived line, or an introduction about tents on the first conversation, or a
/// shorter reminder that greets the player by name once character_SpokenToAlready is true.
/// </summary>
public class cDia_Ashwick_Wolten : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("Please let me sleep...", null);
            return;
        }
        // The negated check puts the first-meeting text first. Every later conversation falls
        // through to the else branch.
        if (!this.character_SpokenToAlready())
        {
            this.add("Hullo there! Are yuu louking at my tent?", null);
            this.add("I dun't blame yuu, tents are amazung things!", null);
            this.add("I alwuys get the best nughts sleep in one of thuse, yuu should try it sumetime!", null);
            this.add("Yuu can recuver, and time passus really quick!", null);
            return;
        }
        else
        {
            this.add("Hullo " + base.playerName() + "! Don't furget, sleeping is impurtant!", null);
            this.add("Yuu can recuver, and time passus really quick!", null);
            return;
        }
    }
}
