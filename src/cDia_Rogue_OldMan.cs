using System.Linq;
using UnityEngine;

public class cDia_Rogue_OldMan : cDia
{
    protected override void diaConstruct_Entry()
    {
        // Switch 727 is checked before 726 so that its lines take priority whenever both switches
        // are set.
        if (switchCheck(727))
        {
            add("The end... you have... saved us...");
            add("You truly are... the saviour of our realm...");
        }
        else if (switchCheck(726))
        {
            add("The end... is here...");
            add("You... have reached the darkest floor...?");
            add("Please... Advance to the end... Our realm crumbles...");
        }
        else
        {
            add("The end... is here...");
            add("You must reach the darkest... The deepest... Floor...");
            add("Only the brave will save us from this realm...");
        }
    }
}
