/// <summary>
/// Builds a fixed four-line dialogue about a rumour, which only the revival check replaces.
/// </summary>
public class cDia_Lorwyck_Erelisn : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Fallen... Again...?", null);
			return;
		}
		add ("I heard about a lost soul that can brew tea or something...", null);
		add ("A ridiculous rumour! Hahaha, I don't even know why I said it!", null);
		add ("...Something about you makes me think you know what I'm talking about though...", null);
		add ("....Creepy!", null);
	}
}
