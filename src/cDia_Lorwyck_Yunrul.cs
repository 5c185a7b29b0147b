/*
 * Runs a repair quest for a broken broach. The first talk starts the quest, presumably giving the
 * player the broken item. The player then has it repaired elsewhere. Stage 0 or 1 leads to a check
 * for the repaired item, and a success sets stage 2. Any later stage gets closing thanks.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Lorwyck_Yunrul : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		// A revived character says only one line, and the quest state is left as it is.
		if (character_HasJustBeenRevived() == true)
		{
			add("I don't feel so great...");
			return;
		}

		cItemData i_Property = DBItemTQ.rQuestItem_BrokenBroach;
		cPOIData d_Property = DBPOITQ.rDungeon_YorgunMine;
		cCharacterData c_Property = DBCharacterTQ.rLorwyck_Juntilf;
		cSkillData s_Property = DBSkillTQ.rCraft_ArmourSmith;

		// Only the final line carries the start action, so the quest starts once the whole appeal
		// has been shown.
		if (questNotStarted(mQuestRelated) == true)
		{
			add("Oh... Hello... I don't suppose you could help me?");
			add("I'm in a bit of a state...");
			addPlayer("What's the matter?");
			add($"Well, you see, something very dear to me has broken... A broach that my mother had given to me on her passing...");
			add($"It was on my table and the other day a strong gust blew the broach away and... Next thing I saw was the broach, in pieces, lying on the floor...");
			addPlayer("Why don't you just get it fixed?");
			add($"Well, I think {c_Property.getName()} may be able to fix it but... The truth is, I can't afford it, and I already owe them a bit of {currency()}, there's no way they will take on the work.");
			add("Plus... they are quite a mean person... Have you ever met them?");
			hideDialogueBox();
			wait(0.5f);
			add("Please... I know I live in this big fancy town but, I am in huge amounts of debt...");
			add("The only thing of significance that I own is this broach... and now it's broken!");
			add("Please, just take it, please... find it in your heart to get it fixed...")
				.action_Set(cAction.crQuest_Start(mQuestRelated));
		}
		else if (questCheck(mQuestRelated, 0) == true || questCheck(mQuestRelated, 1) == true)
		{
			add("I can't stop thinking about my mother's broach...");
			// Starts a player choice. The lines added after each addChoice below appear to form
			// the branch for that option.
			choice_Setup(out cDiaNode n_Choice, $"Have you fixed the {i_Property.getName()}?", false);
			// The "It's fixed." option is offered only when at least one repaired broach is held.
			// Without it, the player sees only "Not yet...".
			if (item_HasGot(DBItemTQ.rQuestItem_BrokenBroach_Repaired, 1))
			{
				addChoice(n_Choice, $"It's fixed.");
				add("...Re...Really?");
				add("You got it fixed for real??");
				add("Please, let me see!");
				hideDialogueBox();
				wait(0.5f);
				add("Wow! You really did get it fixed!!");
				add("It's perfect!");
				add("Thank you thank you thank you!!!");
				add("This means the world to me... I think, I feel a lot more positive about life...");
				add("Please, I know it's not much but, take these as a reward~ I don't know what they are or what they do, but maybe they might be helpful to someone like you...");
				// Setting stage 2 moves later conversations into the final thank-you branch.
				add("... Thank you...")
					.action_Set(cAction.crQuest_Set(mQuestRelated,2));
			}
			// This option is added on both paths, so the player can always answer "Not yet..."
			// even while holding the repaired broach.
			addChoice(n_Choice, $"Not yet...");
			add("Oh... That's such a heartbreaking shame...");
			add($"Was {c_Property.getName()} unable to fix it...?");
			add("Excuse me, I think I need to go and... tear up...");
		}
		else
		{
			add("I can't thank you enough for helping me...");
			add($"You know, since getting the broach repaired, I've dedicated the rest of my life to paying back my debts and becoming a better person.");
			add($"You have inspired me, {playerName()}, I really can't thank you enough...");
		}
	}
}
