/// <summary>
/// Quest about a missing brother, with two endings that set different final steps, 2 or 3.
/// </summary>
public class cDia_Elmson_Esrell : cDia
{
	 protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			this.add("I feel dizzy, please leave me alone...", null);
			return;
		}
		// Only the mine entry is read below; the other locals are not used.
		cItemData rCooking_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData rDungeon_YorgunMine = DBPOITQ.rDungeon_YorgunMine;
		cCharacterData rFirlun_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		if (this.questNotStarted(this.mQuestRelated))
		{
			if (this.questComplete(DBQuestTQ.rMainQuest))
			{
				this.add("Those ghosts that used to be in our village...", null);
				this.add("They reminded me of a person of the past that I have never been able to forget...", null);
			}
			else
			{
				this.add("...These ghosts around the village are making me so uncomfortable...", null);
				this.add("It's reminding me of a person of the past that I have never been able to forget...", null);
			}
			this.addPlayer("What happened?");
			this.add("I wish I could tell you but... The truth is, I don't know.", null);
			this.add("I had a brother that was working in " + rDungeon_YorgunMine.getNameForDialogue() + ", and one day there was an accident...", null);
			this.add("... No-one knows exactly what happened, or why, and no-one was able to find my brother...", null);
			this.add("Soon the mine became overrun with monsters, and it's been too dangerous for any further attempts to find the truth...", null);
			cDiaNode cDiaNode;
			this.choice_Setup(out cDiaNode, "If only someone was strong enough to help me...", false, null);
			this.addChoice(cDiaNode, "I will help.");
			this.add("...Really?", null);
			this.add("You're confident enough to search " + rDungeon_YorgunMine.getNameForDialogue() + "?", null);
			this.add("I am a little concerned... Please, only enter there if you are sure you can fend for yourself... It's really dangerous...", null);
			this.add("I wouldn't even know where to start looking in there... But if you find anything, please tell me...", null).action_Set(cAction.crQuest_Start(this.mQuestRelated, null));
			this.addChoice(cDiaNode, "I can't help.");
			this.add("Not a problem... I can't expect anyone to rick their lives in " + rDungeon_YorgunMine.getNameForDialogue() + "...", null);
			return;
		}
		// Step 0 only reports progress; step 1 is set somewhere else.
		if (this.questCheck(this.mQuestRelated, 0))
		{
			this.add("Did you find anything about my brother in " + rDungeon_YorgunMine.getNameForDialogue() + "?", null);
			this.addPlayer("Not yet...");
			this.add("Oh... That's disappointing but... expected... I can't imagine how dangeorus it is in there...", null);
			this.add("If you find anything, please let me know...", null);
			return;
		}
		if (this.questCheck(this.mQuestRelated, 1))
		{
			this.add("Hi there...", null);
			cDiaNode cDiaNode2;
			this.choice_Setup(out cDiaNode2, "Have you any news about my brother?", false, null);
			// The "caused the accident" ending records step 3, the "hero" ending step 2.
			this.addChoice(cDiaNode2, "He caused the accident.");
			this.addPlayer("I managed to find your brother's spirit, and we spoke briefly before he passed on...");
			this.addPlayer("He explained that the accident in " + rDungeon_YorgunMine.getNameForDialogue() + " was all his fault...");
			this.addPlayer("Your brother broke a pillar that was holding up part of the cave, which in turn trapped him and 5 others behind a collapsed wall, with no escape.");
			this.addPlayer("He wanted to come clean about the accident so his soul could finally come to peace.");
			this.add("Oh my....", null);
			this.add("That certainly is a lot to take in...", null);
			this.add("... I can't believe he was the one that caused the accident and trapped all those miners...", null);
			this.add("I suppose, he mustn't have meant it... And lingering onto this world for so long just to admit his guilt shows his true character...", null);
			this.add("I'm glad to know the truth, thank you so much for helping me, I really appreciate it.", null);
			this.add("Please take this as a reward for your efforts...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 3, null));
			this.addChoice(cDiaNode2, "He was a hero.");
			this.addPlayer("I managed to find your brother's spirit, and we spoke briefly before he passed on...");
			this.addPlayer("He explained that the roof of the mine was collapsing. With the time he had left before it fully caved in, he managed to hold up the rocks and let others escape.");
			this.addPlayer("Unfortunately he was unable to escape himself, and became trapped in the mine.");
			this.addPlayer("He sacrificed himself to save others, you should be proud of your brother.");
			this.add("Oh brother...", null);
			this.add("I knew something like this probably happened, he always such a kind person...", null);
			this.add("He would always protect me and my friends from anything in the world...", null);
			this.add("I have no doubt he carried his bravery to the end...", null);
			this.add("Thank you so much for finding this out and letting me know, my mind can finally be at peace...", null);
			this.add("Please take this as a reward for your efforts...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 2, null));
			return;
		}
		// Both endings share the closing lines; only the main quest state changes the wording.
		if (this.questCheck(this.mQuestRelated, 2) || this.questCheck(this.mQuestRelated, 3))
		{
			this.add("Thank you for letting me know about my brother...", null);
			if (this.questComplete(DBQuestTQ.rMainQuest))
			{
				this.add("I feel at peace with the past.", null);
				return;
			}
			this.add("Even though there's ghosts around the village, I feel at peace with the past.", null);
		}
	}
}
