/// <summary>
/// Builds a library guard's dialogue. After the revival check, it plays one set of lines once the
/// library quest is complete and a grumbling default otherwise.
/// </summary>
public class cDia_LorwyckLibrary_Firenth : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Blasted... health... Argh, go away let me recover...", null);
			return;
		}
		if (questComplete (DBQuestTQ.rLibraryQuest)) {
			add ("Oh... So you're the person who's read every book, or somethin?", null);
			add ("Well... Good for you...", null);
			add ("I still think they're good for nothin!", null);
			add ("Get them outta here, I wish I were out protecting lives rather than books!", null);
			return;
		}
		add ("What you lurking around for, eh?", null);
		add ("If you're here to gawp at books I suggest you go inside.", null);
		add ("Blasted books, good for nothin!", null);
		add ("Can't believe I'm stuck 'ere guarding books!", null);
	}
}
