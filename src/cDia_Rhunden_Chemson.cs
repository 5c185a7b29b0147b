/*
 * Picks a shopkeeper's lines from the daily schedule. The checks run in order: revived, at work,
 * at home, at leisure, then walking to work, home or leisure. The first match adds its lines and
 * returns. At work, a choice menu offers the shop, the quest while it is incomplete, and goodbye.
 * The quest option is built by a separate function that assesses the player's Alchemy level.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Rhunden_Chemson : cDia
{
	/* GET METHODS ------------------------------ */
	public int getAlchemySkill()
	{
		if (cDialogueManager.mSource_PlayerEntity != null && cDialogueManager.mSource_PlayerEntity.mPlayerData != null)
		{
			return cDialogueManager.mSource_PlayerEntity.mPlayerData.mSkill[DBSkillTQ.rCraft_Alchemy.mIndexInDatabase].mLevel;
		}
		return 0;
	}

	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		if(character_HasJustBeenRevived() == true)
		{
			add("My body. It burns from hurt.");
			add("Please come back tomorrow.");
			return;
		}
		// Order matters. Because the work check comes before the others, a character that matches
		// several states shows the work menu.
		if(character_IsAtWork() == true)
		{
			add("Hello. Welcome. To " + DBSkillTQ.rCraft_Alchemy.getName() + ".");
			add("The world is mysterious. But it can be understood.");
			choice_Setup(out cDiaNode n_Choice,"How can the elements serve today?", false);
			addChoice_Shop(n_Choice, mShopRelated);
			// The quest option and its construct function are added together and only while the
			// quest is incomplete. Once the quest is done, the menu offers just the shop and
			// goodbye.
			if(questNotComplete(mQuestRelated) == true)
			{
				addChoice(n_Choice, mQuestRelated.getNameForDialogueChoice());
				addDiaConstructFunction(diaConstruct_Quest);
			}
			addChoice(n_Choice, "Goodbye.");
			add("May the earth surround you with energy.");
			return;
		}
		if (character_IsAtHome() == true)
		{
			add("Home. A place of rest.");
			add("Do not let that fool you.");
			add("For when one recovers, an energy is lost elsewhere.");
			add("Gain only comes from loss.");
			addPlayer("Very deep...");
			return;
		}
		if (character_IsAtLeisure() == true)
		{
			add("A day off... A chance to reset.");
			add("The balance is swaying back in my favour.");
			add("I am storing energy for when I return to work.");
			add("This is my philosophy.");
			return;
		}
		if (character_IsWalking_ToWork() == true)
		{
			add("One foot in-front of the other, each a mutual exchange to bring one forward in their goal.");
			add($"Like a perfectly balanced {DBSkillTQ.rCraft_Alchemy.getName()} session.");
			return;
		}
		if (character_IsWalking_ToHome() == true)
		{
			add($"Fed up of talking about {DBSkillTQ.rCraft_Alchemy.getName()}, I'm not even sure I like it anymore.");
			add("Pffft...");
			return;
		}
		if (character_IsWalking_ToLeisure() == true)
		{
			add("So many people look at me and think to themselves...");
			add($"\"Wow, that alchemist is really great, what a wizard of the elements\" - and I think to myself - \"Yeah, I know\".");
			return;
		}
	}

	/// <summary>
	/// Builds the quest branch and returns its first node through firstNode. While the quest is
	/// incomplete, firstNode is the opening line. Otherwise it is null and nothing is added.
	/// </summary>
	private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		cItemData i_Property = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData d_Property = DBPOITQ.rDungeon_YorgunMine;
		cCharacterData c_Property = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData s_Property = DBSkillTQ.rCraft_Alchemy;

		if (questNotComplete(mQuestRelated) == true)
		{
			firstNode = add("I think you should prove yourself as an alchemist.");
			add($"Let me assess your {s_Property.getName()} skill. It had better be good.");
			add($"If you're good enough at {s_Property.getName()}, I'll give you some free items to help your craft.");
			add("So, let's see...");
			// The threshold is strict. For example, a level of 24 fails and starts the quest,
			// while a level of 25 passes and sets stage 1. Each failing conversation ends with the
			// start action and an early return.
			if (getAlchemySkill() < 25)
			{
				add($"Your {s_Property.getName()} is... abysmal.");
				add("Truly. Shocking. Bad.");
				add($"Come back when you've learned a thing or two about {s_Property.getName()}.");
				add($"Until then, consider not stepping foot in my shop again.")
					.action_Set(cAction.crQuest_Start(mQuestRelated));
				return;
			}
			add($"Your {s_Property.getName()} is... good!");
			add($"You've certainly gained more knowledge than the average person...");
			add("I can respect that.");
			add($"Here, let me give you a few items to help your {s_Property.getName()} crafting.");
			// Stage 1 counts as complete for questNotComplete, so the quest choice stops appearing
			// in the work menu.
			add($"And just between me and you... I'll give you a special discount on my goods too.")
				.action_Set(cAction.crQuest_Set(mQuestRelated, 1));
			return;
		}

		firstNode = null;
	}

}
