using UnityEngine;

public class cDia__MQ_Erthil : cDia
{
	protected override void diaConstruct_Entry()
    {
        string lLORD = DBCharacterTQ.rLorwyck_KingLorwyck.getName();
        string lrContinent = cLanguage.CONTINENT_NAME.getName_WithColor();

		// Repeat visits skip to the closing lines. Both paths end by requesting cutscene 5.
		if( character_SpokenToAlready() )
		{
            add("You're back again? Persistent mortal... However foolish you must be...");
            add("You will not get in my way!");
            add("The "+DBCharacterTQ.rSireOfDeath.getName()+" grows strong!").action_Set(cAction.crCutsceneRequestSimpleID(5));

            return;
		}

        add(lLORD+" lies beyond this gate...");
        add("I must recover to my full strength before perusing the King.");
        add("As we speak, my strength is returning...");
        // Hides the box and pauses before the dialogue goes on to address the player.
        hideDialogueBox();
        wait(0.1f);
        add("But you...");
        add("I've been sensing your presence for a while now.");
        add("You have grown strong, but your efforts are futile...");
        add( "The prophecy is unfolding, the lands of "+lrContinent+ " will be destroyed!");
        add("Do not get in my way, " + lLORD+" must die!");
        addPlayer("I cannot let you destroy "+lrContinent+"! Stop at once!");
        add("Foolish mortal...");
        add("You will not get in my way!");
		add("The "+DBCharacterTQ.rSireOfDeath.getName()+" grows strong!").action_Set(cAction.crCutsceneRequestSimpleID(5));

    }   
}
