/*
 * A pet wolf that, at quest stage 0, is coaxed with a named toy item and then queues a follow
 * cutscene event. At any other stage it only howls.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Pet_Wolf_Harry : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		// Used only for its display name in the player's line.
		cItemData i_PropertyToy = DBItemTQ.rQuestItem_WolfToy;
		if (questCheck(0) == true)
		{
			add("Arrooo! Arrooooooooo!!!");
			add("Arrrooooo!");
			addPlayer($"Do you see this {i_PropertyToy.getName()}? What's this? Do you want it?");
			add("Arroo Arrooooo!!! ARroooooooOOOOOO!!!");
			addPlayer("Here! Now follow me!");
			add($"Arooo! Okay!");
			addPlayer("...!?");
			// The follow event is queued after the exchange, which presumably starts the wolf
			// following the player.
			addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___COULSTELL_WOLF_FOLLOW);
		}
		else
		{
			add("Arroo..! Arroooo...!!!");
			add("Arrooo......");
		}
	}
}
