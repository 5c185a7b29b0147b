/// <summary>
/// Builds a reader's dialogue in two states. After the revival check, players who have completed
/// the library quest are praised, and everyone else hears the default lines about reading. The
/// quest is read from DBQuestTQ.rLibraryQuest, not mQuestRelated.
/// </summary>
public class cDia_LorwyckLibrary_Gloorndi : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("This time I must stay alive...", null);
			return;
		}
		if (questComplete (DBQuestTQ.rLibraryQuest)) {
			add ("Book wizard!", null);
			add ("Yes I heard about you!", null);
			add ("You read all the books didn't you?", null);
			add ("HOW did you do it?? That's such an impressive feat.", null);
			add ("Well, you don't have to explain yourself to me, I most likely wouldn't understand the ways of a book warlock.", null);
			add ("Safe travels...", null);
			return;
		}
		add ("You're here for books?", null);
		add ("Let me tell you something about books...", null);
		add ("Books are amazing. You can read all day and night and the pages seem endless!", null);
		add ("One day I even read 10 pages in a row!", null);
		add ("Go and read one!", null);
	}
}
