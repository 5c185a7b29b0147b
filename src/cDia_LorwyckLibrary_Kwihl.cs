/// <summary>
/// Builds a fixed three-line dialogue pointing the player to the book seller, which only the
/// revival check replaces.
/// </summary>
public class cDia_LorwyckLibrary_Kwihl : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Uh.. uh.. uh... uhh...", null);
			return;
		}
		add ("Uh.. uh.. uh... uhh...", null);
		add ("Are you here for uh... A book?", null);
		add ("Well, uh, I think it's " + DBCharacterTQ.rLorwyckLib_Paarchmehnt + " that sells them... Uh, in the other room...", null);
	}
}
