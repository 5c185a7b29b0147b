/// <summary>
/// Builds one villager's conversation from the main-quest stage. diaConstruct_Entry first returns a
/// two-line reply if the character has just been revived. Otherwise it reads each quest stream flag
/// through questCheck and hands off to the first matching private builder, which queues lines
/// through add and addPlayer. The opening builder is the only one here that attaches a quest
/// action: its final player reply sets the quest to the get-to-Rhunden stage, so a later visit can
/// fall through to the shorter reminder text.
/// </summary>
public class cDia__MQ_Rasirth : cDia
{

	protected override void diaConstruct_Entry()
	{
		// The revived case returns before any quest flag is read, so a freshly revived character
		// offers no quest dialogue at any stage.
		if (character_HasJustBeenRevived())
		{
			add("Was I... dead? No... It can't be...");
			add("Please come speak to me another time... I need to rest...");
			return;
		}
		// All flags are read up front, and the chain below picks the first true one in the listed
		// order, so the earliest stage wins when several hold. For example, with lastQuestHint and
		// getToCoulstell both true, the Elmson opening is shown and the Coulstell text is not.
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
		// The hint stage and the ghost-investigation stage lead to the same opening conversation,
		// so a player at either stage gets the full briefing and the quest action at its end.
		if (lastQuestHint)
		{
			this.diaConstruct_HeadingToElmson();
		}
		else if (investigateGhosts)
		{
			this.diaConstruct_HeadingToElmson();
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
			// This is the last case, so when no flag in the chain is true, diaConstruct_Entry
			// returns without adding any line.
			this.diaConstruct_Complete();
		}
	}

	/// <summary>
	/// Full briefing for a newcomer, with villager lines through add and player replies through
	/// addPlayer, ending with the step that advances the quest. Place and character names are read
	/// from the DBPOITQ and DBCharacterTQ tables while the lines are built, so editing those
	/// entries changes this text.
	/// </summary>
	private void diaConstruct_HeadingToElmson()
	{
		cItemData rCooking_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData rSettlement_LorwyckCastle = DBPOITQ.rSettlement_LorwyckCastle;
		cCharacterData rLorwyck_KingLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		add("Greetings... You're a fresh face around here? Forgive me, there's a bit too much going on right now for me to chat for long...");
		add("If you haven't noticed, there's a number of ghosts circling our village!");
		// The POI object is joined directly here, so the line shows its ToString text rather than
		// getNameForDialogue.
		addPlayer("I'm from " + DBPOITQ.rSettlement_Ashwick + ", and I've been sent to enquire about these ghosts, and offer my services to help.");
		add("Oh, you are? Well, that's some welcome news...");
		add("So, about these ghosts...");
		add("All we know is that they are extremely real, and murmur only the most quiet of deathly whispers...");
		add("We have the feeling that they are the result of a great tragedy...");
		add("Perhaps something to do with the " + this.continentNameCaspartia() + " disaster a few years ago, to the East of our continent.");
		add("They say that a lone warrior unlocked a great evil in " + this.continentNameCaspartia() + " all that time ago, which turned the entire population into spirits instantly...");
		add("Although we never really confirmed those events, I think it's looking like there is truth to those tales.");
		add("Perhaps these spirits are here to warn us of something cataclysmic...");
		add("The timing of their arrival seems too coincidental with " + rLorwyck_KingLorwyck.getName() + " closing most the gatehouses around our lands... I'm growing suspicious by the day.");
		add("Ideally, we need to be speaking to " + rLorwyck_KingLorwyck.getName() + " and ask what is going on... but that is proving very difficult.");
		add("Gatehouses are locked, so any shortcuts to " + rSettlement_LorwyckCastle.getNameForDialogue() + " are locked, meaning we would have to travel the long way round...");
		add("The trouble is that the long way round is crawling with extremely tough monsters, and I fear for anyone's life trying to reach " + rSettlement_LorwyckCastle.getNameForDialogue() + ".");
		addPlayer("I think I may be strong enough to reach " + rSettlement_LorwyckCastle.getNameForDialogue() + ".");
		add("You? Really?");
		add("Well, you do seem like a rather charismatic person... and clearly you show promise by making it here from " + DBPOITQ.rSettlement_Ashwick.getNameForDialogue() + ".");
		add("If you feel confident enough to travel all the way to " + rSettlement_LorwyckCastle.getNameForDialogue() + " and find out what's happening, we would be forever grateful.");
		add(rLorwyck_KingLorwyck.getName() + " knows something we don't, and keeping us in the dark about such matters is making everyone around here very worried.");
		addPlayer("Very well. I will go to " + rSettlement_LorwyckCastle.getNameForDialogue() + " and find out what's going on. What's the best way to get there?");
		add("Thank you, I admire your courage.");
		add("You will need to keep heading East, past the " + DBPOITQ.rDungeon_PoisonMarsh.getNameForDialogue() + " and make your way through the abandoned ruins of " + DBPOITQ.rDungeon_Sinrock.getNameForDialogue() + ".");
		add("I must warn you though... This route really is something else. " + DBPOITQ.rDungeon_Sinrock.getNameForDialogue() + " is a place of real nightmare ~ sprawling caves full to the brim with undead...");
		add("I would strongly suggest you take some time to train yourself before venturing that far... Or I fear I may never see your face around here again.");
		add("If you make it through " + DBPOITQ.rDungeon_Sinrock.getNameForDialogue() + ", you will reach " + DBPOITQ.rSettlement_Rhunden.getNameForDialogue() + ".");
		add("Once you reach " + DBPOITQ.rSettlement_Rhunden.getNameForDialogue() + ", I recommend you take some time to heal your battle wounds, and speak to the village elder there about how to progress to the castle.");
		add("Be careful, warrior... The odds are against you~ but something tells me you have it in you to conquer through these dangerous lands...");
		add("Please, take a few of these supplies to aid you on your journey.");
		// The action attached to the player's closing reply sets STREAM_1_GET_TO_RHUNDEN on
		// mQuestRelated, passing null as the last argument. Once the earlier flags no longer hold,
		// the next visit takes the getToRhunden branch and shows the short reminder instead of
		// this briefing.
		addPlayer("Thank you.").action_Set(cAction.crQuest_Set(this.mQuestRelated, MainQuestController.STREAM_1_GET_TO_RHUNDEN, null));
	}

