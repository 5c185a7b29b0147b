/// <summary>
/// Gives a braggart's lines: three fixed boasts, or one stunned line just after revival.
/// </summary>
public class cDia_Lorwyck_Illnoit : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            // Revival replaces the boasts, so the "will never die" lines are never said right
            // after a death.
            add("A legend... died?");
        }
        else
        {
            add("A legend such as myself will never die.");
            add("A legend such as myself will never get hurt.");
            add("A legend such as myself will smack you if you don't keep moving!");
        }
    }
}
