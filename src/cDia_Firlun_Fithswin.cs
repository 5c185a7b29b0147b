/// <summary>
/// Builds a gate guard's dialogue for a quest to open a locked gate from the far side. After an
/// early return for a just-revived character, a switch check and the quest state pick one of four
/// branches: reward, first explanation that starts the quest, a repeat with a two-option menu, or
/// thanks.
/// </summary>
public class cDia_Firlun_Fithswin : cDia
{
    protected override void diaConstruct_Entry()
    {
        cPOIData ruinsLauppi = DBPOITQ.rDungeon_LuppiRuins;
        cPOIData firlun = DBPOITQ.rSettlement_Firlun;

        if (character_HasJustBeenRevived())
        {
            add("Ouch... Sorry, I'm in a lot of pain... Ouch...");

            return;
        }

        cCharacterData ashwickGhenril = DBCharacterTQ.rAshwick_Ghenril;
        cCharacterData firlunEstelene = DBCharacterTQ.rFirlun_Estelene;

        // Switch 16 is tested before either explanation branch. While it is set and the quest is
        // not complete, the reward and stage 1 are given straight away.
        if (questNotComplete() && switchCheck(16))
        {
            add("You opened the gate! I can't thank you enough!");
            add("Here, please take this as a reward for your efforts. You deserve it!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
        }
        else if (questNotStarted())
        {
            add("Halt! This gate is locked, you may not enter " + firlun.getNameForDialogue() + "!");

            addPlayer("I have business here, " + ashwickGhenril.getName() + " sent me to see " + firlunEstelene.getName() + ".");

            add("Oh, you're the soldier they sent? If that's true, maybe you can help me.");
            add("You see, the truth is, I've locked myself out, and I'm too ashamed to shout for help.");
            add("I'm supposed to be protecting this gate, you know? The amount of ridicule I'd get if they found out I locked myself out...");

            addPlayer("How can we open the gate?");

            add("Well, I can't really leave this station- but you can!");
            add("The switch for the gate is on the other side, right there! Do you see it?");
            add("There's a secret entrance to the switch room, you can get there by entering " + ruinsLauppi.getNameForDialogue() + " below, and navigating through the caves to the other side.");
            add("...I'd go myself... but I can't leave... Honestly, I would do it, I'm not scared...");

            addPlayer("...I'll go through " + ruinsLauppi.getNameForDialogue() + " and open the gate from the other side. Thank you.").
                action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else if (questNotComplete())
        {
            add("Halt!");
            add("The gate to " + firlun.getNameForDialogue() + " is locked! ... As you can see...");

            cDiaNode choices;
            choice_Setup(out choices, "What do you want?");

            // The lines added after each addChoice follow that option. The first option repeats
            // the route through the ruins; the second only dismisses the player.
            addChoice(choices, "How do I open the gate?!");
            add("The switch for the gate is on the other side, right there! Do you see it?");
            add("You can get on the other side by entering " + ruinsLauppi.getNameForDialogue() + " to the South, and navigating through the caves to find the secret exit.");
            add("...I'd go myself but... Well, it's not because I'm scared or anything...");
            addPlayer("I'll go through " + ruinsLauppi.getNameForDialogue() + " and open the gate from the other side. Thank you.");

            addChoice(choices, "Nothing");
            add("Away with you then!");
            add("... Sorry I didn't mean that...");

        }
        else
        {
            // Reached only when questNotComplete() is false; this line carries no action.
            add("Thanks for helping me with the gate!");
            add("I hope to be as brave and tough as you one day...");
        }
    }
}
