/// <summary>
/// Drives a lost-pet quest for one character with no schedule branches: apart from the revived
/// line, every state runs through the quest stages. Before the quest starts, the request plays and
/// starts the quest on its closing line. At stage 0 or 1, specialCheck_IsWolfNear chooses between
/// the reunion, which hands over to a cutscene event, and a reminder. Later stages get the
/// thank-you lines. The wolf check reads the wolf's linked entity, the camera position and the
/// line-of-sight tiles, so its result depends on where things stand when the dialogue is built.
/// </summary>
public class cDia_Coulstell_Flundy : cDia
{
    /// <summary>
    /// Returns true only if all of these hold, checked in this order: the quest is at stage 1, the
    /// wolf's linked entity exists and is active, it lies within the 4 and 3 range passed to
    /// isInRange around the camera's map position, and its tile is not black for line of sight.
    /// Each failed check returns false straight away.
    /// </summary>
    private bool specialCheck_IsWolfNear()
    {
        if (!this.questCheck(this.mQuestRelated, 1))
        {
            return false;
        }
        cCharacterData wolfData = DBCharacterTQ.rPet_Wolf_Harry;
        // Each link is null-checked before the next is read, so a wolf with no placeholder or
        // entity counts as not near instead of throwing.
        if (wolfData == null || wolfData.mLinkedPlaceholder == null || wolfData.mLinkedPlaceholder.mLinkedEntity == null || !wolfData.mLinkedPlaceholder.mLinkedEntity.mIsActive)
        {
            return false;
        }
        if (!cCamera.mMapPosition.isInRange(wolfData.mLinkedPlaceholder.mLinkedEntity.mMapPosition, 4f, 3f)) //check if close
        {
            return false;
        }
        // The position is cast to int, which truncates toward zero, so an entity at 12.7, 5.2
        // checks tile 12, 5.
        if (cMapManager.getTileSafe_IsLOSBlack((int)wolfData.mLinkedPlaceholder.mLinkedEntity.mMapPosition.mX, (int)wolfData.mLinkedPlaceholder.mLinkedEntity.mMapPosition.mY)) //check that we can see
        {
            return false;
        }
        return true;
    }

    protected override void diaConstruct_Entry()
    {
        //early game help
        if (character_HasJustBeenRevived())
        {
            add("Am I... alive again...?");
            // Returning here skips the quest logic entirely, so a revived character never starts
            // or advances the quest.
            return;
        }
        //items
        cItemData item_friedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        //pois
        cPOIData poi_halstormCastle = DBPOITQ.rDungeon_HalstormCastle;
        //characters
        cCharacterData char_wolfData = DBCharacterTQ.rPet_Wolf_Harry;
        //skills
        cSkillData skill_armourSmith = DBSkillTQ.rCraft_ArmourSmith;
        //status
        //missing wolf
        if (this.questNotStarted(this.mQuestRelated))
        {
            add("Greetings... Adventurer...");
            hideDialogueBox();
            add("!");
            add("Hey! I don't suppose you're travelling near " + poi_halstormCastle.getNameForDialogue() + "?");
            add("It's just...");
            add("My pet wolf and I became separated near there and he's not come come since...");
            addPlayer("You've lost your pet wolf?");
            add("Well, yes basically... We were both out scavenging, when a monster startled us...");
            add("My wolf tried to chase the monster but I was frozen in panic... I'm really ashamed to say it but, I fled the scene.");
            add("I ran so fast I didn't look back, all I could think about was succumbing to that vile creature...");
            add("...But I do miss my wolf so much, and I can't find him anywhere...");
            add("I fear the worst... That he may be truly gone from this world...");
            addPlayer("What is the wolf's name?");
            add("His name is " + char_wolfData.getName() + "... " + char_wolfData.getName() + " the wolf. Please... Take this, it's his favourite toy...");
            add("If you show him the toy, he may follow you... Then just bring him back here!");
            add("...That is, if you find him...");
            addPlayer("I'll have a look around " + poi_halstormCastle.getNameForDialogue() + " for " + char_wolfData.getName() + ".");
            add("Thank you so much... You are a hero...")
                .action_Set(cAction.crQuest_Start(this.mQuestRelated));
        }
        //after wolf revealed, but still missing
        else if (this.questCheck(this.mQuestRelated, 0) || this.questCheck(this.mQuestRelated, 1))
        {
            add("I don't.. suppose... there's any good news...?");
            // At stage 0 this always falls through to the reminder, because the wolf check
            // requires stage 1.
            if (this.specialCheck_IsWolfNear())
            {
                add("...!");
                add(char_wolfData.getName() + " the wolf!!!! You're back!!!");
                add("Ohhh where have you beeeen? Silly thing!");
                this.hideDialogueBox();
                this.wait(0.3f);
                add(char_wolfData.getName() + "! " + char_wolfData.getName() + "!!! I'm so happy to see you!");
                add("I'm so sorry I left you... I was so scared...");
                add("Arooo!", char_wolfData);
                add("You forgive me??");
                add("Aroooooooooo!", char_wolfData);
                add("Oh wow... " + char_wolfData.getName() + " forgives me..! Today truly is a remarkable day!");
                add("Thank you so much, " + this.playerName() + ", you have truly blessed our lives...");
                add("I can't thank you enough but... please take this as a token of my appreciation...");
                // No quest action is set on these reunion lines, so whatever follows the reunion
                // is left to this cutscene event.
                this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___COULSTELL_WOLF_STAY);
            }
            else
            {
                add("...I suppose not...");
                add("If you happen to find " + char_wolfData.getName() + " the wolf, please bring him home...");
                add("We became separated near " + poi_halstormCastle.getNameForDialogue() + "...");
                addPlayer("I'll have a look...");
            }
        }
        else
        {
            add("Thank you so much for reuiniting me with " + char_wolfData.getName() + "!");
            add("I'll never let him out of my sight again!");
            add("You have my respect, " + this.playerName() + ", may the odds be forever with you!");
        }
    }
}
