/// <summary>
/// Builds a fixed three-line dialogue, replaced by one line when the character has just been
/// revived.
/// </summary>
public class cDia_Lorwyck_Briijor : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("MMMmmmm Big Briiiiijor! Die...?", null);
			return;
		}
		add ("Mmmmm Big Briiijorrrr! Stand.. Back!", null);
		add ("Big Briiiijorr Slice You In Haalff!", null);
		add ("Hmmmmm See How Big I Ammm...!", null);
	}
}
