/*
 * Shows three fixed sound lines from a pet, with no conditions.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Pet_Cat_Dango : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		add("Eeeeee!");
		add("Eeee! eeeee! eee!");
		add("Eeeeeee!");
	}
}
