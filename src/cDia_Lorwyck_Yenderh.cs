/*
 * Drives a shiny-card collection quest and gates card games on it. The entry dialogue moves the
 * related quest from not started, to stage 0, to stage 1, with each stage picking its own lines.
 * The card-game hook runs before the generic card-game dialogue and blocks it until the quest is
 * complete.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Lorwyck_Yenderh : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		// A revived character speaks one line and returns, so no quest stage can advance from that
		// conversation.
		if (character_HasJustBeenRevived() == true)
		{
			add("Wh..What happened?");
			return;
		}

		cItemData i_Property = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData d_Property = DBPOITQ.rDungeon_YorgunMine;
		cCharacterData c_Property = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData s_Property = DBSkillTQ.rCraft_ArmourSmith;

		string sCardName = cLanguage.CARDGAME_NAME.mNameWithColor;
		// The same count is shown to the player and passed to the shiny-card check, so changing it
		// here changes both the text and the test.
		int n_Required = 70;

		// Not started: the last line's action starts the quest, which puts it at stage 0 for the
		// next talk.
		if (questNotStarted(mQuestRelated) == true)
		{
			add($"Hey! You look like someone who knows a bit about {sCardName}!");
			add("You think you know your stuff?");
			add("Well, let's see about that!");
			add($"Come back to me when you can prove you've collected {n_Required} shiny cards, and I'll consider playing against you!")
				.action_Set(cAction.crQuest_Start(mQuestRelated));
		}

		else if (questCheck(mQuestRelated,0) == true)
		{
			add($"Ha! You again! Wanting to talk about {sCardName}?");
			add($"Let's see... I asked you to go and collect {n_Required} shiny cards...");
			hideDialogueBox();
			wait(0.1f);
			// The card check runs while the dialogue is being built. For example, with 70 or more
			// shiny cards the success branch is chosen, and its last line sets stage 1.
			if (card_HasPlayerGotShinyCards(n_Required) == true)
			{
				add($"Er.. Wow, you... You really did it!");
				add($"I can't believe you collected that many! That's truly remarkable!");
				add($"Well, I think you deserve a little reward for your skill!");
				add($"Here, take this! And we should play {sCardName} together sometime!")
					.action_Set(cAction.crQuest_Set(mQuestRelated,1));
			}
			else
			{
				add($"Well, it looks like you're not even close!");
				add($"Collecting {n_Required} shiny cards is no easy task! You will need to beat a lot of people to do that!");
				add($"Good luck!");
			}
		}
		else
		{
			add($"Thank you again for showing me your card collection!");
			add($"It really was amazing to see someone collect that many shiny cards!");
			add($"We should play {sCardName} sometime!");
		}
	}

	/// <summary>
	/// Returning true means the lines added here are shown in place of the generic card-game
	/// dialogue. Returning false lets the generic dialogue run.
	/// </summary>
	public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
	{
		string sCardName = cLanguage.CARDGAME_NAME.mNameWithColor;
		cCardInventory_Player cInv_Player = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
		cCardInventory_CharacterUnique cInv_Other = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
		// Without a finished quest the player gets a refusal and no game.
		if(questComplete() == false)
		{
			add("Er, I'm not really up for playing against someone unless I know they have some good cards for me to win!");
			add("Prove you've got some good cards, and then we'll play!");
			return true;
		}
		return false;
	}
}