	/// <summary>
	/// Reminder for the Rhunden stage: it repeats the route through Sinrock and attaches no quest
	/// action, so return visits here only add lines.
	/// </summary>
	private void diaConstruct_HeadingToRhunden()
	{
		cItemData rCooking_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData rSettlement_LorwyckCastle = DBPOITQ.rSettlement_LorwyckCastle;
		cCharacterData rLorwyck_KingLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		add("How goes your journey to " + rSettlement_LorwyckCastle.getNameForDialogue() + "?");
		add("I would suggest heading to " + DBPOITQ.rSettlement_Rhunden.getNameForDialogue() + " as a waypoint, and speak to the village elder there for further instructions.");
		add("Head East and make your way through " + DBPOITQ.rDungeon_Sinrock.getNameForDialogue() + " to reach " + DBPOITQ.rSettlement_Rhunden.getNameForDialogue() + ".");
		add("Be careful warrior, there are monsters beyond the imagination out there...");
	}

	private void diaConstruct_HeadingToLorwyckCastle()
	{
		add("I can't believe you made it to " + DBPOITQ.rSettlement_Rhunden.getNameForDialogue() + "!");
		add("So you're on your way to " + DBPOITQ.rSettlement_LorwyckCastle + "?");
		add("Take care warrior, the South-West parts of these lands are extremely dangerous...");
	}

	private void diaConstruct_HeadingToCoulstell()
	{
		cPOIData rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell;
		cCharacterData rErthil = DBCharacterTQ.rErthil;
		add(rErthil.getName() + "'s spirit has returned?? And is trying to manifest in their physical body???");
		add("Indeed this sounds most horrific... I fear for our beautiful " + continentName() + " should this come to fruition...");
		add("Please, I beg you, " + this.playerName() + "... Seek out " + rErthil + " and destroy them!");
		// string.Concat over an object array calls ToString on each element, so the Bohlgul
		// Mountain POI appears through its ToString text, while Coulstell uses its dialogue name.
		add(string.Concat(new object[]
		{
			"I did hear about ",
			rSettlement_Coulstell.getNameForDialogue(),
			" containing some wisdom about the frozen gate blocking ",
			DBPOITQ.rDungeon_BohlgulMountain,
			"..."
		}));
	}

	/// <summary>
	/// From here on, each builder queues fixed lines, some with the name from playerName, and
	/// attaches no quest action.
	/// </summary>
	private void diaConstruct_HeadingToHalstormCastle()
	{
		string name = DBItemTQ.rQuestItem_IceMainKey.getName();
		string nameForDialogue = DBPOITQ.rDungeon_HalstormCastle.getNameForDialogue();
		string nameForDialogue2 = DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue();
		add("The ghosts around here seemingly grow ever rattled...");
		add("Could it be correlated to your quest?");
		add("I am sensing a great danger within our lands...");
		add("Please, no-one really knows what do you, we are placing all our hopes within you, " + this.playerName() + "...");
		add("Save us all...");
	}

	private void diaConstruct_HeadingToBohghulMountain()
	{
		string name = DBItemTQ.rQuestItem_IceMainKey.getName();
		string nameForDialogue = DBPOITQ.rDungeon_HalstormCastle.getNameForDialogue();
		string nameForDialogue2 = DBPOITQ.rDungeon_BohlgulMountain.getNameForDialogue();
		add("You are far into your adventure...");
		add("I hope you find what you're looking for, which might give these ghostly spirits the peace they seek.");
		add("We're counting on you, " + this.playerName() + "...");
	}

	/// <summary>
	/// Reached through the getToWarpPort flag, and the text speaks of Erthil's return rather than
	/// the warp port.
	/// </summary>
	private void diaConstruct_HeadingToScornOfHell()
	{
		string name = DBCharacterTQ.rErthil.getName();
		string nameForDialogue = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
		string kingName = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
		add("I cannot accept that " + name + " has returned...");
		add("Our lives are truly doomed...");
		add("No... This simply cannot be...");
	}

	private void diaConstruct_KilledErthil()
	{
		string name = DBCharacterTQ.rErthil.getName();
		string nameForDialogue = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
		string kingName = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
		add("Is it true? " + name + " has been destroyed?");
		add("You should tell " + kingName + " immediately!");
	}

	/// <summary>
	/// Shown only when every earlier flag in the chain is false and complete is true.
	/// </summary>
	private void diaConstruct_Complete()
	{
		string name = DBCharacterTQ.rErthil.getName();
		string nameForDialogue = DBPOITQ.rDungeon_ScornOfHell.getNameForDialogue();
		string kingName = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
		add("You really pulled through for us, didn't you?");
		add("Many moons pass our village, but a hero passing by is such a rare occurrence, nobody would have suspected that you would be our saviour.");
		add("Thank you, ever so much, " + this.playerName() + "... Your achievements are truly remarkable...");
	}
}
