/// <summary>
/// Gives a guard's joke: a swap offer, then a hidden box and a pause before the punchline, or a
/// single line after revival.
/// </summary>
public class cDia_Lorwyck_Huoling : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            add("Hey... what happened? Did you just play a joke on me...?");
        }
        else
        {
            add("Hey, want to swap places for a bit?");
            add("You can be a Royal Guard!");
            // The box is hidden and the dialogue waits 0.4 before the punchline, so the joke lands
            // as a beat.
            hideDialogueBox();
            wait(0.4f);
            add("Ha! Just kidding! You feel for it!");
            add("Ah, us royal guards... Got to have a great sense of humour to work with us...");
            addPlayer("Obviously...");
        }
    }
}
