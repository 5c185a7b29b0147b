/*
 * Chooses a weapon seller's lines from the daily schedule. It checks the revived, working, home,
 * leisure and three walking states in that order and returns after the first match. At work the
 * player gets a choice between the shop and goodbye.
 */
using UnityEngine;
using UnityEngine.Events;

public class cDia_Rhunden_Firsteph : cDia
{
	/* PROTECTED METHODS ------------------------------ */
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived() == true)
		{
			add("Argh, what a traumatic experience.");
			return;
		}
		// Work is the only state that opens the shop, so outside working hours no trade is
		// offered.
		if (character_IsAtWork() == true)
		{
			add("Fine wares for sale, all the time!");
			add("Well, unless I'm closed...");
			// There is no quest option here, only the shop and goodbye, each followed by the same
			// farewell line.
			choice_Setup(out cDiaNode n_Choice, "What can I do for you?", false);
			addChoice_Shop(n_Choice, mShopRelated);
			addChoice(n_Choice, "Goodbye.");
			add("Come back again soon!");
			return;
		}
		if (character_IsAtHome() == true)
		{
			add("I sell weapons at my shop, you should come by sometime!");
			add("Unless you just want a sell a bunch of stuff without every buying anything...");
			add("I will oblige but, that's not very nice of you.");
			return;
		}
		if (character_IsAtLeisure() == true)
		{
			add("Takes one to know one!");
			add("...Oh, sorry, I thought you were someone else...");
			add("Sorry about that... Unless, you were thinking bad things about me?");
			add("In that case, I stand by what I said.");
			addPlayer("Okay.");
			return;
		}
		if (character_IsWalking_ToWork() == true)
		{
			add("A gentle stroll is just what everyone needs!");
			add("Especially if they've got a hard day's work ahead of them!");
			return;
		}
		if (character_IsWalking_ToHome() == true)
		{
			add("On my way home, la la la-la la.");
			add("I'm trying to figure out how to make that rhyme...");
			return;
		}
		if (character_IsWalking_ToLeisure() == true)
		{
			add("A wonderful day, the skies bless us once again.");
			add("Don't take it for granted, make every day count!");
			return;
		}
	}
}
