/// <summary>
/// Builds a fixed five-line dialogue about cards, with a single different line when the character
/// has just been revived.
/// </summary>
public class cDia_Lorwyck_Crundle : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Ow... Ow...", null);
			return;
		}
		add ("Hmph, the rest of the Royal Guard think they're stronger than me...", null);
		add ("But they don't know my secret...", null);
		add ("...Oh, you want to know?", null);
		add ("I have the BEST cards out of all of them!", null);
		add ("That's all that truly matters anyway! Cards!!!", null);
	}
}
