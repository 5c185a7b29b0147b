/*
 * Builds the tavern keeper's dialogue, which joins a card-game reward, the cook's ingredients
 * quest and his own restocking quest. The entry checks run in priority order: a card win with the
 * follow-up quest not yet started, then revival, then both food quests complete, and finally a
 * menu. The card-game overrides share that first condition. One opens the dialogue straight after
 * a match. The other gates matches on beating a brother and on holding enough cards, and in every
 * path returns true, so the generic card dialogue never shows.
 */
using UnityEngine;

public class cDia_Ashwick_MediumJohn : cDia{

	protected override void diaConstruct_Entry(){
		// This branch is checked before revival, so a just-revived keeper still hands over the
		// reward. Starting the follow-up quest at the end makes the condition false from then on.
		if(card_HasBeaten(DBCharacterTQ.rAshwick_MediumJohn) && questNotStarted(DBQuestTQ.rCardNPC_BigJohn_)){
			string cardgameName = cLanguage.CARDGAME_NAME.mNameWithColor;

			add("ARGH!");
			add("'Ey! Ya beat me, pal!");

			add("What... how is that possible? AHahaha!");

			add("Ah, I suppose ya deserve it...");
			hideDialogueBox();
			add("Alright look, we have a secret... thing, ya see?");
			add("If ever someone like yaself was to beat all of us Johns at " + cardgameName + ", I'm supposed to let you in on somethin'");
			add("To the North, there is a secret building near " + DBPOITQ.rPlace_Torghul_FastTravel.getNameForDialogue() + ", were a super secret person lives...");
			add("Here, take this key, it will allow you access into that building!");
			add("Ahahaha!");
			add("Only go there if you dare, ey!").action_Set(cAction.crQuest_Start(DBQuestTQ.rCardNPC_BigJohn_));

		}else if(character_HasJustBeenRevived()){
			add("Ugh! What 'appened?? I don't feel good, come back later!");

		}else if(questComplete(DBQuestTQ.rAshwick_Foddy_Food) && questComplete(DBQuestTQ.rAshwick_MediumJohn_Food)){
			add("'Ey there! Good see'in ya in my Tavern, kid!");
			add("Keep yaself outta trouble, ya know!");
			add("You don't want medium problems like me!");

		}else{
			add("'Ey there! What you want in my Tavern, eh?");
			add("I can't serve muh food o' drink yet, kid. ");
			add(DBCharacterTQ.rAshwick_MediumJohn.getName() + "'s got medium problems!");

			cDiaNode choice_WhatCanIHelp;
			choice_Setup(out choice_WhatCanIHelp, "What can I 'elp ya with?", false);

			// The cook's quest choice needs it started and not complete. Before it starts, the
			// player has not been sent here yet.
			if(questStartedButNotComplete(DBQuestTQ.rAshwick_Foddy_Food)){
				addChoice(choice_WhatCanIHelp, DBQuestTQ.rAshwick_Foddy_Food.getNameForDialogueChoice());
				addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(diaConstruct_Quest_FoddyFood));
			}
			// This quest's choice stays while it is incomplete. diaConstruct_Quest_MediumJohnFood
			// first checks that the cook's quest is complete.
			if(questNotComplete(DBQuestTQ.rAshwick_MediumJohn_Food)){
				addChoice(choice_WhatCanIHelp, DBQuestTQ.rAshwick_MediumJohn_Food.getNameForDialogueChoice());
				addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(diaConstruct_Quest_MediumJohnFood));
			}


