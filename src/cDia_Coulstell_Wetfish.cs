/// <summary>
/// Fisher who runs a shop at work and offers a two-stage salmon and carp quest; other replies
/// depend on the time-of-day state.
/// </summary>
public class cDia_Coulstell_Wetfish : cDia
{
	 /// <summary>
	 /// Branches are checked in order, so revival overrides every schedule state; if no state
	 /// matches, nothing is added.
	 /// </summary>
	 protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			this.add("Great fish! What in " + this.continentName() + "'s name just happened?", null);
		}
		else if (this.character_IsAtWork())
		{
			this.add("Let's fish together sometime!", null);
			cDiaNode cDiaNode;
			// Each addChoice on this node starts a branch; the add calls after it belong to that
			// branch until the next addChoice.
			this.choice_Setup(out cDiaNode, "What do you want?", false, null);
			this.addChoice_Shop(cDiaNode, this.mShopRelated, null);
			// The quest option disappears once the quest is complete, leaving only shop and
			// goodbye.
			if (this.questNotComplete(this.mQuestRelated))
			{
				this.addChoice(cDiaNode, this.mQuestRelated.getNameForDialogueChoice());
				// The quest lines are built by diaConstruct_Quest instead of inline, so they
				// reflect quest state when that choice is taken.
				this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
			}
			this.addChoice(cDiaNode, "Goodbye!");
			this.add("Keep fishing!", null);
		}
		else if (this.character_IsAtHome())
		{
			this.add("A lot of people ask me why they never see me fishing.", null);
			this.add("Well, I've done it all my life! I'm tired of it!", null);
			this.add("Once, I got really soggy boots from being stood in the water all day...", null);
			this.add("The skin never grew back... I am actually walking on bone!", null);
			this.addPlayer("...Really?");
			this.add("Haha, no just kidding.", null);
			this.add("I wrapped my feet with fish-skin instead, so now I just have weird fish feet down there.", null);
			this.add("Hahahaha!", null);
		}
		else if (this.character_IsAtLeisure())
		{
			this.add("Ah, great to be in the Tavern, playing " + cLanguage.CARDGAME_NAME.getName_WithColor() + " with all the locals!", null);
			this.add("Some rare cards around these parts!", null);
		}
		else if (this.character_IsWalking_ToWork())
		{
			this.add("My fish-feet are doing all the work for me!", null);
		}
		else if (this.character_IsWalking_ToHome())
		{
			this.add("Fishing takes a lot of patience. Not like " + cLanguage.CARDGAME_NAME.getName_WithColor() + ", where you just slam whatever cards down randomly! Haha!", null);
		}
		else if (this.character_IsWalking_ToLeisure())
		{
			this.add("On my way to play some " + cLanguage.CARDGAME_NAME.getName_WithColor() + "!", null);
			this.add("Follow me!", null);
		}
	}

	 /// <summary>
	 /// Builds the quest branch from quest step; firstNode is the first line of the chosen step, or
	 /// null when no step matches (step 2 and beyond).
	 /// </summary>
	 private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		// These locals are never read; the lines below use the database entries directly.
		cItemData rFish_SalmonBlue = DBItemTQ.rFish_SalmonBlue;
		cPOIData rDungeon_YorgunMine = DBPOITQ.rDungeon_YorgunMine;
		cCharacterData rFirlun_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		if (this.questNotStarted(this.mQuestRelated))
		{
			firstNode = this.add("So, I need a young fisher such as yourself to settle a score for me.", null);
			this.add("Apparently, there's two types of Salmon..." + DBItemTQ.rFish_SalmonBlue.getName() + " and " + DBItemTQ.rFish_SalmonRed.getName() + ", have you heard about this?", null);
			this.add("I've never seen a " + DBItemTQ.rFish_SalmonRed.getName() + " one, so I'm not sure this rumor is even true.", null);
			this.add(string.Concat(new string[]
			{
				"If you can bring me ",
				DBItemTQ.rFish_SalmonBlue.getName(1L),
				" and ",
				DBItemTQ.rFish_SalmonRed.getName(1L),
				", then I'll be able to see for myself!"
			}), null);
			// The quest starts only when this last line is reached, so leaving the talk early
			// keeps it not started.
			this.add("Happy fishing!", null).action_Set(cAction.crQuest_Start(this.mQuestRelated, null));
			return;
		}
		if (this.questCheck(this.mQuestRelated, 0))
		{
			firstNode = this.add(string.Concat(new string[]
			{
				"How goes the hunt for ",
				DBItemTQ.rFish_SalmonBlue.getName(1L),
				" and ",
				DBItemTQ.rFish_SalmonRed.getName(1L),
				"?"
			}), null);
			this.add("I still don't believe the red one exists...", null);
			cDiaNode cDiaNode;
			this.choice_Setup(out cDiaNode, "You find them?", false, null);
			// Both salmon, one of each, must be carried before "Yes!" is offered; otherwise only
			// "Not yet..." appears.
			if (this.item_HasGot(DBItemTQ.rFish_SalmonRed, 1L) && this.item_HasGot(DBItemTQ.rFish_SalmonBlue, 1L))
			{
				this.addChoice(cDiaNode, "Yes!");
				this.add("...What?! Really?", null);
				this.add("No... Let me see!!", null);
				// Hiding the box and waiting half a second gives a beat before the next line.
				this.hideDialogueBox();
				this.wait(0.5f);
				this.add("So... it's true.... I can't believe it! Well done...", null);
				this.add("You have proved an old fisher wrong!", null);
				this.add("Just goes to show, how lax I was with fishing in the first place...", null);
				this.hideDialogueBox();
				this.wait(0.5f);
				this.add("Well, I'm not going to let that happen to you!", null);
				this.add("Sorry, " + this.playerName() + ", but I must raise the bar for you to prove yourself!", null);
				this.add("How about this... Bring me " + DBItemTQ.rFish_KingCarp.getName(5L) + "! Now, I know for a FACT these are rare...", null);
				this.add("They don't even live above ground apparently!", null);
				this.add("If you can show me those, I will give you a great fishy reward!", null);
				// Moves the quest from step 0 to step 1, which requires five King Carp.
				this.add("Good luck...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 1, null));
			}
			// This branch is always present, even when the player has both fish.
			this.addChoice(cDiaNode, "Not yet...");
			this.add("Hahaa, I knew it... It was fiction all along!", null);
			this.add("Still, if you do find them... Please let me see!", null);
			return;
		}
		if (this.questCheck(this.mQuestRelated, 1))
		{
			firstNode = this.add(string.Concat(new string[]
			{
				"So, I set you out to catch ",
				DBItemTQ.rFish_KingCarp.getName(5L),
				", right?"
			}), null);
			cDiaNode cDiaNode2;
			this.choice_Setup(out cDiaNode2, "Any luck finding them?", false, null);
			// Needs at least 5 King Carp; with 4 or fewer only "Not yet..." is offered.
			if (this.item_HasGot(DBItemTQ.rFish_KingCarp, 5L))
			{
				this.addChoice(cDiaNode2, "I found them!");
				this.add("Wh...What???", null);
				this.add("Legendary " + DBItemTQ.rFish_KingCarp.getName() + "... And you caught 5 of them???", null);
				this.add("Incredible... I think you're the best fisher I've known...", null);
				this.add("...Simply astonishing...", null);
				this.add("Well, here, I promised to give you a great fishy reward... so here it is!", null);
				// Step 2 has no matching branch above, so talking again afterwards gives a null
				// firstNode.
				this.add("Maybe work on completing your fishing journal next, eh?", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 2, null));
			}
			this.addChoice(cDiaNode2, "Not yet...");
			this.add("Ha! As I expected...", null);
			this.add("They are quite illusive creatures...", null);
			this.add("I don't think they even live above ground!", null);
			this.add("You might have to look deeper... Although, I'm sure they are somewhere within this side of the continent...", null);
			this.add("Good luck!", null);
			return;
		}
		firstNode = null;
	}
}
