/// <summary>
/// Gives one line right after a revive and otherwise two lines about land east of the castle,
/// naming the settlement through getNameForDialogue.
/// </summary>
public class cDia_Lorwyck_Leatle : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            this.add("Well... That was an experience...", null);
            return;
        }
        this.add("To the East of " + DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue() + " there's a bit of baron land...", null);
        this.add("It's a bit dangerous out there I suppose, that might be why it's off limits...", null);
    }
}
