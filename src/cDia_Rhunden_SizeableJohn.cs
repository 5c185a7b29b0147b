/// <summary>
/// Runs the tavern keeper's mushroom quest, a side branch of another quest, and the card-game gate.
/// The entry menu offers the mushroom quest while it is not complete. It also offers a stuffed-toy
/// topic while DBQuestTQ.rElmson_Deeslthin is at stage 1, and choosing that topic moves the other
/// quest to stage 2. The card-game override always returns true, so the generic card-game lines
/// never follow its own. It requires a win against Hot John and enough cards before queuing the
/// match cutscene.
/// </summary>
public class cDia_Rhunden_SizeableJohn : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			add("Ahaha! Did I just die? Can't be, I'm " + DBCharacterTQ.rRhunden_SizeableJohn.getName() + "!");
			return;
		}

		add("Ahaha! What ya gawpin' at young kid?");
		add("Ahahhaa!");

		// CHOICE
		cQuestData crystalQuest = DBQuestTQ.rElmson_Deeslthin;

		cDiaNode choiceNode;

		choice_Setup(out choiceNode, "What's me 'elping ya with?");

		if (questNotComplete(mQuestRelated))
		{
			addChoice(choiceNode, mQuestRelated.getNameForDialogueChoice());
			addDiaConstructFunction(diaConstruct_Quest);
		}

		// Once the stuffed-toy branch sets this quest to 2, the condition fails, so the topic
		// shows only once per playthrough.
		if (questCheck(crystalQuest, 1))
		{
			addChoice(choiceNode, DBItemTQ.rQuestItem_StuffedToy.getName());
			addDiaConstructFunction(diaConstruct_Quest_Sub_StuffedToy);
		}


		addChoice(choiceNode, "Goodbye!");

		add("Ahaha see ya soon, kid!");
	}

	/// <summary>
	/// Stage logic for the mushroom quest. Not started gives the offer and starts the quest on its
	/// last line. At stage 0 the player gets a turn-in choice. Any other stage sets firstNode to
	/// null.
	/// </summary>
	private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		cItemData mushroomsToFind = DBItemTQ.rLegendaryMushroom;
		int amountRequired = 3;

		cPOIData locationOfMerchant = DBPOITQ.rSettlement_Ashwick;
		cCharacterData shopkeeper = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData craftSkill = DBSkillTQ.rCraft_ArmourSmith;

		if (questNotStarted(mQuestRelated))
		{
			firstNode = add("Ahaha I'm lookin' for a young thing such as ya'self to 'elp me find somethin'!");
			add("Ya wanna 'ear about it? Course ya do!");
			add("Stood there gawpin'!");
			add("It's 'bout me mushrooms!! Always 'bout John's mushrooms! Ahaha!");
			addPlayer("...What?");
			add("Tell ya somethin'! If ya can find me " + mushroomsToFind.getName_WithQuantity(amountRequired) + " I'll give ya' rewards!!");
			add("SIZEABLE rewards! Ahahaha!");
			add("But don't think it'll be easy! I aint seen one of them mushrooms about 'ere in years!! ");
			add("I think all them Naiads been takin' em! Nasty monsters! Ahahaha!");
			add("If ya find somehtin' like, a " + DBEntityTQ.de_Naiad_Fire.mName + ", maybe it'll give ya a " + mushroomsToFind.getName() + "... With a little help from ya weapon of course! Ahahaha!").action_Set(cAction.crQuest_Start(mQuestRelated));

			return;
		}

		if (questCheck(mQuestRelated, 0))
		{
			firstNode = add("Let's see then! What ya got??");

			cDiaNode choiceNode;
			choice_Setup(out choiceNode, "Ya find " + mushroomsToFind.getName_WithQuantity(amountRequired) + " yet?");

			// The "Here they are!" answer and its stage-1 action are added only when item_HasGot
			// reports 3 legendary mushrooms; otherwise only "Not yet..." is offered.
			if (item_HasGot(mushroomsToFind, amountRequired))
			{
				addChoice(choiceNode, "Here they are!");

				add("Ahahaha! As if ya found 'em!");
				add("What a sizeable success!");
				add("Ahahaha! Well done, ya kid!");
				add("'Ere, take some sizeable rewards for your efforts!");
				// This line sets stage 1; no item-taking action is attached to it.
				add("Ahahahaha!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));


			}
			// The "Not yet..." answer and its lines are added in both cases.
			addChoice(choiceNode, "Not yet...");
			add("Well what ya doin' wastin' ya time 'ere then, kid?");
			add("Ahahaha! Get out there an' start lookin' for those pesky " + DBEntityTQ.de_Naiad_Fire.mName + "s or somethin'! Ahahaha!");
			return;
		}

		firstNode = null;
	}

	/// <summary>
	/// Runs unconditionally whenever its topic is picked, and the entry menu offers that topic only
	/// at stage 1 of the other quest. The final line moves that quest to stage 2, which hides the
	/// topic afterwards.
	/// </summary>
	private void diaConstruct_Quest_Sub_StuffedToy(out cDiaNode firstNode)
	{
		cItemData itemToFind = DBItemTQ.rQuestItem_StuffedToy;
		cPOIData locationToGoTo = DBPOITQ.rShadowGuild;
		cCharacterData locationToFind = DBCharacterTQ.rShadowHeron;
		cQuestData quest = DBQuestTQ.rElmson_Deeslthin;

		firstNode = add("Ya lookin' for a " + itemToFind.getName() + " are ya?");
		add("Ahaha! Ya lookin' for such a silleh thing, kid!");
		add("Sorreh to say it like this, but I think it's long gone from 'ere kid! Ahaha!");
		addPlayer("What do you mean?");
		add("There was some sneaky lookin' rat lurkin about 'ere tryin' to sell that " + itemToFind.getName() + "!");
		add("Name was " + locationToFind.getName() + " I think! I knew they were up to naw good so I booted 'em outta 'ere! Ahahaha!");
		add("Can't be 'avin dodgy dealin's about ma tavern, kid!");
		addPlayer("Where can I find " + locationToFind.getName() + "?");
		add("Well, I'm not too sure kid! Ahaha! Why you lookin' for someone like that, eh?");
		add("But, I 'eard of some dodgy place, where those slimey thieves lie low from the world...");
		add("I think it's called " + locationToGoTo.getNameForDialogue() + "! Somewhere to the South of 'ere!");
		add("Good look findin' it! I'm not sure it even exists! Ahahaha!").action_Set(cAction.crQuest_Set(quest, 2));

		return;

	}

    /// <summary>
    /// Every path returns true, so this method alone decides what is said before a match.
    /// </summary>
    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
		string cardGameName = cLanguage.CARDGAME_NAME.mNameWithColor;
		cCardInventory_Player playerCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
		cCardInventory_CharacterUnique talkingToCharacterCardInventory = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;

		// Without a recorded win over Hot John the player is refused and no match starts.
		if (!card_HasBeaten(DBCharacterTQ.rHoldune_HotJohn))
		{
			add("What? " + cardGameName + "? What's that ya talking 'bout?");
			add("Ahahaha!");
			add("Jus' kiddin', but if you wanna play with me ya gotta prove yaself!");
			add("Us John brothers got rules!!!");
			add("Come back when ya beaten " + DBCharacterTQ.rHoldune_HotJohn.getName() + " at " + cardGameName + " and I'll play ya!");

			return true;
		}

		add("Oohhh " + cardGameName + " it's not often I get to play! Ahahaha!");
		add("Us John's are masters at it, ya know?");

		if (!playerCardInventory.hasEnoughCardsForMatch())
		{
			// The 9 here is a literal in the text and is not read from hasEnoughCardsForMatch, so
			// changing one does not change the other.
			add("Ha! But you 'ant got enough cards for it! Come back when ya got " + 9 + " cards!");
			return true;
		}

		add("Let's go then! Ahahaha!");

		// Each of these lines is added only when the matching counter on the character's card
		// inventory is above zero.
		if (talkingToCharacterCardInventory.mContainer_Card_Total > 0)
        {
			add(cTextCol.blueIce("I still got ma shiny!"));
		}

		if (talkingToCharacterCardInventory.mContainer_Card_CollectedFromPlayer_Total > 0)
        {
			add(cTextCol.goldOrange("I still got somma ya cards!"));
		}

		// The card-game cutscene event is added only after both gates have passed; it is the step
		// that leads into the match.
		addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);

		return true;
	}

}
