/// <summary>
/// Builds the book seller's dialogue: a greeting, then one of two explanations chosen by whether
/// the library quest is complete. Both paths end in the same choice node offering the shop and a
/// farewell. Only the revival check ends the dialogue early.
/// </summary>
public class cDia_LorwyckLibrary_Paarchmehnt : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Ouch.. my whole body hurts...", null);
			return;
		}
		add ("Book-lo there!", null);
		if (questComplete (DBQuestTQ.rLibraryQuest)) {
			add ("I know you know what I mean when I say that, book-genius!", null);
			add ("I can book-sell you any book-books, now that you're our book-new book-champion!", null);
		} else {
			add ("Sorry, \"Book-lo\" is just my way of saying \"Hello\", but in \"book speak\". I wouldn't expect you to understand...", null);
			add ("I can book-sell you books, but I'm under book-strict instruction I can only book-sell you book-books you've already book-collected!", null);
			add ("It's to book-protect our book-lore, and book-gatekeep our book-amazing book-knowledge.", null);
		}
		cDiaNode choice;
		choice_Setup (out choice, "How can I book-help?", false, null);
		addChoice_Shop (choice, mShopRelated, null);
		addChoice (choice, "Book-bye!");
		add ("..... Book-bye....", null);
	}
}