			addChoice(choice_WhatCanIHelp, "Nothing...");
			add("Oh off with ya then, kid!");
		}
	}

	/// <summary>
	/// Answers the cook's quest by stage. Stage 0 hands over the key and sets stage 1, stages 1 and
	/// 2 only remind the player, and any other stage falls to the closing congratulation.
	/// </summary>
	private void diaConstruct_Quest_FoddyFood(out cDiaNode firstNode){

		cItemData item_SpecialIngredients = DBItemTQ.rQuestItem_SpecialIngredients;
		cPOIData poi_Dungeon = DBPOITQ.rDungeon_AshwickSewer;
		cCharacterData npc_Foddy = DBCharacterTQ.rAshwick_Foddy;

		cSkillData skill_Smithing = DBSkillTQ.rCraft_ArmourSmith;
		cQuestData quest = DBQuestTQ.rAshwick_Foddy_Food;


		if(questCheck(quest, 0)){
			firstNode = add("What? You wanna get into " + poi_Dungeon.getNameForDialogue() + "?");
			add("What you wanna go down there for?");
			addPlayer(npc_Foddy.getName() + " told me to go down there to get his " + item_SpecialIngredients.getName() + " because he can't get them from his side");
			add("Ah! " + npc_Foddy.getName() + " said that?");
			add("Who in dawn's name is " + npc_Foddy.getName() + "?");

			add("...");
			add("OH! YOU MEAN FOODY! That kitchen bloke?");

			addPlayer("yeah... I think his name is " + npc_Foddy.getName() + " though...");

			add("Ah yeah that Foody's a good'un. ");
			add("Yeah no problem though you can get into " + poi_Dungeon.getNameForDialogue() + " from 'ere! ");
			add("Here's a key to the sewer, you can get there through that door next to me!");
			add("Be careful though! There's a rat down there! I SAW it! Don't get bit! ");
			add("Ah ha ha ha!");

			// Stage 1 is set on the player's final line, after the key is described.
			addPlayer("Thanks " + DBCharacterTQ.rAshwick_MediumJohn.getName() + ", I'll be careful...").action_Set(cAction.crQuest_Set(quest, 1));

		}else if(questCheck(quest, 1)){
			firstNode = add("Eh? I already gave you a key to " + poi_Dungeon.getNameForDialogue() + "! Unlock the door next to me and get ya'self down there!");

		}else if(questCheck(quest, 2)){
			//in dungeon
				firstNode = add("You got into " + poi_Dungeon.getNameForDialogue() + "? Get down to the sewer and find those " + item_SpecialIngredients.getName() + " for our pal Foody!");

		}else {
			//got from sewer
			firstNode = add("Ah you found those " + item_SpecialIngredients.getName() + " for our pal Foody! Get back to 'im and give 'im the good news!");
		}

	}

	/// <summary>
	/// Runs the restocking quest in steps. Until the cook's quest is complete, the player is sent
	/// to learn cooking. Before this quest starts, accepting starts it. At stage 0, handing over 10
	/// broths moves it to stage 1. At stage 1, handing over 15 plain or 15 salad rat-tail dishes
	/// sets stage 2 or stage 3.
	/// </summary>
	private void diaConstruct_Quest_MediumJohnFood(out cDiaNode firstNode){


		cItemData item_SmellyBroth = DBItemTQ.rCooking_SmellyBroth;
		// The stage-0 and stage-1 greetings spell 10 and 15 out as literal text, so changing these
		// counts does not change those lines.
		int _smellyBrothCount = 10;
		cPOIData poi_Dungeon = DBPOITQ.rDungeon_AshwickSewer;
		cCharacterData npc_Garryfuss = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData skill_Smithing = DBSkillTQ.rCraft_ArmourSmith;

		cItemData item_FriedMeat = DBItemTQ.rCooking_FriedRatTail;
		cItemData item_BigFriedMeat = DBItemTQ.rCooking_FriedRatTailSalad;

		int _meatRequirementCount = 15;

		// Built once, the quantity string is shared by the request, the choice prompt and the give
		// option.
		string smellyBrothString = item_SmellyBroth.getName_WithQuantity(_smellyBrothCount);

		if(questNotComplete(DBQuestTQ.rAshwick_Foddy_Food)){
			firstNode = add("I need someone who can cook, to 'elp me re-stock the Tavern. Can ya cook??");
			addPlayer("No, I haven't learned how to cook");
			add("What? Ah Ha Ha ha Ha Ha. What you stood 'ere chatting to me for, then?");
			add("Get ya'self over to Foody's Kitchen, and 'e can learn ya' somethin' 'bout cookin'!");
			add("Come back when ya can serve up a dish, kid!");
			add("Ah ha Ha Haa");

		}else if(questNotStarted(mQuestRelated)){
			firstNode = add("I need someone who can cook, to 'elp me re-stock the Tavern. Can ya cook?");
			addPlayer("Yes! I can cook!");
			add("Ah Hah HA!! Nice, kid! Let's get makin' some stuff!");
			add("Well, you do all the makin', I just need to stand 'ere and 'elp me patrons!");

			cDiaNode firstNodeChoices;
			choice_Setup(out firstNodeChoices, "Ya wanna 'elp stock up my Medium Tavern?", false);

			addChoice(firstNodeChoices, "Of course!");
			add("AAhhhhh ya amazin' pal!");
			add("That's great that ya'll 'elp me out!");
			add("So yeah, I need " + smellyBrothString + " for me Medium Tavern!");
			add("Cook 'em up all nice and come back when ya done pal!").action_Set(cAction.crQuest_Start(mQuestRelated));

			addChoice(firstNodeChoices, "Not at the moment...");
			add("Ahh okay pal, come back if ya wanna 'elp me with me medium problems!");
			
		}else if(questCheck(mQuestRelated, 0)){
			firstNode = add("'Ey pal! Ya got them tasty " + item_SmellyBroth.getName() + " yet? I need 10 of 'em!");
			add("ah Ha HA HAAA!");

			cDiaNode firstNodeChoices;
			choice_Setup(out firstNodeChoices, "Can ya give me " + smellyBrothString + "?", false);
			// The give option appears only when the player holds at least 10 broths. Otherwise
			// only the decline option is shown.
			if(item_HasGot(item_SmellyBroth, _smellyBrothCount)){
				addChoice(firstNodeChoices, "Give " + smellyBrothString);
				add("AAhhhh HA HA YESSSSS PAL!");
				add("Lovely stuff them " + item_SmellyBroth.getName() + "! Can't believe ya did it!");
				add("Now I can start sellin' some stuff and feedin' some bellies round 'ere!");
				addPlayer("I'm glad I could help!");

				addPlayer("Is that everything now?");
				add("Ah well, ya see kid...");
				add("If it were that simple, I'd 'ave small problems, not medium ones!");
				add("They don't call me " + DBCharacterTQ.rAshwick_MediumJohn.getName() + " for nowt!");
				add("Nah kid, we need some MORE food!");
				add("Ah Ha HA HA HA");

				addPlayer("What do you need now?");
				add("Well me need somethin' a bit for 'earty for the stomachs round 'ere!");
				add("Ya know what we used to 'ave that people really liked?");
				add(item_FriedMeat.getName() + "!");
				add("Go bring me " + item_FriedMeat.getName_WithQuantity(_meatRequirementCount) + " and ya can consider me Tavern well and truly, stocked massive!!!");
				add("If ya not sure 'ow to make a " + item_FriedMeat.getName() + ", well, I guess just experiment, kid!");
				add("Surely it's got somethin' to do with a " + DBItemTQ.rRatTail.getName() + "... ya can get 'em easy from " + poi_Dungeon.getNameForDialogue() + " downstairs!");
				// Stage 1 is set on the last line of the hand-over, which also names the next
				// requirement.
				add("Come back when ya cook up " + item_FriedMeat.getName_WithQuantity(_meatRequirementCount) + "! Or maybe even somethin' more special...?").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
			}
			addChoice(firstNodeChoices, "I don't have them yet.");
			add("Ahh come back when ya got 'em, kid!");

		}else if(questCheck(mQuestRelated, 1)){
			firstNode = add("Thanks for the " + item_SmellyBroth.getName() + ", kid- I tell ya it's made a medium difference to me Medium Tavern!");
			add("How's it lookin' for them " + item_FriedMeat.getName() + "? I need 15 of 'em!");
			add("Or maybe ya made somethin' similar but better?? Maybe " + item_BigFriedMeat.getName() + "??");
			add("Ha Ha aahhh Ha!");

			cDiaNode firstNodeChoices;
			choice_Setup(out firstNodeChoices, "Can ya give me " + item_FriedMeat.getName_WithQuantity(_meatRequirementCount) + "?", false);
			// Each give option is checked separately, so a player holding 15 of both dishes sees
			// both options. The plain dish leads to stage 2.
			if(item_HasGot(item_FriedMeat, _meatRequirementCount)){
				addChoice(firstNodeChoices, "Give " + item_FriedMeat.getName_WithQuantity(_meatRequirementCount) );
				add("AAhhhh HA HA YESSSSS PAL!");
				add("I can trade for yearrsss with these!");
				add("I think... 'ow long do ya think they'll last?");
				add("Ahaha haha HA! ");
				add("I don't care, I'm just glad ya gave 'em! Thanks for 'elpin' me with me medium problems!");
				addPlayer("No problem");
				add("'ere, take some stuff as a reward! ");

				add("Now get outta 'ere, pal! Ya got more important stuff to do, right?").action_Set(cAction.crQuest_Set(mQuestRelated, 2));
			}
			// The salad uses the same count of 15 and leads to stage 3, with the promise of a
			// better reward.
			if(item_HasGot(item_BigFriedMeat, _meatRequirementCount)){
				addChoice(firstNodeChoices, "Give " + item_BigFriedMeat.getName_WithQuantity(_meatRequirementCount) );
				add("AAhhhh HA HA YESSSSS PAL!");
				add("This is truly amazin'! " + item_BigFriedMeat.getName() + "! How did ya come up with it??");

				add("Hahaha Ah HAA HAA!");
				add("'Ere, I'll give ya somethin' extra special now, since ya gave me somethin' special!");
				add("That's how we John's work! ");
				add("Aha HAa HA!");

				add("Now get outta 'ere, pal! Ya got more important stuff to do, right?");
				add("aAH HA HAHA HA!").action_Set(cAction.crQuest_Set(mQuestRelated, 3));
			}

			addChoice(firstNodeChoices, "I don't have them yet");
			add("Ahh come back when ya got 'em, kid!");
		
		}else{
			// Any other stage leaves no first node, but the out parameter must still be assigned.
			firstNode = null;
		}

	}

	/// <summary>
	/// This condition matches the first branch of diaConstruct_Entry, so after a winning match the
	/// dialogue opens directly on the reward.
	/// </summary>
	public override bool autoOpenDialogueAfterCardGameFinished(){
		return card_HasBeaten(DBCharacterTQ.rAshwick_MediumJohn) && questNotStarted(DBQuestTQ.rCardNPC_BigJohn_);
	}
	public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue(){

		string cardgameName = cLanguage.CARDGAME_NAME.mNameWithColor;

		// Reads the player's and this character's card inventories from the dialogue manager's
		// current sources.
		cCardInventory_Player playerCardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
		cCardInventory_CharacterUnique npcCardInventory = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;

		// Until the player has beaten the brother, the keeper refuses to play and the match is
		// blocked.
		if(!card_HasBeaten(DBCharacterTQ.rRhunden_SizeableJohn)){
			add("Aha! You wanna play " + cardgameName + "? With me?");
			add("Ahahahaha! We John's don't just play anyone! Ahahahaha!");
			add("You gotta prove yaself!");
			add("If you manage to beat my brother, " + DBCharacterTQ.rRhunden_SizeableJohn.getName() + ", I'll go ahead an play with ya!");
			add("I don't think you'll win though! Ahahahaa!");
			return true;
		}


		add("Oohhh " + cardgameName + ", eh?");
		add("Ahahaha!");
		// Having too few cards ends here, before the match cutscene is queued.
		if(!playerCardInventory.hasEnoughCardsForMatch()){
			add("Ya don't even 'ave enough cards! Ahahaa!");
			add("Come back when ya got at least " + 9 + " cards!");
			return true;
		}

		add("Go'on then! Since ya beat ma brothers it's 'bout time you got shown 'ow to REALLY play " + cardgameName + "!");

		// A positive total of this character's cards triggers the shiny-card taunt.
		if(npcCardInventory.mContainer_Card_Total > 0){
			add(cTextCol.blueIce("I still got ma shiny! Ahahaha!"));
		}

		// If this character holds cards won from the player, an extra line invites the player to
		// win them back.
		if(npcCardInventory.mContainer_Card_CollectedFromPlayer_Total > 0){
			add(cTextCol.goldOrange("Maybe you can win some of ya cards back! Ahahaha!"));
		}

		// The card-game cutscene event is queued only after both gates pass. Every path still
		// returns true to suppress the generic dialogue.
		addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);


		return true;
	}

}
