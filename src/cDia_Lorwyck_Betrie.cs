/// <summary>
/// Builds a fixed chant dialogue with a pause in the middle. The box is hidden and a 0.3 wait runs
/// before the question, the player's reply names rSettlement_Ashwick, and the chant then repeats.
/// </summary>
public class cDia_Lorwyck_Betrie : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("LORWICKKW!", null);
			return;
		}
		add ("LOORRRWYCKKK LORRWYCK!", null);
		add ("OOOH ohh oohhh LORRWYCKKK!", null);
		add ("Who arreee we? Who areeeeeee wee???", null);
		add ("LORRRRWYYYCKCK!! LORWYCK RULES!", null);
		hideDialogueBox ();
		wait (0.3f);
		add ("...Where are you from?", null);
		addPlayer ("I'm from " + DBPOITQ.rSettlement_Ashwick.getNameForDialogue () + "...");
		add ("Ahahahhaa! " + DBPOITQ.rSettlement_Ashwick.getNameForDialogue () + " smellssss!! " + DBPOITQ.rSettlement_Ashwick.getNameForDialogue () + " is dumbbbb!!", null);
		add ("LOORRRWYCKKK LORRWYCK!", null);
		add ("OOOH ohh oohhh LORRWYCKKK!", null);
		add ("Who arreee we? Who areeeeeee wee???", null);
		add ("LORRRRWYYYCKCK!! LORWYCK RULES!", null);
	}
}
