/*
 * Gives Lackshier a revived line, a first-meeting warning about the Sinrock dungeon, or repeat
 * text about guarding it. On the first-meeting path, the last line grants 10 large health potions,
 * so the potions depend on character_SpokenToAlready being false and on the dialogue reaching that
 * line.
 */
using System.Linq;

public class cDia_CardNPC_Lackshier : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("What... did you just save me?", null);
            return;
        }
        if (!this.character_SpokenToAlready())
        {
            this.add("What are you doing out here?", null);
            // string.Concat with an object array joins the dungeon data object with the text, so
            // the object's string form appears in the sentence.
            this.add(string.Concat(new object[]
            {
                "You're not thinking about going into ",
                DBPOITQ.rDungeon_Sinrock,
                ", are you?"
            }), null);
            this.add("...", null);
            this.add("Don't go in there...", null);
            // Hides the dialogue box between the warning and the offer of potions.
            base.hideDialogueBox();
            this.add("But, if you really must...", null);
            this.add("Take these potions... I've been storing them for a while just in case an adventurer made their way over here.", null);
            // The potion grant sits on the last line of the first-meeting path and gives a
            // quantity of 10.
            this.add("Please, be careful.", null).action_Set(cAction.crItemGive(DBItemTQ.rHealth_L, 10, null));
            return;
        }
        this.add(string.Concat(new object[]
        {
            "It's mostly just me out here, I keep a close eye on ",
            DBPOITQ.rDungeon_Sinrock,
            " to make sure it's under control..."
        }), null);
        this.add("That's what I've been told to do, although I really don't know what they expect me to do if something happens...", null);
        this.add("I can barely fight at all!", null);
    }
}
