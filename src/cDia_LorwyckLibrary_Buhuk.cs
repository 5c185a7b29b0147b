/// <summary>
/// Builds a librarian's dialogue for a quest that opens a back room once the player has read every
/// other book. After the revival check, a not-started quest plays the introduction and starts it,
/// and stage 1 gives champion lines. Otherwise specialCheck_HasGotAllOtherBooks decides between
/// completing the quest at stage 1 and a reminder naming the book seller.
/// </summary>
public class cDia_LorwyckLibrary_Buhuk : cDia
{
	/// <summary>
	/// Checks the soul-bind reward flags for each item in the database range from rLeisure_Book up
	/// to, but not including, rStoryOfOurDawn. A null entity, player data or soul-bind array counts
	/// as not done.
	/// </summary>
	private bool specialCheck_HasGotAllOtherBooks (cEntity sourceEntity)
	{
		if (sourceEntity == null || sourceEntity.mPlayerData == null || sourceEntity.mPlayerData.mSoulBindData == null)
			return false;
		// Items without a soul-bound reward are skipped, so only reward-bearing books need
		// mHasGivenReward set. For example, if the range holds five items and two carry rewards,
		// only those two flags decide the result. An empty range returns true.
		for (int index = DBItemTQ.rLeisure_Book.mIndexInDatabase; index < DBItemTQ.rStoryOfOurDawn.mIndexInDatabase; index++) {
			if (DBItem.mData [index].mSoulBound_Reward != null && !sourceEntity.mPlayerData.mSoulBindData [DBItem.mData [index].mSoulBound_IndexInArray].mHasGivenReward)
				return false;
		}
		return true;
	}

	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Like a book, I am exhausted... Please come back another time.", null);
			return;
		}
		if (questNotStarted (mQuestRelated)) {
			add ("Greeting there traveller, I am " + DBCharacterTQ.rLorwyckLib_Buhuk.getName () + ", you know, like a Book?", null);
			add ("I give you permission to access and speak my name, " + DBCharacterTQ.rLorwyckLib_Buhuk.getName () + ", because I am most polite, like a book.", null);
			add ("We keep many books here, although we exercise a hard policy on distributing our delicate-paged treasures.", null);
			add ("The RAREST book we have, is strictly off-limits.", null);
			addPlayer ("What's the rarest book you have?");
			add ("Well, I cannot convey that informaiton, since the book is so rare, I don't even know it's name.", null);
			add ("Only true booksmiths are permitted into the back room, and you clearly are not one of them.", null);
			add ("If you can prove to me that you are well-read, and have found and read all other books, I will allow you access into the back room.", null);
			add ("However, I myself have been studying books for years, and I have only read 3 books. I doubt your wisdom.", null);
			add ("Come back when you can prove your knowledge. Until then, just don't touch our glorious-paged delicacies with your filthy hands.", null).action_Set (cAction.crQuest_Start (mQuestRelated, null));
			return;
		}
		// Stage 1 is tested before the books, so once the quest is set to 1 the player always gets
		// these lines and the completion action is not reached again.
		if (questCheck (mQuestRelated, 1)) {
			add ("Hello there, book champion. You are such a book warrior to me, I cannot look at you any other way.", null);
			add ("May your knowledge be forever admired for generations to come.", null);
			add ("I will always fold my page to your wisdomic mind.", null);
			addPlayer ("Indeed, my fellow book.");
			return;
		}
		// Every stage other than not started and 1 reaches this test, which checks the entity that
		// opened the dialogue.
		if (specialCheck_HasGotAllOtherBooks (cDialogueManager.mSource_PlayerEntity)) {
			add ("Hello... You know, there's something different about you...", null);
			add ("You certainly look... VERY wisdomic...", null);
			addPlayer ("I have changed indeed. I have read all the books I have available to me.");
			add ("Oh... oh my, you have truly read all those books...?!", null);
			add ("Oh...... OH!!!!", null);
			add ("I am genuinely astonished, like a book!", null);
			add ("I myself have only read 3 books in all my life, I cannot believe your feat!", null);
			addPlayer ("Can I get access to the back room now?");
			add ("Oh... oh! Well yes, certainly!", null);
			add ("With all those books you have read, you probably know whats inside there already!", null);
			add ("Are we sure the doorway is wide enough to carry your magnificent brain through it?", null);
			add ("Oh... I am getting carried away, like a book.", null);
			add ("Help yourself to the back room, you have earned it, book-master!", null).action_Set (cAction.crQuest_Set (mQuestRelated, 1, null));
			return;
		}
		add ("You again? Look, if you want access to the secret back room, you have to be smarter.", null);
		add ("Come back to me once you have read all books. I cannot allow you access in your state.", null);
		add ("Speak to " + DBCharacterTQ.rLorwyckLib_Paarchmehnt.getName () + " if you should require a book that you have carelessly sold or thrown away.", null);
	}
}
