/// <summary>
/// Gives a guard's lines, one for just after revival and one fixed set of three otherwise, with no
/// check of work, home or walking state.
/// </summary>
public class cDia_Lorwyck_Grelson : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            // Revival takes priority over the usual greeting.
            add("FIGHT ME! FIGHT ME! Wait... What just happened?");
        }
        else
        {
            add("FIGHT ME! GO ON!");
            add("Er.. sorry, I'm just... a little on edge about all the monsters roaming around recently...");
            add("I mean you no harm.");
        }
    }
}
