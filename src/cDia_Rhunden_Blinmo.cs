/*
 * Runs a two-step creature-showing quest. Stage 0 wants a living Curfian in the player's active
 * party, and showing one sets stage 1. Stage 1 wants a living Felworm, and showing one sets stage
 * 2. Each party check scans the party list and hands each live entry to a species test that
 * compares entity data against fixed database entries. The check runs while the dialogue is built,
 * so the current party decides the branch.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Rhunden_Blinmo : cDia
{
	/// <summary>
	/// Returns false when there is no player entity or player data. Otherwise it scans entries 0 to
	/// mCreatureParty_EntityList_Total minus 1. An entry counts only if it is non-null, active and
	/// not dead. For example, a party holding a dead Curfian and a live Felworm returns false here.
	/// </summary>
	public bool specialCheck_HasACurfian()
	{
		cPlayerData pd = cDialogueManager.mSource_PlayerEntity != null ? cDialogueManager.mSource_PlayerEntity.mPlayerData : null;
		if (pd == null) return false;

		// Returns on the first match, so the order of the party slots does not change the result.
		for (int i = 0; i < pd.mCreatureParty_EntityList_Total; i++)
		{
			if (pd.mCreatureParty_EntityList[i] != null)
			{
				if (pd.mCreatureParty_EntityList[i].mIsActive == true)
				{
					if (pd.mCreatureParty_EntityList[i].mIsDead == false)
					{
						if(specialCheck_IsCurfian(pd.mCreatureParty_EntityList[i]) == true)
						{
							return true;
						}
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Matches one of seven Curfian entity entries by reference, and anything else is false. The
	/// entity itself must be non-null, which the party scans ensure before calling it.
	/// </summary>
	public bool specialCheck_IsCurfian(cEntity e)
	{
		if (e.mEntityData == DBEntityTQ.de_Curfian_Rogue) return true;
		if (e.mEntityData == DBEntityTQ.de_Curfian_Archer) return true;
		if (e.mEntityData == DBEntityTQ.de_Curfian_Solider) return true;
		if (e.mEntityData == DBEntityTQ.de_Curfian_SharpShooter) return true;
		if (e.mEntityData == DBEntityTQ.de_Curfian_Crossbower) return true;
		if (e.mEntityData == DBEntityTQ.de_Curfian_Summoner) return true;
		if (e.mEntityData == DBEntityTQ.de_Curfian_RangeLord) return true;
		return false;
	}

	/// <summary>
	/// Works the same way as the Curfian scan but uses the Felworm test. A live Felworm that is
	/// inactive or not in the party is not found.
	/// </summary>
	public bool specialCheck_HasAFelworm()
	{
		cPlayerData pd = cDialogueManager.mSource_PlayerEntity != null ? cDialogueManager.mSource_PlayerEntity.mPlayerData : null;
		if (pd == null) return false;

		for (int i = 0; i < pd.mCreatureParty_EntityList_Total; i++)
		{
			if (pd.mCreatureParty_EntityList[i] != null)
			{
				if (pd.mCreatureParty_EntityList[i].mIsActive == true)
				{
					if (pd.mCreatureParty_EntityList[i].mIsDead == false)
					{
						if (specialCheck_IsFelworm(pd.mCreatureParty_EntityList[i]) == true)
						{
							return true;
						}
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Counts three Felworm variants, including the crypt one.
	/// </summary>
	public bool specialCheck_IsFelworm(cEntity e)
	{
		if (e.mEntityData == DBEntityTQ.de_Felworm) return true;
		if (e.mEntityData == DBEntityTQ.de_Felworm_Horned) return true;
		if (e.mEntityData == DBEntityTQ.de_Crypt_Felworm) return true;
		return false;
	}

	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		// A revival returns early, so no quest stage can advance in that conversation.
		if(character_HasJustBeenRevived() == true)
		{
			add("The skies forbid! Did I just reawaken??");
			return;
		}

		cItemData i_Property = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData d_Property = DBPOITQ.rDungeon_KihnHide;
		cCharacterData c_Property = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData s_Property = DBSkillTQ.rCraft_ArmourSmith;
		// Each highlighted creature name is built once and reused across the branches below.
		string sCurfian = cTextCol.gold("'Curfian'");
		string sFelworm = cTextCol.gold("'Felworm'");
		string sCurfianMany = cTextCol.gold("'Curfians'");
		string sFelwormMany = cTextCol.gold("'Felworms'");

		// Not started: the final line starts the quest at stage 0, so the Curfian check applies
		// from the next conversation on.
		if (questNotStarted(mQuestRelated) == true)
		{
			add("The skies align! They sent you to me!");
			add("I think you are the perfect person to solve a mystery!");
			add($"You see... for the longest time, I've seen {d_Property.getNameForDialogue()} on old maps, and I always wondered what was there...");
			add($"Well, after asking around a lot, apparently there's a whole species of beast that live there, called {sCurfianMany}!");
			add($"...Although it's very difficult to understand what kind of creature they are... And I'm not strong enough to venture out that far, I'll be hunted and killed!");
			hideDialogueBox();
			wait(0.3f);
			add($"So here it is, if you can safely tame one of these {sCurfian} creatures, and bring it to me... I'd love to see it!");
			add($"I've saved up enough to give a reward for this, just incase someone like you stumbled along!")
				.action_Set(cAction.crQuest_Start(mQuestRelated));
		}
		else if (questCheck(mQuestRelated, 0) == true)
		{
			// With a Curfian present, stage 1 is set on the last line and the Felworm request
			// begins. Without one, the player gets hints and the stage does not change.
			if(specialCheck_HasACurfian() == true)
			{
				add("Is that a... What is that?");
				addPlayer($"I've brought a {sCurfian} for you.");
				add("No... Really? Wow!");
				add("This is really something else!");
				add("I can't believe what I'm seeing!");
				add("All these years of wonder... Finally amounting to this sight...");
				add("I can't thank you enough!");
				hideDialogueBox();
				wait(0.5f);
				add("I don't suppose...");
				add($"Well, there is something else I wanted to see...");
				addPlayer($"What is it?");
				add($"Well, I've always wanted to see a... {sFelworm}...");
				add($"They are dark creatures of horror... again, I'm not sure they actually exist but...");
				add($"I'll reward you for the {sCurfian}, but if you come back and show me a Felworm... I'll have another reward waiting for you!")
					.action_Set(cAction.crQuest_Set(mQuestRelated,1));
			}
			else
			{
				add($"How goes the hunt for a {sCurfian}?");
				add("Have you found one yet?");
				addPlayer("Not yet...");
				add($"Ah that's a shame...");
				add($"Remember, you need to tame and capture one of them!");
				add($"And apparently they lie within {d_Property.getNameForDialogue()}!");
				add($"Come back when you have one!");
			}
		}
		else if (questCheck(mQuestRelated, 1) == true)
		{
			// With a Felworm present, stage 2 is set after the drawing pause. Stage 2 or beyond
			// falls through to the closing lines.
			if (specialCheck_HasAFelworm() == true)
			{
				add($"Wow... Is that? Is that a {sFelworm}???");
				add("I can't believe you found one!");
				add("Wow it's huge! It's grotesque! It's dribbling everywhere!");
				add("It's AMAZING!");
				add("I need to take a drawing of it...");
				hideDialogueBox();
				wait(1.0f);
				add("Done. Wow, thank you so much... I'd really love to be able to go on an adventure like yours capturing all sorts of creatures!");
				add("As promised, here is your reward!");
				add("....Wow....")
					.action_Set(cAction.crQuest_Set(mQuestRelated, 2));
			}
			else
			{
				add($"I see you don't have a {sFelworm} yet? Well, that's a shame...");
				add("If you manage to find one, please bring it here!");
				add("Remember, you will need to tame and capture it!");
				add($"I don't really know where {sFelwormMany} may live... I would suggest just exploring!");
			}
		}
		else
		{
			add("Thank you for showing me those wonderful creatures, I am still amazed...");
			add("I think if I have children I will bring them up with the ability to tame and capture their own creatures...");
			add("I think that would be a wonderful opportunity for them!");
			add("Thank you for showing me the way...");
		}
	}
}
