/*
 * Chooses a character's lines by checking revive first, then work, home, leisure and the three
 * walking states, and stops at the first match. Only the work branch offers a choice, made of the
 * shop tied to mShopRelated and a Goodbye option. No quest state is read or changed.
 */
using System.Linq;

public class cDia_Lorwyck_Onnagr : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("Uh... ow.... Uh....", null);
            return;
        }
        if (this.character_IsAtWork())
        {
            this.add("Uh.... you? What?", null);
            cDiaNode node;
            // The prompt heads a choice with two options, and the final line of this branch
            // follows Goodbye!.
            this.choice_Setup(out node, "What you want?", false, null);
            this.addChoice_Shop(node, this.mShopRelated, null);
            this.addChoice(node, "Goodbye!");
            this.add("Uh... you? You should be...", null);
            return;
        }
        if (this.character_IsAtHome())
        {
            this.add("Uh... Hello?", null);
            this.add("What... You looking?", null);
            this.add("Me?", null);
            this.add("Go now... Go away...", null);
            return;
        }
        // Leisure is the only branch where the character drops the grunting manner and explains
        // it.
        if (this.character_IsAtLeisure())
        {
            this.add("Uh... Day off... Great day...", null);
            this.add("Sorry, I'll speak normally for a moment.", null);
            this.add("Most the times when I see a new face I really can't be bothered to talk to them properly.", null);
            this.add("It's always the same small-talk questions, \"Who are you?\" \"Where have you travelled from?\" ugh, so boring.", null);
            this.add("So I find it easier to just speak in grunts and short sentences so people don't think I'm rude if I dont indulge them in 1000 questions.", null);
            this.add("Is that immoral?", null);
            return;
        }
        if (this.character_IsWalking_ToWork())
        {
            this.add("Ugh... Go work...", null);
            return;
        }
        if (this.character_IsWalking_ToHome())
        {
            this.add("Uh... I go home!", null);
            return;
        }
        // If no state matches, the method returns without adding any line.
        if (this.character_IsWalking_ToLeisure())
        {
            this.add("Uh... I walk...", null);
        }
    }
}
