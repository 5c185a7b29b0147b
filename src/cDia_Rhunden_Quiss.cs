/// <summary>
/// Rewards players whose Magic Destruction skill has reached level 30. The first visit starts the
/// quest. At stage 0, specialCheck_SkillCheck decides between setting stage 1 and an encouragement
/// to train. Any later stage gets a closing thank-you, and a revived character gets one line and
/// stops.
/// </summary>
public class cDia_Rhunden_Quiss : cDia
{
	/// <summary>
	/// Reads the player's Magic Destruction entry by its database index, after checking that the
	/// player entity and its data exist. A missing player gives false. Level 29 gives false and
	/// level 30 gives true.
	/// </summary>
	public bool specialCheck_SkillCheck()
    {
		if (cDialogueManager.mSource_PlayerEntity != null &&
			cDialogueManager.mSource_PlayerEntity.mPlayerData != null &&
			cDialogueManager.mSource_PlayerEntity.mPlayerData.mSkill[DBSkillTQ.rMagicDestruction.mIndexInDatabase].mLevel >= 30)
			return true;

		return false;
    }

	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			add("Ouch, my stomach really hurts... Please come back another time...");
			return;
		}

		cItemData foodItem = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData dungeon = DBPOITQ.rDungeon_YorgunMine;
		cCharacterData rhugden_Cadty = DBCharacterTQ.rRhunden_Cadty;
		cSkillData foodSkill = DBSkillTQ.rMagicDestruction;



		if (questNotStarted(mQuestRelated))
		{
			add("Hello there! Myself and " + rhugden_Cadty.getName() + " have dedicated ourselves to helping needy adventurers.");
			add("We realise we are all in a dire situation, and we have to rely on those stronger than ourselves to save our lands.");
			add("That being said, you will need to prove your might.");
			// The quest starts on this final line of the introduction.
			add("Check back with me if you can show that you have a great understanding of " + foodSkill.getName() + " combat, and I'll give you a few items for your journey!").action_Set(cAction.crQuest_Start(mQuestRelated));

			return;
		}
		if (questCheck(mQuestRelated, 0))
		{
			add("Hello... Let's check your " + foodSkill.getName() + " proficiency...");

			// The skill is read when the dialogue is built, so training mid-conversation does not
			// change the outcome.
			if (specialCheck_SkillCheck())
			{
				add("Oh! It seems like you qualify for our little reward scheme!");
				add("You definitely show great promise to be a strong warlock!");
				addPlayer("Thank you.");
				add("Here, take these items to aid you on your quest.");
				add("We are putting all our hope into people like you...");
				// Stage 1 is set only on this last success line, and it routes later visits to the
				// closing lines below.
				add("Please... Save us all...").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
				return;
			}
			else
			{
				add("Ah, it seems like you aren't too well versed in " + foodSkill.getName() + " sorry...");
				add("If you manage to train this combat skill more, please check back with me for a reward!");
				return;
			}
		}



		// Reached once the quest has moved past stage 0.
		add("Hello adventurer! I hope those items I have you proved useful!");
		add("We are all counting on you!");

	}
}
