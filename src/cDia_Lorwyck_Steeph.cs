/*
 * Runs a lost-pet quest for the cat rPet_Cat_Max. The first talk starts the quest. At stage 0 or 1
 * a choice offers a handover only when specialCheck_IsMaxNear finds the cat in view, and that
 * handover ends in a cutscene event rather than a quest-stage change here. Any other stage gets
 * thanks, and the card-game hook refuses play until the quest is complete.
 */
using System.Linq;

public class cDia_Lorwyck_Steeph : cDia
{
    /// <summary>
    /// Returns true only when every test passes in order: the quest is at stage 1, the cat's
    /// placeholder is linked to an active entity, that entity is near the camera, and its tile is
    /// not line-of-sight black.
    /// </summary>
    private bool specialCheck_IsMaxNear()
    {
        // Stage 0 fails here, so during stage 0 the Here he is! option is never offered.
        if (!this.questCheck(this.mQuestRelated, 1))
        {
            return false;
        }
        cCharacterData rPet_Cat_Max = DBCharacterTQ.rPet_Cat_Max;
        // Each link is null-checked before it is used, so a cat whose entity is absent or inactive
        // makes the method return false.
        if (rPet_Cat_Max == null || rPet_Cat_Max.mLinkedPlaceholder == null || rPet_Cat_Max.mLinkedPlaceholder.mLinkedEntity == null || !rPet_Cat_Max.mLinkedPlaceholder.mLinkedEntity.mIsActive)
        {
            return false;
        }
        // Range is measured from the camera's map position, with 4 and 3 as the two limits passed
        // to isInRange.
        if (!cCamera.mMapPosition.isInRange(rPet_Cat_Max.mLinkedPlaceholder.mLinkedEntity.mMapPosition, 4f, 3f))
        {
            return false;
        }
        // The coordinates are truncated to ints to pick the tile, so a cat at (12.7, 5.2) checks
        // tile (12, 5).
        if (cMapManager.getTileSafe_IsLOSBlack((int)rPet_Cat_Max.mLinkedPlaceholder.mLinkedEntity.mMapPosition.mX, (int)rPet_Cat_Max.mLinkedPlaceholder.mLinkedEntity.mMapPosition.mY))
        {
            return false;
        }
        return true;
    }

    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("Oh no... What happened?", null);
            return;
        }
        _ = DBItemTQ.rCooking_FriedRatTailSalad;
        cPOIData rDungeon_VlaksForrest = DBPOITQ.rDungeon_VlaksForrest;
        cCharacterData rPet_Cat_Max = DBCharacterTQ.rPet_Cat_Max;
        _ = DBSkillTQ.rCraft_ArmourSmith;
        if (this.questNotStarted(this.mQuestRelated))
        {
            this.add("*sniff*", null);
            this.add("*weep*", null);
            this.add("Oh... Hello...", null);
            this.add("Sorry, I'm just a little upset...", null);
            this.addPlayer("What's the matter?");
            this.add("Oh its... uhm, *sniff*.. It's just... My cat " + rPet_Cat_Max.getName() + " has been missing for a few days and I can't find him...", null);
            this.add("And I can't go out too far to look for him so I'm just... stuck...", null);
            this.add("And I'm really scared something bad has happened to him...", null);
            this.addPlayer("Do you know where he might have went?");
            this.add("Uhm.. No.. Not really...", null);
            this.add(string.Concat(new string[] { "I mean... He is attracted to ", rDungeon_VlaksForrest.getNameForDialogue(), " for some reason... uhm, he might have gotten trapped in there... Maybe..." }), null);
            this.add("Please, if you find him... Please bring him back to me...", null);
            this.addPlayer("I will.").action_Set(cAction.crQuest_Start(this.mQuestRelated, null));
            return;
        }
        // Both stages enter this branch, so the not-found text plays at either stage.
        if (this.questCheck(this.mQuestRelated, 0) || this.questCheck(this.mQuestRelated, 1))
        {
            this.add("Hello... Uhm... I don't suppose... My cat...", null);
            cDiaNode node;
            this.choice_Setup(out node, "Did you find " + rPet_Cat_Max.getName() + "?", false, null);
            if (this.specialCheck_IsMaxNear())
            {
                this.addChoice(node, "Here he is!");
                this.add("Oh my...! " + rPet_Cat_Max.getName() + "!!! OOOHHH!", null);
                this.add("HEELLOOOO STOOOOPIDDD!", null);
                this.add("Oh " + rPet_Cat_Max.getName() + " where have you beeeen stupid?", null);
                this.add("Hello stupid!", null);
                this.add("Awww stupid!", null);
                this.add("You've made me worry sickk!!", null);
                this.add("Ohhhhh hello stoopid!! Stooopeed!", null);
                // Hides the box and waits one second before the apology line.
                this.hideDialogueBox();
                this.wait(1f);
                this.add("Erm.. Sorry about that! I was just excited to see " + rPet_Cat_Max.getName() + "!", null);
                this.add("Wow... Thank you so much for bringing him home! I can't thank you enough!", null);
                this.add("Here... I know it's not much but... Please, accept this as a token of my appreciation...", null);
                // This branch contains no crQuest_Set, so the outcome is left to this cutscene
                // event.
                this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___LORWYCK_STEEPHCAT_MAX_STAY);
            }
            this.addChoice(node, "Not yet...");
            this.add("Oh... no... Oh Nooo!", null);
            this.add("Sorry... Maybe I'm just overreacting... I'm so scared for him...", null);
            this.add("If you happen to find my missing cat " + rPet_Cat_Max.getName() + ", please bring him home...", null);
            this.add("He might be in " + rDungeon_VlaksForrest.getNameForDialogue() + "... Maybe... I don't know...", null);
            return;
        }
        // Reached only when the quest is neither not-started nor at stage 0 or 1.
        this.add("Hello stupid!", null);
        this.add("Oops, sorry, I thought you were one of my cats...", null);
        this.add("Hello " + this.playerName() + "!", null);
        this.add("Thanks so much for finding my cat! He means the world to me!", null);
        this.add("You really saved my heart from breaking, thank you!", null);
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string mNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        _ = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        _ = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        // Returns true after its refusal while the quest is incomplete, and returns false once it
        // is complete.
        if (!this.questComplete())
        {
            this.add("Ohh I don't want to play " + mNameWithColor + " right now...", null);
            this.add("Not whislt I'm missing my stupid " + DBCharacterTQ.rPet_Cat_Max.getName() + "!", null);
            this.add("Please help me...", null);
            return true;
        }
        return false;
    }
}
