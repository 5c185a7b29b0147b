/*
 * Gives fixed talk about the castle and a distant library, or a single line after a revive.
 */
using System.Linq;

public class cDia_Lorwyck_Relhin : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("What.... Ouch, my whole body hurts...", null);
            return;
        }
        // The POI objects go into string.Concat as objects, so the text comes from their ToString
        // rather than getNameForDialogue.
        this.add(string.Concat(new object[] { "You can find everything in ", DBPOITQ.rSettlement_LorwyckCastle, "!" }), null);
        this.add("Well, unless you want a library...", null);
        this.add(string.Concat(new object[] { "Then you'll have to travel out of the North gate and beyond to ", DBPOITQ.rPlace_LorwyckLibrary, "..." }), null);
        this.add("I wonder why it's all the way out there?", null);
        this.add("It's almost like it was an afterthought...", null);
    }
}
