/// <summary>
/// Builds a villager's conversation from the main-quest stage, with the same shape as the other
/// quest dialogues. A just-revived character gets an early return. Otherwise a chain of questCheck
/// flags runs, and the first true flag picks a private builder. The three opening stages share one
/// long briefing, whose last line carries the action that advances the quest to the Lorwyck Castle
/// stage. Once those earlier flags are false, the next visit falls to the short route reminder, and
/// the remaining builders only queue lines.
/// </summary>
public class cDia__MQ_Senrilh : cDia
{

	protected override void diaConstruct_Entry()
	{
		// A revived character gets a short brush-off and skips every quest check.
		if (character_HasJustBeenRevived())
		{
			add("I've just... recovered from something... irregular....");
			add("Please come back another time...");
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
		// The first three branches call the same builder, so a player at the hint, ghost or
		// Rhunden stage sees one briefing. Order still decides ties: with getToRhunden and
		// getToCoulstell both true, this chain reaches getToRhunden first and the briefing
		// repeats.
		if (lastQuestHint)
		{
			this.diaConstruct_HeadingToRhunden();
		}
		else if (investigateGhosts)
		{
			this.diaConstruct_HeadingToRhunden();
		}
		else if (getToRhunden)
		{
			this.diaConstruct_HeadingToRhunden();
		}
		else if (getToLorwyckCastle)
		{
			this.diaConstruct_HeadingToLorwyckCastle();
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
	/// The briefing runs in three parts separated by hideDialogueBox calls: the player's account,
	/// the villager choosing them as messenger, then the route through Vundil Pass.
	/// </summary>
	private void diaConstruct_HeadingToRhunden()
	{
		cItemData rCooking_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData rSettlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
		cCharacterData rLorwyck_KingLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		add("Greetings adventurer. I can read by your face that you have travelled a long road to get here.");
		add("No-one really comes by these parts anymore, especially from the North entrance.");
		add("You must have made your way through the ruins of " + DBPOITQ.rDungeon_Sinrock.getNameForDialogue() + " - a remarkable feat indeed.");
		add("I suppose you must have had an important reason to risk your life to get here?");
		addPlayer("I have been sent from " + DBPOITQ.rSettlement_Ashwick.getNameForDialogue() + ", " + DBPOITQ.rSettlement_Firlun.getNameForDialogue() + " and " + DBPOITQ.rSettlement_Elmson.getNameForDialogue() + " to find out the truth about recent events.");
		addPlayer("There are ghosts surrounding " + DBPOITQ.rSettlement_Elmson.getNameForDialogue() + ", and we fear it is the prelude to a disastrous event.");
		// The POI object is joined directly here, so its ToString text is what the player's line
		// shows.
		addPlayer("I'm trying to reach " + DBPOITQ.rSettlement_LorwyckCastle + ", which landed me here as part of that journey.");
		add("I see. Very intriguing.");
		add("We too have our concerns over " + rLorwyck_KingLorwyck.getName() + "'s intentions, and he has kept rather quiet about the whole thing.");
		add("Those ghosts you speak of in " + DBPOITQ.rSettlement_Elmson.getNameForDialogue() + " ~ they did float by here a few days ago, and I can confirm they are from the East continent of " + this.continentNameCaspartia() + ".");
		add("I fear disaster may be looming over all of us, especially our smaller villages... One wonders if that is what " + rLorwyck_KingLorwyck.getName() + " is preparing for.");
		add("Like the other villages, we are unable to spare any soldiers to travel to " + DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue() + "... We're not sure if any of them could even make that journey.");
		this.hideDialogueBox();
		add("You... You have proven yourself a worthy fighter... Perhaps it is your fate to be our messenger...");
		add("I think the stars are aligning for this quest...");
		this.hideDialogueBox();
		add("You must reach " + DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue() + " and settle this once and for all. ");
		add("The next part of your journey will be fraught with hardship and uncertain risk.");
		add("You will have to venture South-West, making your way through " + DBPOITQ.rDungeon_VundilPass.getNameForDialogue() + " to get closer to the castle.");
		add("I must warn you..." + DBPOITQ.rDungeon_VundilPass.getNameForDialogue() + " is notoriously famed as a valley of death. You must not enter unless you are fully prepared.");
		add("We still have some time... So you should train yourself in preparation.");
		addPlayer("Thank you, I will proceed with caution.");
		add("Safe travels, adventurer. We are counting on you.");
		// Here the action rides on the final villager line rather than on a player reply. It sets
		// STREAM_1_GET_TO_LORWYCK_CASTLE on mQuestRelated, after which the getToLorwyckCastle
		// branch serves the shorter reminder below.
		add("Please take these supplies to aid you on your quest.").action_Set(cAction.crQuest_Set(this.mQuestRelated, MainQuestController.STREAM_1_GET_TO_LORWYCK_CASTLE, null));
	}

	/// <summary>
	/// Repeats the Vundil Pass warning from the briefing's last part without the quest action, so
	/// return visits at this stage only add lines.
	/// </summary>
	private void diaConstruct_HeadingToLorwyckCastle()
	{
		cItemData rCooking_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData rSettlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
		cCharacterData rFirlun_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		add("You must venture South-West, making your way through " + DBPOITQ.rDungeon_VundilPass.getNameForDialogue() + " to get closer to " + DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue());
		add("I must warn you..." + DBPOITQ.rDungeon_VundilPass.getNameForDialogue() + " is notoriously famed as a valley of death. You must not enter unless you are fully prepared.");
		add("We still have some time... So you should train yourself in preparation.");
		addPlayer("Thank you, I will proceed with caution.");
	}

	private void diaConstruct_HeadingToCoulstell()
	{
		cPOIData rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell;
		cCharacterData rErthil = DBCharacterTQ.rErthil;
		add("Hmm... " + rErthil.getName() + " you say....");
		add("That name does ring a bell... Although most of the history about that fallen King has been lost throughout the years...");
		// string.Concat over objects turns King Lorwyck's character data into text through
		// ToString, while Erthil is named through getName.
		add(string.Concat(new object[]
		{
			"The prospect of  ",
			rErthil.getName(),
			" returning to cause mass destruction certainly does explain ",
			DBCharacterTQ.rLorwyck_KingLorwyck,
			"'s actions though..."
		}));
		add("I'm afraid this sounds too out of my depth.");
		add(this.playerName() + " I think you must continue to investigate this, and head to " + rSettlement_Coulstell.getNameForDialogue() + " for more information.");
		add("Be careful...");
	}

	/// <summary>
	/// The Halstorm Castle dialogue name is read once into nameForDialogue and used in the opening
	/// line.
	/// </summary>
	private void diaConstruct_HeadingToHalstormCastle()
	{
		DBItemTQ.rQuestItem_IceMainKey.getName();
		string nameForDialogue = DBPOITQ.rDungeon_HalstormCastle.getNameForDialogue();
		DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue();
		add("You need to enter " + nameForDialogue + "?");
		add("That is most worrying...");
		add("They say that the only beings that leave there are... corpses...");
		add("Please, be careful, " + this.playerName() + "...");
		add("Make sure you are always well prepared with every journey...");
	}

	/// <summary>
	/// The Bohlgul Mountain dialogue name is the only place name that reaches a line in this
	/// builder.
	/// </summary>
	private void diaConstruct_HeadingToBohghulMountain()
	{
		DBItemTQ.rQuestItem_IceMainKey.getName();
		DBPOITQ.rDungeon_HalstormCastle.getNameForDialogue();
		string nameForDialogue = DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue();
		DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue();
		add("You're supposed to be heading beyond " + nameForDialogue + ", right?");
		add("Be careful, ancient writings of what lies beyond that mountain describe only true horror...");
		add("I have faith in you, adventurer. Please... Save us all...");
	}

	/// <summary>
	/// Reached through getToWarpPort, and the lines react to Erthil's awakening and ask the player,
	/// by name, for help.
	/// </summary>
	private void diaConstruct_HeadingToScornOfHell()
	{
		string name = DBCharacterTQ.rErthil.getName();
		string nameForDialogue = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
		string kingName = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
		add("What!? " + name + " has awakened!?");
		add("Oh my... this is tragic...");
		add("Please, " + this.playerName() + ", you must save us!");
	}

	private void diaConstruct_KilledErthil()
	{
		string name = DBCharacterTQ.rErthil.getName();
		string nameForDialogue = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
		string kingName = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
		add("I can feel it..." + name + " has fallen...");
		add("But something doesn't seem right...");
	}

	/// <summary>
	/// Rhunden, the Sire of Death and the Gauntlet are looked up while the lines are built, so
	/// renaming those entries changes this thanks.
	/// </summary>
	private void diaConstruct_Complete()
	{
		string name = DBCharacterTQ.rErthil.getName();
		string nameForDialogue = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
		string kingName = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
		add("As the ender of " + DBPOITQ.rSettlement_Rhunden.getNameForDialogue() + ", on behalf of everyone, I thank you for saving us...");
		add("Anyone else would have crumbled at the thought of following " + DBCharacterTQ.rSireOfDeath.getName() + " into the " + DBPOITQ.rDungeon_Gauntlet.getNameForDialogue() + "...");
		add("I will never be able to understand how you found your courage...");
		add("You are always welcome here, " + this.playerName() + "... Thank you...");
	}
}
