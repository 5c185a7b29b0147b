/// <summary>
/// Builds the conversation for the villager who sends the player after the ice key, choosing text
/// from the main-quest stage. After the early return for a revived character, the questCheck chain
/// routes the first five stages, from the hint up to getToCoulstell, to one long briefing. That
/// briefing's last line sets the quest to the Halstorm Castle stage. Later stages map to short
/// builders that only queue lines, reading names from the item, POI and character tables.
/// </summary>
public class cDia__MQ_Sholwisk : cDia
{

	protected override void diaConstruct_Entry()
	{
		// A revived character answers with one line and returns before the quest stage is read.
		if (character_HasJustBeenRevived())
		{
			add("Argh, what happened? Please... Come back another time...");
			return;
		}
		bool lastQuestHint = this.questCheck(MainQuestController.STREAM_0_LAST_QUEST_HINT);
		bool investigateGhosts = this.questCheck(MainQuestController.STREAM_1_INVESTIGATE_GHOSTS);
		bool getToRhunden = this.questCheck(MainQuestController.STREAM_1_GET_TO_RHUNDEN);
		bool getToLorwyckCastle = this.questCheck(MainQuestController.STREAM_1_GET_TO_LORWYCK_CASTLE);
		bool getToCoulstell = this.questCheck(MainQuestController.STREAM_2_GET_TO_COULSTELL);
		bool getToHalstormCastle = this.questCheck(MainQuestController.STREAM_2_GET_TO_HALSTORM_CASTLE);
		bool getToBohghulMountain = this.questCheck(MainQuestController.STREAM_2_GET_TO_BOHGHUL_MOUNTAIN);
		bool getToWarpPort = this.questCheck(MainQuestController.STREAM_2_GET_TO_WARP_PORT);
		bool killedErthil = this.questCheck(MainQuestController.STREAM_2_KILLED_ERTHIL);
		this.questCheck(MainQuestController.STREAM_3_FIND_SIRE_OF_DEATH);
		bool complete = this.questCheck(MainQuestController.STREAM_3_COMPLETE);
		// Every stage up to and including getToCoulstell shows the key briefing, so a player who
		// arrives early still gets it, and playing it through moves the quest straight to the
		// Halstorm stage.
		if (lastQuestHint)
		{
			this.diaConstruct_HeadingToCoulstell();
		}
		else if (investigateGhosts)
		{
			this.diaConstruct_HeadingToCoulstell();
		}
		else if (getToRhunden)
		{
			this.diaConstruct_HeadingToCoulstell();
		}
		else if (getToLorwyckCastle)
		{
			this.diaConstruct_HeadingToCoulstell();
		}
		else if (getToCoulstell)
		{
			this.diaConstruct_HeadingToCoulstell();
		}
		else if (getToHalstormCastle)
		{
			this.diaConstruct_HeadingToHalstormCastle();
		}
		else if (getToBohghulMountain)
		{
			this.diaConstruct_HeadingToBohghulMountain();
		}
		else if (getToWarpPort)
		{
			this.diaConstruct_HeadingToScornOfHell();
		}
		else if (killedErthil)
		{
			this.diaConstruct_KilledErthil();
		}
		else if (complete)
		{
			this.diaConstruct_Complete();
		}
	}

	/// <summary>
	/// The briefing pauses three times with hideDialogueBox followed by wait(0.2f). These pauses
	/// split off the warning, the villager's change of mind and the handing over of supplies.
	/// </summary>
	private void diaConstruct_HeadingToCoulstell()
	{
		cItemData rQuestItem_IceMainKey = DBItemTQ.rQuestItem_IceMainKey;
		cPOIData rDungeon_HalstormCastle = DBPOITQ.rDungeon_HalstormCastle;
		cCharacterData rLorwyck_KingLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		add("Hello, " + this.playerName() + "...");
		add("You are the first person to venture out to our lands for a long time...");
		add("Therefore, I think I know the reason you are here...");
		addPlayer("How do you know that?");
		add("I know all about the prophecy of " + DBCharacterTQ.rErthil.getName() + ", and there's only one reason for someone like you to come this far.");
		add("You must be looking for the " + rQuestItem_IceMainKey.getName() + " to open the gate to " + DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue() + ".");
		this.hideDialogueBox();
		this.wait(0.2f);
		add("But I fear you may have wasted your time...");
		addPlayer("Yes, I am looking for that key...");
		addPlayer("I haven't wasted my time, I am doing exactly what I should be doing to defeat " + DBCharacterTQ.rErthil.getName() + "!");
		add("Ah, that may be so... But the thing about the " + rQuestItem_IceMainKey.getName() + " is...");
		add("Retrieving it will be impossible.");
		addPlayer("...Why is that?");
		add("Well you see, long ago when the gate to " + DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue() + " was sealed closed, the wise elders of the time decided to lock the key away for good, for everyone's protection.");
		add("The " + rQuestItem_IceMainKey.getName() + " now lies hidden within a brutally dangerous fortress... " + DBPOITQ.rDungeon_HalstormCastle.getNameForDialogue() + ".");
		add("Survival within " + DBPOITQ.rDungeon_HalstormCastle.getNameForDialogue() + " is impossible. The creatures that lurk within it's walls will wrought death upon anyone who enters.");
		add("And even if you manage to fight off the monsters...");
		add("There lies a terrible guardian down there that protects the " + rQuestItem_IceMainKey.getName() + " ~ A guardian of unimaginable power.");
		add("I cannot stop you from entering " + DBPOITQ.rDungeon_HalstormCastle.getNameForDialogue() + ", but I must warn you, any attempt to find the " + rQuestItem_IceMainKey.getName() + " will be futile.");
		addPlayer("I... I have to try...");
		addPlayer("If I'm truly the only one to make it out here during these harsh times, then it's up to me to put a stop to all this...");
		add("...I admire your courage, " + this.playerName() + "...");
		add("To be honest, that commitment has rather taken me back...");
		add("Despite me telling you of the dangers, you still have the confidence to try...?");
		add("Hmm...");
		this.hideDialogueBox();
		this.wait(0.2f);
		add("Perhaps... There is hope...");
		add("Such a spark in a warrior like yourself may be just the thing to conquer evil...");
		this.hideDialogueBox();
		this.wait(0.2f);
		add("Very well... If you must go, please, take these as my blessing... Perhaps they may prove useful in your battle...");
		add("Please heed my warning though, make sure you are thoroughly prepared before attempting to enter " + DBPOITQ.rDungeon_HalstormCastle.getNameForDialogue() + "...");
		// The closing line, built with continentName, carries the action that sets
		// STREAM_2_GET_TO_HALSTORM_CASTLE on mQuestRelated. After that, once the earlier flags are
		// false, the getToHalstormCastle branch shows the short reminder.
		add(this.continentName() + " shall reward you for your efforts to protect her land...").action_Set(cAction.crQuest_Set(this.mQuestRelated, MainQuestController.STREAM_2_GET_TO_HALSTORM_CASTLE, null));
	}

