/*
 * Builds a shopkeeper's dialogue by checking revive first, then the schedule states in order, with
 * each branch returning after its lines. At work a choice offers the shop tied to mShopRelated, a
 * quest request and Goodbye. The quest request always leads to the fixed refusal in
 * diaConstruct_Quest, which reads and sets no quest state.
 */
using System.Linq;

public class cDia_Lorwyck_Quen : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("My vials...! I hope everything is okay...", null);
            this.add("Please, leave me be whilst I get myself together...", null);
            return;
        }
        // Work is checked before home and leisure, so the shop branch takes precedence over those
        // states.
        if (this.character_IsAtWork())
        {
            this.add("Hi there!", null);
            this.add("Lovely day today!", null);
            cDiaNode node;
            this.choice_Setup(out node, "What can I help you with?", false, null);
            this.addChoice_Shop(node, this.mShopRelated, null);
            // This option is added unconditionally, unlike the quest options in this document that
            // are gated on quest progress.
            this.addChoice(node, "Give me a quest!");
            this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
            this.addChoice(node, "Goodbye!");
            this.add("Enjoy yourself!", null);
            return;
        }
        if (this.character_IsAtHome())
        {
            this.add("Lovely day today!", null);
            this.add("Well, I think so... I mean, I'm having a lovely time, aren't you?", null);
            this.add("Don't answer that. I can tell by the look on your face that you're not enjoying yourself...", null);
            this.add("Oh maybe that hardened intimidating glare means you ARE having fun?", null);
            // playerName() is spliced into the text when the line is built.
            this.add("Who knows, you're a difficult to read character, " + this.playerName() + "...", null);
            return;
        }
        if (this.character_IsAtLeisure())
        {
            this.add("Lovely day today!", null);
            this.add("I'm not at work today, if you need any supplies please speak to me when the shop is open!", null);
            return;
        }
        if (this.character_IsWalking_ToWork())
        {
            this.add("...", null);
            this.add("...You took your time...", null);
            this.add("Just kidding, I just say that sometimes to put people on edge.", null);
            return;
        }
        if (this.character_IsWalking_ToHome())
        {
            this.add("What a lovely day!", null);
            return;
        }
        // With no matching state no lines are added.
        if (this.character_IsWalking_ToLeisure())
        {
            this.add("Fantasti... I mean, lovely day today! \"Lovely\", that's my saying...", null);
            this.add("That's how you can tell me apart from everyone else!", null);
        }
    }

    /// <summary>
    /// Returns the first ellipsis line through firstNode, and the remaining lines follow in order,
    /// ending with the player's name.
    /// </summary>
    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        firstNode = this.add("...", null);
        this.add("... ...", null);
        this.add("... ... ...", null);
        this.add("How rude. You know, not everyone has a quest to give you?", null);
        this.add("What is it? Just because I own a shop you think I have a quest?", null);
        this.add("Do you know how hard it is to give you a quest?", null);
        this.add("You would be wise to learn your manners, " + this.playerName() + ".", null);
    }
}
