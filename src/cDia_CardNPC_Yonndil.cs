/// <summary>
/// Gives Yonndil one revived line, or otherwise the same three lines about the nearby ghosts.
/// </summary>
public class cDia_CardNPC_Yonndil : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("Was I just... one of those ghosts?", null);
            return;
        }
        this.add("I have to camp out here, I can't sleep being so close to those ghosts!", null);
        this.add("They're terrifying!", null);
        this.add("Still, I suppose they haven't harmed anyone...", null);
    }
}
