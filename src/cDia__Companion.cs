using System.Linq;
using UnityEngine;

public class cDia__Companion : cDia
{
	protected override void diaConstruct_Entry()
	{
		cPOIData lPOI = DBPOITQ.rDungeon_FortHinuol;
		// Once the quest reaches step 1 the companion has joined, and this dialogue adds nothing.
		if (!questCheck(mQuestRelated, 1))
		{
			// Switch 648 means the gate is open. The quest state then picks between thanks with no
			// prior request and thanks after the request.
			if (switchCheck(648))
			{
				if (questNotStarted(mQuestRelated))
				{
					addCompanion("Hey, I was trapped in here, did you just open that gate?");
					addCompanion("Thank you, you've really saved my life...");
					addPlayer("It wasn't a problem, who are you?");
					addCompanion("I don't really remember my name...");
					addCompanion("The truth is, I'm a bit of a wandering lost soul~ I was searching for a purpose in life when I became trapped in this room.");
					addCompanion("I don't remember my past, and I don't really have any direction....");
					addCompanion("Hey... if you want, I can help you on your adventure?");
                    // Both open-gate paths set step 1 directly, which also covers a quest that was
                    // never started.
                    addCompanion("I'm not an adept swordsman, but give me a weapon and I'm sure I can learn!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
                }
				else
				{
                    addCompanion("Hey, you did it!");
                    addCompanion("You found a way through " + lPOI.getNameForDialogue() + " just to get me out?");
                    addPlayer("It was no problem, who are you?");
                    addCompanion("I don't really remember my name...");
                    addCompanion("The truth is, I'm a bit of a wandering lost soul~ I was searching for a purpose in life when I became trapped in this room.");
                    addCompanion("I don't remember my past, and I don't really have any direction....");
                    addCompanion("Hey... if you want, I can help you on your adventure?");
                    addCompanion("I'm not an adept swordsman, but give me a weapon and I'm sure I can learn!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
                }
            }
            else
            {
                if (questNotStarted(mQuestRelated))
                {
                    addCompanion("Hey, you there...");
                    addCompanion("Can you help me out?");
                    addCompanion("I've got myself trapped in this room as the entrance has collapsed! ");
                    addCompanion("I think there's a way to open the gate that separates us, but I can't quite see.");
                    addPlayer("Yes, there seems to be a switch to open the gate, but it seems blocked off from this side. How can I get to it?");
                    addCompanion("Ah! Well, I'm not sure but I think there are tunnels from " + lPOI.getNameForDialogue() + " that run underneath us, there may be another entrance from there.");
                    addCompanion("If you can find a way to the switch from " + lPOI.getNameForDialogue() + ", I'll be forever in your debt!");
                    // The quest starts only when the player agrees here.
                    addPlayer("I'll see what I can do.").action_Set(cAction.crQuest_Start(mQuestRelated));
                }
                else
                {
                    addCompanion("Hey, you there...");
                    addCompanion("Can you help me out?");
                    addCompanion("I think there's a way to open the gate that separates us, but I can't quite see.");
                    addCompanion("If you can find a way to the switch from " + lPOI.getNameForDialogue() + ", I'll be forever in your debt!");
                }
            }
        }
    }
}
