/*
 * Builds an entry dialogue and intercepts the card-game prompt once. Unless the speaker was just
 * revived, it always opens with two warning lines, then follows a quest to collect ten of reqItem.
 * The quest branches are checked in order. If the quest is not started, the request is queued and
 * its last line starts the quest. If it is not complete and the player holds ten, the thanks are
 * queued and the quest is set to stage 1. If it is not complete without them, the request repeats.
 * A complete quest adds nothing after the warnings.
 */
using System;
using UnityEngine;

public class cDia_Ashwick_Blonir : cDia
{
    protected override void diaConstruct_Entry() {
         
        if (character_HasJustBeenRevived())
        {
            add("I failed...");
        }
        else
        {

            {
                add("You're going outside? Be careful, there's monsters around these parts.");
                add("Make sure you have weapons and armour equipped... And take plenty of supplies!");

            }

            cItemData reqItem = DBItemTQ.rSnakeSkin_Green;
            cEntityData enemiesEntityData = DBEntityTQ.de_Snake_Green;
            cPOIData dungeonSaveInfo = DBPOITQ.rDungeon_SerpentPit;

            if (questNotStarted())
            {
                add("If you wanted to help me... I could to with a hand keeping control of some pesky snakes nearby");
                add("If you bring me " + reqItem.getName_WithQuantity(10) + ", I'll give you a nice reward!");
                add("You can find " + dungeonSaveInfo.getNameForDialogue() + ", to the South-West of here!").action_Set(cAction.crQuest_Start(mQuestRelated));
            }
            else if (questNotComplete() && item_HasGot(reqItem, 10))
            {
                add("You found " + reqItem.getName_WithQuantity(10) + "!? Well done!");
                add("That really helps me keep on top of things around here!");
                add("I said I'd give you a reward, right? Here, take this! And thank you!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            }
            else if (questNotComplete())
            {
                add("If you wanted to help me... I could to with a hand keeping control of some pesky snakes nearby");
                add("If you bring me " + reqItem.getName_WithQuantity(10) + ", I'll give you nice reward!");
                add("You can find " + dungeonSaveInfo.getNameForDialogue() + ", to the South-West of here!");
            }


        }
         
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        cUtil.log("DBTutorialTQ.mCardAshwick.mState = " + DBTutorialTQ.mCardAshwick.mState);

        // The flag is written directly, not through setState, before any lines are queued. Later
        // calls therefore return false and leave the generic card dialogue to run.
        if (DBTutorialTQ.mCardAshwick.mState != DBTutorialTQ.CARDASHWICK_DONE)
        {
            String cardGameName = cLanguage.CARDGAME_NAME.mNameWithColor;
            DBTutorialTQ.mCardAshwick.mState = DBTutorialTQ.CARDASHWICK_DONE;
            add("Hey! You there! Before you head out, let's play a game of " + cardGameName + "!");
            add("I've played everyone in the village, except you! Let's go!");

            // Without enough cards for a match, the action on the third line gives starter cards
            // before the card-game cutscene event. Otherwise the event is queued straight away.
            if (!cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory.hasEnoughCardsForMatch())
            {
                add("You don't have enough cards? Well, that's too bad...");
                add("...But I want to play so much I'll just give you some! Here!");
                add("...Now let's play "+ cardGameName + "!").action_Set(cAction.crCardGame_GiveStarterCards());
                addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
            }
            else
            {
                addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
               
            }
            return true;
            
        }

        return false;
    } 

}
