/*
 * Speaks one line after a revival, and otherwise three lines about the blocked northern gate.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Lorwyck_Ylondor : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		// Revival takes priority and ends the dialogue early.
		if(character_HasJustBeenRevived() == true)
		{
			add("No, it cannot be...");
			return;
		}

		add($"Most of the Northern region is blocked off by a big gate...");
		add($"I don't think anyone even knows how to get through the gate anymore, a long lost secret?");
		add($"Hmm... Probably a good thing anyway, that gate also keeps out all the big monsters beyond it!");
	}
}
