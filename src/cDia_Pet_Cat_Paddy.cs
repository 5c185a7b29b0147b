/*
 * Shows pet lines, with the dialogue box hidden between the second and third.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Pet_Cat_Paddy : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		add("Mow.. Mow Mow...");
		add("Mooooow!");
		// No wait follows this hide call, unlike other dialogues that pair the two.
		hideDialogueBox();
		add("...Mow...");
	}
}
