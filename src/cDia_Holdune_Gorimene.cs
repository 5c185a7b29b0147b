/// <summary>
/// Builds a village elder's card-game dialogue, with a quest that must be finished before the
/// character will play. Entry ignores schedule states. After the revive check, the quest stage
/// picks the lines: the quest starts on the first talk and moves to stage 1 once the player has
/// beaten a given opponent in another settlement. The card-game override runs before the generic
/// card-game dialogue and blocks it until the quest is complete.
/// </summary>
public class cDia_Holdune_Gorimene : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            @add("What this? Death? Unheard of! No, it can't be!");
            return;
        }

        cPOIData poiData_Rhunden = DBPOITQ.rSettlement_Rhunden;

        // The coloured card-game name is read once and inserted into many lines.
        string cardGameName = cLanguage.CARDGAME_NAME.mNameWithColor;

        if (questNotStarted(mQuestRelated))
        {
            @add("What's this? Ghosts? Spirits?");
            @add("I don't have time for that kind of chat, I'm the important village elder of " + DBPOITQ.rSettlement_Holdune.getNameForDialogue() + "!");
            @add("The only thing I care about around here is " + cardGameName + "!");
            @add("You know, the excellent card game that is the most important issue of our world?");

            addPlayer("I have heard of it...");
            @add("Well sure you better have, have done!");
            @add("What's this? You feel like playing against me?");
            @add("Well, I'll play you! I'll play anyone! That is, as long as they show me they're worthy enough...");
            @add("Come back when you have beaten EVERYONE within " + poiData_Rhunden.getNameForDialogue() + ", and we'll discuss our own game of " + cardGameName + "!")
            .action_Set(cAction.crQuest_Start(mQuestRelated));

            return;
        }

        if (questCheck(mQuestRelated, 0))
        {
            @add("What's this? Things unrelated to " + cardGameName + "?");
            @add("You know I don't have time for anything other than cards!");
            @add("So, let's have a look about your win-streak then...");

            // Beating everyone is tested by a single win: card_HasBeaten is asked about one named
            // character in that settlement, not about each opponent there.
            if (card_HasBeaten(poiData_Rhunden, DBCharacterTQ.rRhunden_SizeableJohn))
            {
                @add("What's this? You... You really beat everyone within " + poiData_Rhunden.getNameForDialogue() + "?");
                @add("Wow! Now that's an important issue!");
                @add("Tell you what, I'd be happy to play " + cardGameName + " against someone like you!");
                @add("Maybe you can even win my shiny cards! That would be an accomplishment! Haha!");
                @add("This is what I LIVE for!")
                .action_Set(cAction.crQuest_Set(mQuestRelated, 1));
                return;

            }
            else
            {
                // On failure the quest stays at stage 0, so the next talk repeats this check.
                @add("What's this? You haven't beaten everyone in " + poiData_Rhunden.getNameForDialogue() + " yet?");
                @add("Well, aside from that " + DBCharacterTQ.rRhunden_SizeableJohn.getName() + " fellow of course...");
                @add("Get back to " + poiData_Rhunden.getNameForDialogue() + " and play " + cardGameName + "!");
                @add("Over and over again! Until you WIN!");
                return;
            }

        }

        // Any stage past 0 lands here, since the earlier branches return.
        @add("Ah! There you are! Card warrior. You absolute " + cardGameName + " champion!");
        @add("We should play sometime! After all, that is the most important issue for " + DBPOITQ.rSettlement_Holdune + "!");
        @add("Let's PLAY " + cardGameName + " come on!!");
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string cardGameName = cLanguage.CARDGAME_NAME.mNameWithColor;

        // Returning true stops the generic card-game dialogue from running, so until the quest is
        // complete the player only hears this refusal. Once the quest is complete, returning false
        // lets the generic flow take over.
        if (!questComplete()) {
            @add("What's this? You want to play "+cardGameName+", with someone, like ME?");
            @add("Well, that's not going to happen!");
            @add("You need to prove yourself first!");
            return true;
        }

        return false;
    }
}
