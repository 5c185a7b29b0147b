/*
 * Builds the dialogue for the shadow spirit, with one path for the first meeting and one for every
 * later talk. The first meeting plays a long speech split into beats by hiding the box and waiting
 * briefly. Only its final line carries an action, which sets mQuestRelated to stage 10. Later
 * talks replay the closing lines of that speech with no action, so the later path makes no quest
 * change.
 */
using System.Linq;

public class cDia__ShadowGhost : cDia
{
    // Entry
    protected override void diaConstruct_Entry()
    {
        // No quest stage is read here. What is said depends only on whether the character was
        // spoken to before.
        if (!character_SpokenToAlready()) {
            add("You... You have lost your way...", null);
            add("I am the spirit of the original founder of the Shadow Guild...", null);
            add("This was not supposed to happen...", null);
            add("The Shadow Guild stood proud once, long ago... As a means to serve as balance for our lands...", null);
            add("It is true, we stole... but only from the people who hoarded most wealth...", null);
            add("Our mission was to help those in need... But I'm afraid that mission got lost over the years... As the greed of our members took over...", null);

            hideDialogueBox();
            wait(0.1f);

            add("You have been misled, and your heart has been corrupted...", null);
            add("You have caused much death on innocent people throughout our lands...", null);
            add("...But you cannot let this define you...", null);

            hideDialogueBox();
            wait(0.1f);

            add("The Shadow Kill does bring people to the edge of death... but it is certainly not the end...", null);
            add("You can fix this... You can learn the ways of Magic, and restore life to those you have destroyed...", null);
            add("Do not let the Shadow take over your heart...", null);
            add("I sense great things for you, and you must become stronger to save the lands from true evil...", null);

            hideDialogueBox();
            wait(0.1f);

            add("There is no treasure down here, only empty promises from someone who pulled at your temptation...", null);
            add("The Shadow Kill mark changed your appearance when you held it, so no-one will recall it was you that brought death...", null);
            add("A convenience that will spare you from judgement... Although you will still know it yourself, deep down...", null);

            hideDialogueBox();
            wait(0.1f);

            add("Now go, restore balance to the lands... Make amends for your deeds...", null);
            // The continent name comes from cLanguage with its colour. The repeat branch makes the
            // same call, so both wordings show the same name.
            add("Do not let " + cLanguage.CONTINENT_NAME.getName_WithColor() + " fall to those who want to destroy it...", null);
            add("You carry the weight of the lands on your shoulders...", null);
            add("Show that you can beat corruption... Show the world that you are stronger than the greed of the Shadow...", null);
            add("You must become a hero...", null);

            hideDialogueBox();
            wait(0.1f);

            // Stage 10 is set directly rather than advanced step by step. The action sits on the
            // last line of the first meeting.
            add("Be the champion that everyone needs...", null)
            .action_Set(cAction.crQuest_Set(mQuestRelated, 10, null));
        }
        else {
            // These lines copy the end of the first-meeting speech. Editing one copy leaves the
            // other unchanged, so keep them in step by hand.
            add("Restore balance to the lands... Make amends for your deeds...", null);
            add("Do not let " + cLanguage.CONTINENT_NAME.getName_WithColor() + " fall to those who want to destroy it...", null);
            add("You carry the weight of the lands on your shoulders...", null);
            add("Show that you can beat corruption... Show the world that you are stronger than the greed of the Shadow...", null);
            add("You must become a hero...", null);

            hideDialogueBox();
            wait(0.1f);

            add("Be the champion that everyone needs...", null);
        }
    }
}
