/// <summary>
/// Builds a royal attendant's dialogue. Once the main quest is complete the character speaks of the
/// King's absence. Otherwise it warns the player away from the character whose name comes from
/// rLorwyck_KingLorwyck.
/// </summary>
public class cDia_Lorwyck_AhdVisse : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Arghhh... My lord... Forgive me...", null);
			return;
		}
		if (questComplete (DBQuestTQ.rMainQuest)) {
			add ("Where... where is the King?", null);
			add ("Argh... I can't remember anything... I'm so confused...", null);
			add ("Please, leave me be... I must start work in the King's absence...", null);
			return;
		}
		add ("Hmmm I don't think you should be speaking to " + DBCharacterTQ.rLorwyck_KingLorwyck.getName () + "...", null);
		add ("My lord has far too many important issues to deal with, you shouldn't be distracting him.", null);
		add ("Do not approach..., in fact, just leave!", null);
	}
}
