/*
 * Runs a shopkeeper's schedule-based lines and a party-size competition quest. The first state
 * that matches (revived, working, home, leisure or walking) picks the lines. At work, a menu
 * offers the shop, the quest while it is incomplete, and goodbye. The quest function starts the
 * quest, then at stage 0 counts live, active party members and sets stage 1 once there are five or
 * more.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Rhunden_Dlemnir : cDia
{
	/// <summary>
	/// Counts party entries that are non-null, active and not dead, and returns true as soon as the
	/// count reaches 5. For example, four live creatures plus one dead one count as 4 and return
	/// false. The final comparison gives the same answer when the loop finishes without reaching 5.
	/// </summary>
	public bool specialCheck_Has5Creatures()
	{
		cPlayerData pd = cDialogueManager.mSource_PlayerEntity != null ? cDialogueManager.mSource_PlayerEntity.mPlayerData : null;
		if (pd == null) return false;

		int n_CreaturesCount = 0;
		for (int i = 0; i < pd.mCreatureParty_EntityList_Total; i++)
		{
			if (pd.mCreatureParty_EntityList[i] != null)
			{
				if (pd.mCreatureParty_EntityList[i].mIsActive == true)
				{
					if (pd.mCreatureParty_EntityList[i].mIsDead == false)
					{
						n_CreaturesCount++;
						if (n_CreaturesCount >= 5)
						{
							return true;
						}
					}
				}
			}
		}
		return n_CreaturesCount >= 5;
	}

	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived() == true)
		{
			add("...Who just revived me? Huh? What happened? Who are you?");
			return;
		}
		// The work check comes before home and leisure, so the shop menu takes priority when
		// states overlap.
		if(character_IsAtWork() == true)
		{
			add("Creatures all day! Creatures all night!");
			choice_Setup(out cDiaNode n_Choice, "What is happening?", false);
			addChoice_Shop(n_Choice, mShopRelated);
			// The quest option is shown only while the quest is incomplete, and its content comes
			// from diaConstruct_Quest.
			if (questNotComplete(mQuestRelated) == true)
			{
				addChoice(n_Choice, mQuestRelated.getNameForDialogueChoice());
				addDiaConstructFunction(diaConstruct_Quest);
			}
			addChoice(n_Choice, "Goodbye.");
			add("Creature's blessings!");
			return;
		}
		if (character_IsAtHome() == true)
		{
			add("Strong creatures, weak creatures, they're all the same really.");
			add("Except for one difference...");
			add("The strong ones ALWAYS win!");
			add("Make sure you train your creatures fully, so that you always win!");
			return;
		}
		if (character_IsAtLeisure() == true)
		{
			add("Who do I think I am? That I can just take a leisurely day off like this?");
			add("I really have some nerve.");
			add("But then again, I do deserve a break...");
			return;
		}
		if (character_IsWalking_ToWork() == true)
		{
			add("On my way to work!");
			add("I wonder what beautiful creatures I'll see today! Probably none.");
			return;
		}
		if (character_IsWalking_ToHome() == true)
		{
			add("A stroll home is a stroll worth taking.");
			add("You should try it some time!");
			return;
		}
		if (character_IsWalking_ToLeisure() == true)
		{
			add("Do creatures ever have days off?");
			add("Or is everyday a day off to them?");
			add("Or, do they just feel like they are stuck working everyday?");
			add("We will never know...");
			return;
		}
	}

	/// <summary>
	/// Sets firstNode to the opening line of whichever stage applies. When the quest is neither
	/// unstarted nor at stage 0, firstNode is null and no lines are added.
	/// </summary>
	private void diaConstruct_Quest(out cDiaNode firstNode)
	{
		cItemData i_Property = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData d_Property = DBPOITQ.rDungeon_YorgunMine;
		cCharacterData c_Property = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData s_Property = DBSkillTQ.rCraft_ArmourSmith;

		// Starting the quest is the whole first visit. The return keeps the stage 0 check from
		// also running in the same build.
		if (questNotStarted(mQuestRelated) == true)
		{
			firstNode = add("So, I've been running a little competition recently regarding creatures!");
			add($"Maybe you should participate... There's a great prize to be won!");
			addPlayer($"What do I have to do?");
			add("It's quite simple really, all you have to do is show me a party of 5 creatures!");
			add("If you have 5 creatures out with you, come speak to me, and you WIN!");
			add("Sounds good, right?")
				.action_Set(cAction.crQuest_Start(mQuestRelated));
			return;
		}
		if (questCheck(mQuestRelated,0) == true)
		{
			firstNode = add("I'm still running the competition!");
			choice_Setup(out cDiaNode n_Choice, "You ready for me to see?", false);
			// The winning option appears only when five creatures are counted at build time. Stage
			// 1 is set on the prize line.
			if (specialCheck_Has5Creatures() == true)
			{
				addChoice(n_Choice, "I have 5 creatures!");
				add("Let's have a look...");
				add("1..");
				add("2...Ew...");
				add("...3...");
				add("4... Wait, is that really a creature? Oh... Hmm... I guess so...");
				add("... and 5! Yes! Well done!");
				add("You did it! You have won!");
				add("I love trying to encourage creature raising amongst the youth of today, this competition was a success!");
				add("Here's your prize! Some goodies to give to your lovely creatures!")
					.action_Set(cAction.crQuest_Set(mQuestRelated, 1));
			}
			// Always offered, even alongside the winning option.
			addChoice(n_Choice, "Not yet...");
			add("Ah that's a shame.");
			add("Come back when you have at least 5 creatures in your party, and let me have a look!");
			return;
		}

		firstNode = null;
	}

}
