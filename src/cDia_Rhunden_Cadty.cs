/*
 * Runs a skill-gated reward quest. The first talk starts the quest. At stage 0 the player's Melee
 * level is read when the dialogue is built, and a level of at least 30 sets stage 1. Any later
 * stage gets only thanks.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Rhunden_Cadty : cDia
{
	/// <summary>
	/// Returns false when either the player entity or its data is missing. Otherwise it indexes the
	/// skill array by the Melee entry's database index. For example, a level of 29 returns false
	/// and a level of 30 returns true.
	/// </summary>
	public bool specialCheck_SkillCheck()
	{
		if (cDialogueManager.mSource_PlayerEntity != null)
		{
			if (cDialogueManager.mSource_PlayerEntity.mPlayerData != null)
			{
				if (cDialogueManager.mSource_PlayerEntity.mPlayerData.mSkill[DBSkillTQ.rMelee.mIndexInDatabase].mLevel >= 30)
				{
					return true;
				}
			}
		}
		return false;
	}

	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		// Revival returns early, before any quest state is looked at.
		if(character_HasJustBeenRevived() == true)
		{
			add("Argh... Please, come back when I'm not writhing in pain...");
			return;
		}

		cItemData i_Property = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData d_Property = DBPOITQ.rDungeon_YorgunMine;
		cCharacterData c_Property = DBCharacterTQ.rRhunden_Quiss;
		// Only the name of this skill is used in the text. The actual test in
		// specialCheck_SkillCheck reads Melee directly, so changing this line does not change the
		// threshold skill.
		cSkillData s_Property = DBSkillTQ.rMelee;

		if (questNotStarted(mQuestRelated) == true)
		{
			add($"Hi! Myself and {c_Property.getName()} have dedicated ourselves to helping needy adventurers.");
			add($"We realise we are all in a dire sitation, and we have to rely on those stronger than ourselves to save our lands.");
			add($"That being said, you will need to prove your might.");
			add($"Check back with me if you can show that you have a great understanding of {s_Property.getName()} combat, and I'll give you a few weapons for your journey!")
				.action_Set(cAction.crQuest_Start(mQuestRelated));
		}
		else if(questCheck(mQuestRelated,0) == true)
		{
			add($"Hi... Let's check your {s_Property.getName()} proficiency...");
			// A failed check leaves the quest at stage 0, so the player can retry after training.
			if(specialCheck_SkillCheck() == true)
			{
				add($"Oh! It seems like you qualify for our little reward scheme!");
				add($"You definitely show great promise to be a strong fighter!");
				addPlayer("Thank you.");
				add($"Here, take these items to aid you on your quest.");
				add($"We are putting all our hope into people like you...");
				// Setting stage 1 sends later conversations to the final thank-you branch.
				add($"Please... Save us all...")
					.action_Set(cAction.crQuest_Set(mQuestRelated,1));
			}
			else
			{
				add($"Ah, it seems like you aren't too well versed in {s_Property.getName()} combat sorry...");
				add($"If you manage to train this combat skill more, please check back with me for a reward!");
			}
		}
		else
		{
			add($"Hi adventurer! I hope those items I have you proved useful!");
			add($"We are all counting on you!");
		}
	}
}
