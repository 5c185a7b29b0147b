/*
 * Builds entry dialogue for a quest asking for 15 of itemToBring, and ties the card game to that
 * quest. Unless the speaker was just revived, quest state picks the lines. If the quest is not
 * started, the pitch is queued with hideDialogueBox called partway through, and the last line
 * starts the quest. At stage 0, a player holding 15 hands them over and the quest moves to stage
 * 1; otherwise the request repeats. Any other state thanks the player. The card-game override
 * returns true with a refusal until the quest is complete, then false.
 */
using System;
using UnityEngine;

 
public class cDia_CardNPC_Flonyrin : cDia
{
    protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived()) {
			add("What did you do to me??", null);
			add("Sorry... Please let me rest...", null);
		} else {
            cItemData itemToBring = DBItemTQ.rNaricScale;
            // Used by both the item check and the request text, so changing it keeps the two in
            // step.
            int itemQuant = 15;
            cPOIData dungeonToLook = DBPOITQ.rDungeon_YorgunMine;
            cCharacterData shouldKnowFrom = DBCharacterTQ.rFirlun_Hoppson;
            cSkillData shouldUnlockByDoingThis = DBSkillTQ.rCraft_ArmourSmith;

            if (questNotStarted ()) {
                add("I'm out here trying to get a bit closer to " + DBEntityTQ.de_Naric.mName + " creatures!", null);
                add("I think there's a bunch of them down South...", null);
                add("I'm just trying to work up the courage to go down there...", null);

                add("Hmm... Although, maybe I'm not cut out for this.", null);
                hideDialogueBox();

                add("Tell you what, if you bring me " + itemToBring.getName(itemQuant) + ", I'll pay you well for them!", null);
                add ("Those scales are all I need really...", null).action_Set(cAction.crQuest_Start(mQuestRelated));
            } else if (questCheck (mQuestRelated, 0)) {

                if (item_HasGot(itemToBring, itemQuant))
                {
                    add("Oh, you found those " + DBEntityTQ.de_Naric.mName + " creatures?", null);
                    add("That's great! And... I don't suppose... you brought " + itemToBring.getName(itemQuant) + "?", null);
                    addPlayer ("Here they are!");
                    add ("Ah! Amazing work!", null);
                    add ("That's just what I needed!", null);
                    add ("Thank you... ", null);
                    add ("Here... I'm afraid I don't have any " + currency() + ", but I hope these items will suffice as payment!", null).action_Set (cAction.crQuest_Set(mQuestRelated, 1));
                }
                else
                {
                    add("Did you manage to find those " + DBEntityTQ.de_Naric.mName + " creatures?", null);
                    add("They live down to the South of here I think...", null);
                    add("If you bring me " + itemToBring.getName(itemQuant) + ", I'll pay you well for them!", null);
                }
            } else {
				add ("Thanks again for helping me collect those scales!", null);
				add ("They're absolutely fascinating!", null);
			}
		}
    }
    

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        String cardGameName = cLanguage.CARDGAME_NAME.mNameWithColor;

        cCardInventory myCards = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        cCardInventory theirCards = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;

        if (!questComplete())
        {
            add("Ah, I don't really want to play "+ cardGameName + " right now sorry...", null);
            add("Maybe if you can help me out, I'll have time to play after!", null);

            return true;
        }
        return false;
	}
}
