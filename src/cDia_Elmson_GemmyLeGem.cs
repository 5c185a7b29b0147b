/// <summary>
/// Jeweller with a shop and a Jewelsmithing tutorial quest; many lines depend on main quest
/// completion.
/// </summary>
public class cDia_Elmson_GemmyLeGem : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (this.character_HasJustBeenRevived())
		{
			this.add("Le Gem is very tired... Please come back tomorrow...", null);
			return;
		}
		// Only the at-work branch offers the shop and quest; the other states give short lines
		// only.
		if (this.character_IsAtWork())
		{
			if (this.questComplete(DBQuestTQ.rMainQuest))
			{
				this.add("Hey! All the ghosts are gone!", null);
				this.add("Must have been Le Gem's vibrant personality that drove them away!", null);
			}
			else
			{
				this.add("All these ghosts... Gives me the chills...", null);
				this.add("They seem harmless to Le Gem at least, perhaps they know how important I am.", null);
			}
			cDiaNode cDiaNode;
			this.choice_Setup(out cDiaNode, "How can I help?", false, null);
			this.addChoice_Shop(cDiaNode, this.mShopRelated, null);
			// The teaching option is hidden once the quest is complete.
			if (this.questNotComplete(this.mQuestRelated))
			{
				this.addChoice(cDiaNode, "Teach me " + DBSkillTQ.rCraft_JewelSmith.getName());
				// Quest lines are built when the choice is taken, so they show the current step.
				this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
			}
			this.addChoice(cDiaNode, "Goodbye!");
			this.add("Tell you friends about Le Gem!", null);
			return;
		}
		if (this.character_IsAtHome())
		{
			if (this.questComplete(DBQuestTQ.rMainQuest))
			{
				this.add("Hey! All the ghosts are gone!", null);
				this.add("Must have been Le Gem's vibrant personality that drove them away!", null);
				this.add("I would have been happier if they could have bought stuff at my shop though!", null);
				return;
			}
			this.add("Ah, even within my own home I feel the chill of those ghosts.", null);
			this.add("The poor souls, just drifting endlessly...", null);
			this.add("I feel sorry for them, not being able to shop at my shop.", null);
			return;
		}
		else if (this.character_IsAtLeisure())
		{
			if (this.questComplete(DBQuestTQ.rMainQuest))
			{
				this.add("It seems like I can really start to enjoy myself now that things are back to normal!", null);
				this.add("Our village seems to be back to it's old self again!", null);
				return;
			}
			this.add("The shop's closed today but I'm finding it hard to relax with these ghosts around...", null);
			this.add("I mean think of how much money I'm losing because they can't buy things from me...", null);
			this.addPlayer("Is that all you care about?");
			this.add("Well, uh... I didn't... I suppose you're right...", null);
			return;
		}
		else if (this.character_IsWalking_ToHome())
		{
			if (this.questComplete(DBQuestTQ.rMainQuest))
			{
				this.add("Walking has never felt so good!", null);
				return;
			}
			this.add("Walking sends such a chill down my spine recently.", null);
			this.add("The eeriness of it is overwhelming.", null);
			return;
		}
		else if (this.character_IsWalking_ToWork())
		{
			if (this.questComplete(DBQuestTQ.rMainQuest))
			{
				this.add("Going to work!", null);
				this.add("The shop is where Le Gem belongs!", null);
				return;
			}
			this.add("Going to work to take my mind of all this ghost talk!", null);
			this.add("The shop is where Le Gem belongs!", null);
			return;
		}
		else if (this.character_IsWalking_ToLeisure())
		{
			if (this.questComplete(DBQuestTQ.rMainQuest))
			{
				this.add("Bright times we live in.", null);
				return;
			}
			this.add("Scary times we live in.", null);
			return;
		}
	}

	/// <summary>
	/// firstNode is null for any step other than not started or 0, including step 1 after the
	/// hand-in.
	/// </summary>
	private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		cItemData rGoblinBlood = DBItemTQ.rGoblinBlood;
		// Goblin Blood needed; the same count is used in the check and in every line that names
		// the quantity.
		int num = 25;
		cPOIData rDungeon_GiirhunsDen = DBPOITQ.rDungeon_GiirhunsDen;
		cCharacterData rFirlun_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData rCraft_JewelSmith = DBSkillTQ.rCraft_JewelSmith;
		if (this.questNotStarted(this.mQuestRelated))
		{
			firstNode = this.add("Ah, I get it. You heard about the fantastic Le Gem and you want a slice of the crystal!", null);
			this.add("I know, fame can bring all sorts of want-to-bes in here.", null);
			this.add("I must separate the tin from the gold, if you know what I mean?", null);
			this.add("I'm just talking about your skills... You have to have a keen mind to have a sustainable " + rCraft_JewelSmith.getName() + " career.", null);
			this.hideDialogueBox();
			this.add("With that being said, " + rCraft_JewelSmith.getName() + " isn't typically about mining and rocks- There is a more magical element to it, to truly create powerful gems.", null);
			this.add("If you can show me some understanding, I can teach you your first " + rCraft_JewelSmith.getName_AsRecipePrefixFormat(), null);
			this.addPlayer("What do you need?");
			this.add(string.Concat(new string[]
			{
				"Le Gem requires ",
				rGoblinBlood.getName_WithQuantity(num),
				", which you can find from Goblins."
			}), null);
			this.addPlayer(rGoblinBlood.getName() + "? What's that got to do with " + rCraft_JewelSmith.getName() + "?");
			this.add("Haha, ah the ignorance. This is why they call me Le Gem, I know ALL the true secrets about " + rCraft_JewelSmith.getName() + ".", null);
			this.add("Come back to me once you've got " + rGoblinBlood.getName_WithQuantity(num) + ", and I'll tell you all about it.", null);
			// Quest starts on the last line of the introduction.
			this.add("If you're wondering where to find Goblins, I heared " + rDungeon_GiirhunsDen.getNameForDialogue() + " is overrun with them! It's to the West of here.", null).action_Set(cAction.crQuest_Start(this.mQuestRelated, null));
			return;
		}
		if (this.questCheck(this.mQuestRelated, 0))
		{
			firstNode = this.add("How's the hunt going?", null);
			cDiaNode cDiaNode;
			this.choice_Setup(out cDiaNode, "Did you find " + rGoblinBlood.getName_WithQuantity(num) + "?", false, null);
			// Hand-in is offered only with at least 25 Goblin Blood; the cast matches
			// item_HasGot's long count.
			if (this.item_HasGot(rGoblinBlood, (long)num))
			{
				this.addChoice(cDiaNode, "Give " + rGoblinBlood.getName_WithQuantity(num));
				// The hand-in lines come from diaConstruct_Quest_Sub, built only if this choice is
				// taken.
				this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest_Sub));
			}
			this.addChoice(cDiaNode, "Not yet...");
			this.add("Come back to me once you've got " + rGoblinBlood.getName_WithQuantity(num) + ", and I'll tell you all about it.", null);
			// The start action is set again at step 0, so the fallback line sets it at every
			// visit.
			this.add("If you're wondering where to find Goblins, I heared " + rDungeon_GiirhunsDen.getNameForDialogue() + " is overrun with them! It's to the West of here.", null).action_Set(cAction.crQuest_Start(this.mQuestRelated, null));
			return;
		}
		firstNode = null;
	}

	/// <summary>
	/// Hand-in lines; moves the quest from step 0 to step 1 at the last line.
	/// </summary>
	private void diaConstruct_Quest_Sub(out cDiaNode firstNode)
	{
		// Only the blood and the skill entries are read; the other locals are not used.
		cItemData rGoblinBlood = DBItemTQ.rGoblinBlood;
		cPOIData rDungeon_GiirhunsDen = DBPOITQ.rDungeon_GiirhunsDen;
		cCharacterData rFirlun_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData rCraft_JewelSmith = DBSkillTQ.rCraft_JewelSmith;
		firstNode = this.add("Ah, well done young Gem!", null);
		this.add("You have taken your first step into the world of " + rCraft_JewelSmith.getName() + "!", null);
		this.addPlayer("So what does " + rGoblinBlood.getName() + " have to do with " + rCraft_JewelSmith.getName() + "?");
		this.add("To create powerful gems, we need to infuse crystals with monster parts with magical qualities.", null);
		this.add("Only certain monster parts can be used for certain " + rCraft_JewelSmith.getName() + " recipes, so you must pay attention to what the recipe requires.", null);
		this.add("Gems can be used to enchant weapons and armour to increase their power, so as you can imagine, normal shiny jewels cannot be used.", null);
		this.add("I'll give you a few extra things needed to create your first gem, but be warned- you may not succeed at first.", null);
		this.add("Take these items and this " + rCraft_JewelSmith.getName_AsRecipePrefixFormat() + ", and head over to that craft bench over there.", null);
		this.add("Choose the recipe from your journal and give it a whirl!", null);
		this.addPlayer("Thanks, I'll give it a go.").action_Set(cAction.crQuest_Set(this.mQuestRelated, 1, null));
	}
}
