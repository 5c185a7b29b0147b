/// <summary>
/// Picks Tobbiun's lines in a fixed order. A character who was just revived gets one short line and
/// nothing else. Otherwise the text depends only on whether the Medium John food quest is complete:
/// a complaint about the missing food before that, and a happy reaction after it.
/// </summary>
public class cDia_Ashwick_Tobbiun : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("I feel so... tired...", null);
            return;
        }
        // The tavern owner's name is looked up once, before the branch, because both branches
        // build sentences from it.
        string aName = DBCharacterTQ.rAshwick_MediumJohn.getName();
        // questNotComplete covers both the not-started and the in-progress states, so the
        // complaint text shows until the food quest is fully finished.
        if (this.questNotComplete(DBQuestTQ.rAshwick_MediumJohn_Food))
        {
            this.add("Hey there! Welcome to the Tavern!", null);
            this.add("I don't work here or anything, I just hang out here all day.", null);
            this.add("Everyday.", null);
            this.add("The village elder " + DBCharacterTQ.rAshwick_Ghenril.getName() + " says there's always work to be done, but...", null);
            this.add("I just prefer the comforts of " + aName + "'s Medium Tavern, especially the food...", null);
            this.add(aName + " says there's no food at the moment though... ", null);
            this.add("... I could go and do work but...", null);
            this.add("... MMMmmm well I'd rather just stay here...", null);
            return;
        } else {
            this.add("Wow! The food is back!", null);
            this.add(aName + "'s Medium Tavern is now my favourite place!", null);
            this.add("... Not that it wasn't my favourite in the first place...", null);
            return;
        }
    }
}
