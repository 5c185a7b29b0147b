/*
 * Shows four fixed pet lines, then a puzzled reply from the player.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Pet_Cat_Flewfie : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		add("Meow!");
		add("...Mewoww!");
		add("I'm going to space one day! I'm going on an adventure..!");
		add("Meeeow!");
		addPlayer("...!?");
	}
}
