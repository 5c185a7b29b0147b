/*
 * A pet cat that, at quest stage 0, exchanges lines with the player and then queues a follow
 * cutscene event. At any other stage it only meows.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Pet_Cat_Max : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		// Stage 0 triggers the follow sequence. This uses the single-argument questCheck rather
		// than mQuestRelated.
		if(questCheck(0) == true)
		{
			add("Meow...");
			add("Meow...?");
			add("....MeoW!!!");
			addPlayer("Silly thing, follow me!");
			add("Meowwwww okay.");
			addPlayer("...?");
			// The event is added last so that it comes after the exchange it concludes.
			addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___LORWYCK_STEEPHCAT_MAX_FOLLOW);
		}
		else
		{
			add("...Meeeeowww!");
			add("Mow...");
		}
	}
}
