/*
 * Gives a guard one short line after being revived and two warning lines at any other time.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Lorwyck_Wruen : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived() == true)
		{
			add("Fall... Did I fall?");
			return;
		}

		add("Stand back, keep your distance from the Royal Guard.");
		add("Don't agitate me...");
	}
}
