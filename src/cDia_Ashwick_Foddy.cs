/// <summary>
/// Builds a cook's dialogue in two moods picked by the insult quest, then by where the character is
/// in the daily schedule: at work, at home, at leisure, or walking to one of those. At work, both
/// moods offer the shop and, while the food quest is incomplete, a quest choice. The quest choice
/// hands off to diaConstruct_Quest, which branches on quest stages 0 to 3. At stage 3, confirming
/// the find hands off again to diaConstruct_Quest_GiveIngredients, which moves the quest to stage
/// 4. In the friendly mood, teasing the cook sets the insult quest to stage 1.
/// </summary>
public class cDia_Ashwick_Foddy : cDia{

	/// <summary>
	/// Returns true while the insult quest is not complete, and true selects the first, friendly
	/// block of diaConstruct_Entry.
	/// </summary>
	public bool specialCheck_HasFallenOut(){
		return questNotComplete(DBQuestTQ.rAshwick_Foddy_Insult);
	}

	protected override void diaConstruct_Entry(){
		// A true result gives the polite lines and the teasing option. Once the insult quest
		// counts as complete, the curt block below is used instead.
		if(specialCheck_HasFallenOut()){
			//Special if fallen out
			if(character_HasJustBeenRevived()){
				add("I can't collect my thoughts right now.. ");
				add("Sorry, can you come back another time?");
				return;
			}
			// The schedule checks run in order and each returns after its lines. If no state
			// matches, nothing is added.
			if(character_IsAtWork()){
				add("Welcome to my kitchen! ");
				add("Please don't call me \"Foody\", I get it all the time. It's not funny.");

				cDiaNode firstNodeChoices;
				choice_Setup(out firstNodeChoices, "How can I help you?", false);


				addChoice_Shop(firstNodeChoices, mShopRelated);
				// The quest choice appears only while the related quest is incomplete. Its content
				// is built by diaConstruct_Quest through the delegate.
				if(questNotComplete(mQuestRelated)){
					addChoice(firstNodeChoices, DBQuestTQ.rAshwick_Foddy_Food.getNameForDialogueChoice());
					addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(diaConstruct_Quest));
				}


				addChoice(firstNodeChoices, "Hello \"Foody\"!");
				add("....");
				add(".... ....");
				add(".... .... ....");
				add("... Are you SERIOUS?");
				add("I just told you NOT to call me \"Foody\"!");
				add("You're not funny, you know?");
				// Setting the insult quest to stage 1 is the only change this dialogue makes to
				// it.
				add("Well guess what, shop prices are going up, just for you. See how you like that.").action_Set(cAction.crQuest_Set(DBQuestTQ.rAshwick_Foddy_Insult, 1));

				addChoice(firstNodeChoices, "Goodbye!");
				add("Goodbye! Safe travels!");
				return;
			}
			if(character_IsAtHome()){
				add("I can't sell you anything from my house, and I'm trying to just relax.");
				add("If you want to speak to me about anything please come to my Kitchen during work hours!");
				return;
			}
			if(character_IsAtLeisure()){
				add("It's my day off today! I don't really want to talk about shop things...");
				add("Come see me another day!");
				return;
			}
			if(character_IsWalking_ToHome()){
				add("Ah, it feels good to get some fresh air.");
				add("I'm just on my way home, can you speak to me later?");
				return;
			}
			if(character_IsWalking_ToWork()){
				add("I'm on my way to the kitchen.");
				add("I can't wait to see what kind of soup I can make today!");
				return;
			}
			if(character_IsWalking_ToLeisure()){
				add("It's my day off! I'm on my way to the tavern!");
				return;
			}
		
		}else{
			//normal
			if(character_HasJustBeenRevived()){
				add("I don't want to talk at the moment...");
				return;
			}
			// The curt mood keeps the shop and quest choices but drops the teasing option.
			if(character_IsAtWork()){

				add("Great, you again...");

				cDiaNode firstNodeChoices;
				choice_Setup(out firstNodeChoices, "What do you want?", false);

				addChoice_Shop(firstNodeChoices, mShopRelated);

				if(questNotComplete(mQuestRelated)){
					addChoice(firstNodeChoices, DBQuestTQ.rAshwick_Foddy_Food.getNameForDialogueChoice());
					addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(diaConstruct_Quest));
				}

				addChoice(firstNodeChoices, "Goodbye!");
				add("Yeah...");
				return;
			}
			if(character_IsAtHome()){
				add("Look, I'm trying to just relax.");
				add("If you want to go about calling me \"Foody\" again, do it somewhere else.");
				return;
			}
			if(character_IsAtLeisure()){
				add("Yes? What is it? I'm just trying to enjoy myself.");
				add("Please leave me alone.");
				return;
			}
			if(character_IsWalking_ToHome()){
				add("...");
				return;
			}
			if(character_IsWalking_ToWork()){
				add("I'm on my way to work, I'd appreciate it if you didn't follow me.");
				return;
			}
			if(character_IsWalking_ToLeisure()){
				add("I'm NOT CALLED FODDY!");
				return;
			}
		}

	}

	/// <summary>
	/// Handles the case when you first speak to him regarding the quest
	/// </summary>
	private void diaConstruct_Quest(out cDiaNode firstNode){
		// Picks the opening lines by quest stage. Every branch assigns firstNode, which the out
		// parameter requires, so the delegate caller receives the branch's first node.
		cItemData item_SpecialIngredients = DBItemTQ.rQuestItem_SpecialIngredients;
		cPOIData poi_Dungeon = DBPOITQ.rDungeon_AshwickSewer;
		cCharacterData npc_FarmerHoppson = DBCharacterTQ.rAshwick_MediumJohn;
		cSkillData skill_Cooking = DBSkillTQ.rCraft_Cooking;

		// Before the quest starts, the player can accept, which starts the quest, or decline,
		// which changes nothing.
		if(questNotStarted(mQuestRelated)){

			firstNode = add("I need some " + item_SpecialIngredients.getName() + " to try to make a new dish.");
			add("I had secretly stashed some away downstairs in " + poi_Dungeon.getNameForDialogue() + ", but for some reason there is now a gate blocking access to the storage."); 
			add("If you try to go down the stairs in my building, you can't reach the northern part of the sewer.");
			addPlayer("How can I get the " + item_SpecialIngredients.getName()+ " then?");
			add("I think there is another entrance in the Tavern, but I'm a bit too busy to go myself.");
			add("Could you go to the Tavern and speak to " + npc_FarmerHoppson.getName() + "? He may be able to help us get access to " + poi_Dungeon.getNameForDialogue() + ".");
			add("I'll teach you a " + skill_Cooking.getName_AsRecipePrefixFormat() + " if you help me!");

			cDiaNode choice_IWillGetTheIngredients;
			choice_Setup(out choice_IWillGetTheIngredients, "Will you get the " + item_SpecialIngredients.getName() + "?", false);

			addChoice(choice_IWillGetTheIngredients, "Of course.");
			add("Great! Thank you!");
			add("Make your way to the tavern and speak to " + npc_FarmerHoppson.getName() + " about " + poi_Dungeon.getNameForDialogue() + ", hopefully he can help us.").action_Set(cAction.crQuest_Start(mQuestRelated));

			addChoice(choice_IWillGetTheIngredients, "Not at the moment.");
			add("Oh? Alright, it seemed like you wanted to help.");
			add("Never mind, come back to me if you change your mind!");


		}else if(questCheck(mQuestRelated, 0)){
			//if started but not told Medium John
			firstNode = add("Hows the hunt for the " + item_SpecialIngredients.getName() + "?");
			add("Make your way to the tavern and speak to " + npc_FarmerHoppson.getName() + " about " + poi_Dungeon.getNameForDialogue() + ", hopefully he can help us.");

		}else if(questCheck(mQuestRelated, 1)){
			//If mjohn told to get key
			firstNode = add(npc_FarmerHoppson.getName() + " gave you a key to " + poi_Dungeon.getNameForDialogue()  +"? Go back to the tavern and use it to enter the sewer!");

		}else if(questCheck(mQuestRelated, 2)){
			firstNode = add("You have access to " + poi_Dungeon.getNameForDialogue()  +" now?");
			add("Go back to the tavern, get down to the sewer and find those " + item_SpecialIngredients.getName() + "!");

		}else if(questCheck(mQuestRelated, 3)){
			//if back after hearing he gained access
			cDiaNode choice_FoundItem;
			// choice_Setup returns the choice node, and that node becomes firstNode so the branch
			// opens on the question.
			firstNode = choice_Setup(out choice_FoundItem, "Did you find the " + item_SpecialIngredients.getName() + "?", false);
			addChoice(choice_FoundItem, "Yes");
			// Confirming hands off to diaConstruct_Quest_GiveIngredients, which ends by setting
			// stage 4.
			addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(diaConstruct_Quest_GiveIngredients));
			addChoice(choice_FoundItem, "Not yet...");
			add("Oh, alright... Let me know when you find them...");

		}else{
			// Any stage outside 0 to 3, for example 4 after the reward, gets a bare greeting.
			firstNode = add("Hi");
		}

	}

	/// <summary>
	/// Plays the reward conversation and attaches the stage-4 action to its final line. It assigns
	/// firstNode on its first line, as the out parameter requires.
	/// </summary>
	private void diaConstruct_Quest_GiveIngredients(out cDiaNode firstNode){
		cItemData item_SpecialIngredients = DBItemTQ.rQuestItem_SpecialIngredients;
		cPOIData poi_Dungeon = DBPOITQ.rDungeon_AshwickSewer;
		cCharacterData npc_FarmerHoppson = DBCharacterTQ.rAshwick_MediumJohn;
		cSkillData skill_Cooking = DBSkillTQ.rCraft_Cooking;
		cItemData item_Ring = DBItemTQ.rFishbiten_Ring;
		firstNode = add("Wow! You found the " + item_SpecialIngredients.getName() + "!");
		add("Thank you so much!");

		addPlayer("What exactly are the " + item_SpecialIngredients.getName() + " and why were they in the sewer?");
		add("How dare you ask!!");
		add("Well, if you must know...");
		add("The " + item_SpecialIngredients.getName() + " aren't actually ingredients at all!");
		add("I cleverly disguised it as my " + item_Ring.getName() + "!");
		addPlayer("An " + item_Ring.getName() + "?");

		addPlayer("Why didn't you just tell me it was a ring?");
		add("If I had told you the truth then you might have ran away with it!");
		add("But yes, my " + item_Ring.getName() + " is my pride and joy, and the reason why I can cook so well.");
		add("It somehow makes me feel much more confident cooking, which is why every good chef should have one!");

		addPlayer("How can I get an " + item_Ring.getName() + "?");
		add("Ha, maybe one day you will find one. ");
		add("But you need to learn how to cook first!");
		add("Here, as I promised, I will teach you a " + skill_Cooking.getName_AsRecipePrefixFormat() + " for helping me!");
		add("This recipe teaches you how to make a " + DBItemTQ.rCooking_SmellyBroth.getName() + ", and I'll give you a few ingredients to make it too!");
		// Stage 4 is set on the last line, after the recipe and ingredients are promised.
		add("Head over to the back room and use the " + DBMapObjectTQ.rKitchen_FryFire.getName() + " to try cooking your new recipe!").action_Set(cAction.crQuest_Set(mQuestRelated, 4));

	}

}