	private void diaConstruct_HeadingToHalstormCastle()
	{
		string name = DBItemTQ.rQuestItem_IceMainKey.getName();
		string nameForDialogue = DBPOITQ.rDungeon_HalstormCastle.getNameForDialogue();
		string nameForDialogue2 = DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue();
		// The key, castle and mountain names come from the locals read above, so all three lines
		// of this reminder stay in step with the briefing's names.
		add("You must find the " + name + " within " + nameForDialogue + "...");
		add("It if the only way to get through the frozen gate blocking " + nameForDialogue2 + ".");
		add("Good luck, " + this.playerName() + ", I hope your strength will guide you safely.");
	}

	/// <summary>
	/// Places Bohlgul Mountain relative to Lorwyck Castle using their dialogue names, and reads the
	/// continent through cLanguage.CONTINENT_NAME.getName_WithColor rather than continentName.
	/// </summary>
	private void diaConstruct_HeadingToBohghulMountain()
	{
		string name = DBItemTQ.rQuestItem_IceMainKey.getName();
		DBPOITQ.rDungeon_HalstormCastle.getNameForDialogue();
		string nameForDialogue = DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue();
		string nameForDialogue2 = DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue();
		add("You found the " + name + "!?");
		add("This is incredible! You really fought off the guardian of the key? Perhaps there is hope after all...");
		add("Now that you have the " + name + ", you should make your way to " + nameForDialogue + ", which is North of " + nameForDialogue2 + ".");
		add("As the prophecy is written, you should find what you're looking for beyond " + nameForDialogue + "...");
		add("Although, no-one has entered those parts of " + cLanguage.CONTINENT_NAME.getName_WithColor() + " in years...");
		add("Who knows what dangers lie beyond that gate...");
		// After the hidden box comes wait(0.1f), half the 0.2 used in the briefing, before the
		// closing advice.
		this.hideDialogueBox();
		this.wait(0.1f);
		add("Proceed with caution, adventurer. We can all see your strength, that is unquestionable~ but you must be sure you are prepared for the next part of your journey.");
		add("Stay strong, and stay safe.");
	}

	/// <summary>
	/// Reached through getToWarpPort, it names Scorn of Hell as the destination and Erthil as the
	/// one to stop.
	/// </summary>
	private void diaConstruct_HeadingToScornOfHell()
	{
		string name = DBCharacterTQ.rErthil.getName();
		string nameForDialogue = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
		string kingName = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
		add(name + " is on their way to kill the " + kingName + "!?");
		add("This is dreadful news!");
		add("Please, " + this.playerName() + ", you must act quickly!");
		add("Make you way to " + nameForDialogue + " and stop " + name + "!");
	}

	private void diaConstruct_KilledErthil()
	{
		string name = DBCharacterTQ.rErthil.getName();
		string nameForDialogue = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
		string kingName = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
		add("You have... killed " + name + "...Really...!?");
		add("You must inform " + kingName + "!");
	}

	/// <summary>
	/// Final stage, where the thanks line names the Sire of Death through its character entry.
	/// </summary>
	private void diaConstruct_Complete()
	{
		string name = DBCharacterTQ.rErthil.getName();
		string nameForDialogue = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
		string kingName = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
		add("We don't hear much news out here but... You defeated the " + DBCharacterTQ.rSireOfDeath.getName() + ", didn't you?");
		add("Words cannot describe how thankful we are...");
		add("Without you our lands would have surely succumbed to ruin.");
		add("Thank you, " + this.playerName() + ", you are a true hero...");
	}
}
