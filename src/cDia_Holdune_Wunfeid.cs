/// <summary>
/// Builds the dialogue of a character who wagers that the player cannot bring a set number of lich
/// skulls. After the revival check it branches on quest state. A not-started quest plays the
/// challenge and starts the quest, and stage 0 asks for the skulls, offering a handover only when
/// the player holds enough. Any later stage gives praise.
/// </summary>
public class cDia_Holdune_Wunfeid : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("My weapons let me down...?", null);
			return;
		}
		// The item and count are fixed once, so every line that names them and the item_HasGot
		// check agree. With 25 here, the text reads the skull name with 25 and the check asks for
		// 25.
		cItemData item = DBItemTQ.rLichSkull;
		int quantity = 25;
		if (questNotStarted (mQuestRelated)) {
			add ("Mhmmm... Think you're tough, huh?", null);
			add ("I've known many people make that claim...", null);
			add ("Never see some of them ever again.", null);
			add ("MY best guess is that confidence around here just get's you killed...", null);
			hideDialogueBox ();
			add ("How about a wager then?", null);
			add ("If you can bring me " + item.getName_WithQuantity (quantity) + "... Well, it won't happen... But if it does, I'll consider you to be tough...", null);
			add ("I'll help you out with some items too. IF that does happen...", null);
			add ("Maybe I should stop encouraging people though... Maybe I'm the one causing people to be reckless...", null).action_Set (cAction.crQuest_Start (mQuestRelated, null));
			return;
		}
		if (questCheck (mQuestRelated, 0)) {
			add ("Mhmm, toughy back to chat eh?", null);
			cDiaNode choice;
			choice_Setup (out choice, "You find them " + item.getName_WithQuantity (quantity) + "?", false, null);
			// The "Here you go." option and its reaction, ending with the move to stage 1, are
			// built only when item_HasGot(item, quantity) returns true. Otherwise the choice holds
			// "Not yet..." alone.
			if (item_HasGot (item, quantity)) {
				addChoice (choice, "Here you go.");
				add ("?!", null);
				add ("..w...what??!?", null);
				add ("R...r..really? " + item.getName_WithQuantity (quantity) + "??", null);
				add ("You actually defeated some... liches???", null);
				add ("Wow...", null);
				hideDialogueBox ();
				add ("Wow...", null);
				hideDialogueBox ();
				add ("Wow...", null);
				hideDialogueBox ();
				add ("...I ... I suppose you were exactly as tough as you claimed to be....", null);
				add ("Here... Here... mmm... Take these items...", null);
				add ("To be honest I don't do much fighting anymore anyway... And if I can side with someone like you well...", null);
				add ("I feel like fortune will forever be on my side.", null);
				add ("...Great job...", null).action_Set (cAction.crQuest_Set (mQuestRelated, 1, null));
			}
			// "Not yet..." is added whether or not the skulls are held, so it always appears as an
			// option.
			addChoice (choice, "Not yet...");
			add ("Hah! I knew it... All talk...", null);
			add ("Come back when you find " + item.getName_WithQuantity (quantity) + ", although I don't think it's even possible...", null);
			add ("Liches are dreadful creatures... I wouldn't recommend trying to find one... But on the small chance you do...", null);
			add ("Just follow the dead... Crypts turn to vile places, surely those kind linger there...", null);
			return;
		}
		add ("He...Hey there warrior..!", null);
		add ("I still haven't forgotten your awesome display of strength...", null);
		add ("We're all rooting for you!", null);
	}
}
