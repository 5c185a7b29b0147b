/*
 * Acts as a gate guard: until the switch checked here is on, only the North Gate refusal naming
 * the king plays, even right after a revive, because the switch test comes first.
 */
using System.Linq;

public class cDia_Lorwyck_Rehtu : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (!this.switchCheck(663))
        {
            this.add("H...Halt! You...  You are not permitted to leave via the... North Gate!", null);
            this.add("...If you want to exit here you must get permission from... Uh... " + DBCharacterTQ.rLorwyck_KingLorwyck.getName() + "!", null);
            return;
        }
        if (this.character_HasJustBeenRevived())
        {
            this.add("Why? Why me?", null);
            return;
        }
        // Once the switch is on and there was no revive, these three lines always play.
        this.add("S...Stand back...!", null);
        this.add("Argh... Sorry if I made you feel uncomfortable...", null);
        this.add("We've been trained to say that...", null);
    }
}
