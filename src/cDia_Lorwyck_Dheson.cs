/// <summary>
/// Builds a fixed dialogue about another guard, named through rLorwyck_Illnoit's getName. A
/// one-line reply replaces it when the character has just been revived.
/// </summary>
public class cDia_Lorwyck_Dheson : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("What... What happened...?", null);
			return;
		}
		add ("We've had some complaints about " + DBCharacterTQ.rLorwyck_Illnoit.getName () + "...", null);
		add ("We are instructed to be stern to people that try to provoke us, but they take it too far...", null);
		add ("They keep saying \"I'm a legend, I'm a legend\"... but if I'm honest with you, they're a poor guard.", null);
		add ("They can barely hold their weapon properly! Maybe that's where the attitude comes from...", null);
	}
}
