/*
 * Delivers a ghost's confession as part of a quest. Before the quest starts it only murmurs the
 * brother's name. At stage 0 it tells the mine-collapse story, sets stage 1 and queues a cutscene
 * event for its departure. At any later stage no lines are added at all.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Misc_LostBrother : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		cItemData i_Property = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData d_Property = DBPOITQ.rDungeon_YorgunMine;
		cCharacterData c_Property = DBCharacterTQ.rElmson_Esrell;
		cSkillData s_Property = DBSkillTQ.rCraft_ArmourSmith;

		// There is no revival check here, unlike the other characters.
		if (questNotStarted(mQuestRelated) == true)
		{
			// The character's name is repeated without punctuation between the calls, so each
			// repetition is a separate line.
			add($"{c_Property.getName()}.... ");
			add($".......{c_Property.getName()}....");
		}
		else if (questCheck(mQuestRelated,0) == true)
		{
			add($"{c_Property.getName()}...");
			add($"... You know... {c_Property.getName()}...?");
			addPlayer($"{c_Property.getName()} has been asking about your disappearance... I can see things did not end well for you...");
			add($"Please... tell them... my story...");
			add($"It was all my fault... I am so sorry... My soul lingers here... desperately holding onto this realm... To tell the events that happened...");
			addPlayer($"What happened?");
			add($"It was... all my fault...");
			add($"I was striking the stone... which was near a pillar... I wasn't concentrating...");
			add($"I hit the pillar... It was an accident.... The roof began to give way...");
			add($"I held the rocks with all my strength...");
			add($"I shouted for people to get out whilst they could...");
			add($"Some people escaped...");
			add($"But I had to let go, I couldn't hold it any longer...");
			add($"Me and 5 others... Trapped in this tomb... to die...");
			add($"It was all my fault... Please... I must leave this realm... Tell {c_Property.getName()} that I'm sorry...");
			// Stage 1 is set on the last line, so the story is counted as told only when the
			// player reaches its end.
			add($"Please forgive me...")
				.action_Set(cAction.crQuest_Set(mQuestRelated, 1));
			// The cutscene event is added after the final line. Going by its name it handles the
			// ghost leaving, and the lines add no other way out.
			addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___LOSTBROTHER_LEAVE);
		}
	}
}
