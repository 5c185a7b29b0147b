/*
 * A static state machine runs conversations between the player and characters. dia_Request records
 * the player and character, pauses the game timer and sets STATE_REQUESTING_NEW_DIA. updateManual
 * runs once per frame and moves the state forward. dia_ProcessCurrent acts on the node in
 * cDia.mDiaNode_CurrentPlaying according to its type: text and choice nodes go to the dialogue
 * window, shop and bank nodes hand off and end the dialogue, and wait, hide and cutscene nodes
 * park the machine until updateManual or an outside call resumes it through
 * dia_Flow_RequestContinue. dia_HandleComplete runs the queued actions and lets the state settle
 * to inactive once the window has closed.
 */
using UnityEngine;

public class cDialogueManager
{
    /// <summary>
    /// This is the initial value until the first state_Set, and isActive treats it the same as
    /// STATE_INACTIVE.
    /// </summary>
    public const int STATE_NULL = -1;
    public const int STATE_INACTIVE = 0; //gui hidden, not doing anything
    public const int STATE_REQUESTING_NEW_DIA = 1; //a new dialogue is being requested, start fading gui out
    public const int STATE_PROCESSING_CURRENT = 2;
    /// <summary>
    /// In this state updateManual counts mWaiting_TimeLeft down and continues the dialogue when it
    /// reaches zero.
    /// </summary>
    public const int STATE_WAITING = 3;
    /// <summary>
    /// dia_HandleComplete sets this state, and updateManual switches to STATE_INACTIVE once the box
    /// is no longer visible.
    /// </summary>
    public const int STATE_SETINACTIVE_ONCE_DIALOGUE_WINDOW_CLOSED = 4;
    /// <summary>
    /// The current node is left unfinished, so it is processed again once the window reports fully
    /// visible.
    /// </summary>
    public const int STATE_WAITING_FOR_DIALOGUE_WINDOW_TO_FULLY_OPEN = 5;
    /// <summary>
    /// After a hide node, the dialogue continues to the next node once the box is no longer
    /// visible.
    /// </summary>
    public const int STATE_WAITING_FOR_DIALOGUE_WINDOW_TO_FULLY_CLOSE = 6;

    public static int mCurrentState = STATE_NULL;
    public static int mSubState = 0;
    /// <summary>
    /// This is true from state_Set until the end of the first updateManual pass that makes no
    /// further state change, so most states skip their first update before acting.
    /// </summary>
    public static bool mState_IsFirstFrameSinceSet = true;
    /// <summary>
    /// updateManual clears this at the start of each pass, and any state_Set during the pass sets
    /// it again, which keeps the first-frame flag alive for the new state.
    /// </summary>
    public static bool mState_HasJustChanged = true;

    public static bool mIsActive = false;

    public static cEntity mSource_PlayerEntity = null;
    public static cPlayer mSource_Player = null;
    public static cCharacterData mSource_TalkingToCharacter = null;

    /// <summary>
    /// This is true only for a positive duration, but waiting_Set enters STATE_WAITING either way,
    /// so a zero wait still lasts until the second update.
    /// </summary>
    public static bool mIsWaiting = false;
    public static float mWaiting_TimeLeft = 0f;

    //choices
    public static cDialogueChoice[] mChoice = new cDialogueChoice[6];
    /// <summary>
    /// Both choice arrays have six slots, so a choice node can offer at most six choices. Their
    /// entries start as null and must be filled with objects before choice_Add or choice_End
    /// dereference them.
    /// </summary>
    public static cDialogueChoice[] mChoice_PreSorted = new cDialogueChoice[6];
    /// <summary>
    /// This counts the choices added since the last choice_Clear and is the next free slot in
    /// mChoice_PreSorted.
    /// </summary>
    public static int mChoice_CurrentTotal = 0;
    public static bool mChoice_IsActive = false;
    /// <summary>
    /// This holds the choice prompt after tag replacement, and choice_End sends it to the window.
    /// </summary>
    public static string mChoice_Text;

    //dialogue vars
    public static cDia mDia_Current;
    public static cDia mDia_Requested;

    //camera follow object
    public static cCamera_FollowTargetExtra mDialogue_CameraFollowTarget = new cCamera_FollowTargetExtra(0.34f);

    /// <summary>
    /// The next updateManual sees STATE_INACTIVE on its first frame and hides the window.
    /// </summary>
    public static void resetAllFromGameExit()
    {
        mDia_Current = null;
        mDia_Requested = null;
        state_Set(STATE_INACTIVE);
    }

    /// <summary>
    /// Example: STATE_WAITING (3) gives true, while STATE_INACTIVE (0) and STATE_NULL (-1) give
    /// false.
    /// </summary>
    public static bool isActive()
    {
        return mCurrentState != STATE_INACTIVE && mCurrentState != STATE_NULL;
    }

    /// <summary>
    /// Both flags are raised so that updateManual treats the state as new, whether it was set
    /// inside or outside an update.
    /// </summary>
    public static void state_Set(int stateIn, int subStateIn = 0)
    {
        mCurrentState = stateIn;
        mSubState = subStateIn;
        mState_IsFirstFrameSinceSet = true;
        mState_HasJustChanged = true;
    }

    /// <summary>
    /// Most callers dereference this directly; only dia_SetCurrent and the inactive branch of
    /// updateManual check it for null.
    /// </summary>
    public static cWindow_Dialogue getWindow()
    {
        return cWindow_Dialogue.mSpecificClassInstance;
    }

    //******************* CHOICES *********************
    public static void choice_Clear(bool setWindowChoiceInactiveToo)
    {
        // Only mChoice slots are reset, while mChoice_PreSorted entries are simply overwritten by
        // later choice_Add calls.
        if (mChoice != null)
            for (int n = 0; n < mChoice.Length; n++)
                if (mChoice[n] != null)
                    mChoice[n].reset();

        mChoice_CurrentTotal = 0;
        mChoice_IsActive = false;
        // choice_Setup passes false because choice_End will turn the window's choice panel on
        // again.
        if (setWindowChoiceInactiveToo)
            getWindow().choices_SetActive(false, 0, false);
    }

    public static void choice_Setup(string textIn)
    {
        // The window is fully initialised before its choices are cleared and refilled.
        getWindow().fullyInit();

        //clear any queued up choices
        choice_Clear(false);

        //set choice text
        mChoice_Text = textIn;

        //tags!
        specialTags_ReplaceTags(ref mChoice_Text);
    }

    /// <summary>
    /// Fills the next pre-sorted slot in node order and replaces tags directly in the slot's text
    /// field through ref.
    /// </summary>
    public static void choice_Add(cDiaNode d)
    {
        mChoice_PreSorted[mChoice_CurrentTotal].mPreSorted_Text = d.mText;
        mChoice_PreSorted[mChoice_CurrentTotal].mPreSorted_DiaNode = d;

        //tags!
        specialTags_ReplaceTags(ref mChoice_PreSorted[mChoice_CurrentTotal].mPreSorted_Text);

        mChoice_CurrentTotal++;
    }

    public static void choice_End()
    {
        int reverseIndex = 0;
        for (int n = 0; n < mChoice_CurrentTotal; n++)
        {
            //we pass in the info for choices in reverse order, so they come out of the UI panel in the right order 
            //in mChoice_PreSorted, 0 is first
            //we just assume the UI panel will generate them in the correct order, so they're reversed here
            reverseIndex = mChoice_CurrentTotal - 1 - n;

            //set info for UI linked choice buttons
            mChoice[reverseIndex].mText.text = mChoice_PreSorted[n].mPreSorted_Text;
            mChoice[reverseIndex].mPreSorted_DiaNode = mChoice_PreSorted[n].mPreSorted_DiaNode;
            mChoice[reverseIndex].mIsActive = true;
            mChoice[reverseIndex].mButton.setActive(true);
        }

        cWindow_Dialogue d = getWindow();

        //set choice window active and activate right amount of choices
        d.choices_SetActive(true, mChoice_CurrentTotal, false);

        //set choice description text in window
        d.request_Dialogue(mChoice_Text);

        // Notifies the linked player's joypad wrapper that the window has been activated again,
        // now with the new buttons.
        d.mLinkedPlayer.mInputManager_Mem.mJoypadWrapper.guiNav_NotifyNewWindowActivated(d);
    }

    /// <summary>
    /// indexIn is an mChoice slot, which is in reversed UI order. The node is read before
    /// choice_Clear resets that slot.
    /// </summary>
    public static void choice_Process(int indexIn)
    {
        cDiaNode nextNode = mChoice[indexIn].mPreSorted_DiaNode;

        choice_Clear(true);

        //release player input (resets middle mouse cam wongling)
        cWindow_Dialogue d = getWindow();
        // The linked player's input is reset after a pick.
        d.mLinkedPlayer.mInputManager_Mem.reset_Everything(true, false);
        d.mLinkedPlayer.mInputManager_Mem.mJoypadWrapper.guiNav_NotifyNewWindowActivated(d);

        // The picked node is processed, so the dialogue continues along the chosen branch.
        dia_Flow_processChoice(nextNode);
    }

    //******************* END CHOICES *********************

    public static void dia_Request(cDia diaIn, cPlayer playerIn, cCharacterData talkingToCharacter)
    {
        // Only the window call is guarded; playerIn is dereferenced on the following lines
        // regardless.
        if (playerIn != null)
            cWindow_Dialogue.mSpecificClassInstance.setPlayer(playerIn);

        mSource_TalkingToCharacter = talkingToCharacter;
        mSource_PlayerEntity = playerIn.mCurrentlyControllingEntity;
        mSource_Player = playerIn;

        mDia_Requested = diaIn;

        // This pause condition is cleared again in dia_HandleComplete.
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_GUI_DIALOGUEOPEN, true);
        cGameChanger.player_ClearAllPlayerWaypoints(true);

        // The dialogue is not started here: updateManual picks up the request on its second update
        // after this call.
        state_Set(STATE_REQUESTING_NEW_DIA);
    }

    //returns false if dialogue set to inactive
    private static bool dia_SetCurrent(cDia d)
    {
        // The request is consumed first. A null dialogue shuts everything down and returns false
        // instead of playing.
        mDia_Requested = null;
        mDia_Current = d;

        if (mDia_Current == null)
        {
            state_Set(STATE_INACTIVE);
            if (cWindow_Dialogue.mSpecificClassInstance != null)
                cWindow_Dialogue.mSpecificClassInstance.setActive(false, true);
            return false;
        }
        else
        {
            // This runs before dia_ProcessCurrent, which reads the static
            // cDia.mDiaNode_CurrentPlaying as the node to show.
            mDia_Current.dia_Request();
        }

        //will always at least play the first dialogue line, as they are never null when first requested
        dia_ProcessCurrent();

        return true;
    }

    /// <summary>
    /// Ends the conversation. It unpauses the timer, runs the queued actions in queue order with
    /// the player entity as source, hides the window and enters the closing state.
    /// </summary>
    public static void dia_HandleComplete(bool processAllQueuedActions)
    {
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_GUI_DIALOGUEOPEN, false);

        cUtil.log("Handle dialogue complete, processAllQueuedActions=" + processAllQueuedActions + ", mDia_Current.mActionsToProcess_Total=" + (mDia_Current != null ? mDia_Current.mActionsToProcess_Total : 0));

        // Every caller in this class passes true, so queued actions run whenever any are present.
        if (processAllQueuedActions && mDia_Current != null && mDia_Current.mActionsToProcess_Total > 0)
        {
            cAction[] actionList = mDia_Current.mActionsToProcess;
            int maxLength = mDia_Current.mActionsToProcess_Total;
            for (int n = 0; n < maxLength; n++)
            {
                cActionManager.processAction(
                    actionList[n], mSource_PlayerEntity, mSource_Player, null, 1f, mSource_PlayerEntity, null, null
                    );
            }
        }

        // The window is hidden before the state is set, and updateManual waits until the box is no
        // longer visible before going inactive.
        cWindow_Dialogue.mSpecificClassInstance.request_Hide(null);
        mDia_Current = null;
        mDia_Requested = null;
        state_Set(STATE_SETINACTIVE_ONCE_DIALOGUE_WINDOW_CLOSED);

        // The character is flagged as spoken to, even when the dialogue ended through a shop or
        // bank handoff.
        if (mSource_TalkingToCharacter != null)
            mSource_TalkingToCharacter.mHasSpokenTo_Once = true;

        // The camera stops following the dialogue speaker.
        mDialogue_CameraFollowTarget.setActive(false);

        // The player's input is reset as the dialogue closes.
        if (mSource_Player != null)
            mSource_Player.mInputManager_Mem.reset_Everything(true, false);
    }

    /// <summary>
    /// When the picked node is TYPE_NORMAL, the flag is set so that dia_Flow_RequestContinue moves
    /// straight to its mDiaNode_Next and the option text is not shown again. Any other type makes
    /// the picked node itself be processed.
    /// </summary>
    private static void dia_Flow_processChoice(cDiaNode choiceNode)
    {
        //ready to process the queued node
        cDia.mDiaNode_CurrentPlaying = choiceNode;

        if (choiceNode.mType == cDiaNode.TYPE_NORMAL)
            mDia_Current.mHasFinishedWithCurrentNode = true;
        else
            mDia_Current.mHasFinishedWithCurrentNode = false;

        dia_Flow_RequestContinue();
    }

    //when current window talking has finished and is ready to move on
    public static void dia_Flow_RequestContinue()
    {
        //shouldn't really happen, left in just in case to prevent null issues in future
        if (mDia_Current == null)
        {
            // With no current dialogue, the completion path runs, and it handles the null
            // mDia_Current.
            dia_HandleComplete(true);
            return;
        }
        // A finished node advances to its next node. An unfinished node, such as one that was
        // waiting for the window to open, is processed again.
        if (mDia_Current.mHasFinishedWithCurrentNode)
        {
            cDia.mDiaNode_CurrentPlaying = cDia.mDiaNode_CurrentPlaying.mDiaNode_Next;
            mDia_Current.mHasFinishedWithCurrentNode = false;
        }
        dia_ProcessCurrent();
    }

    //fully prepares and gets ready to display whatever is in cDia.mDiaNode_CurrentPlaying
    private static void dia_ProcessCurrent()
    {
        // The node comes from the static cDia.mDiaNode_CurrentPlaying, so callers set that before
        // calling.
        cDiaNode processNode = cDia.mDiaNode_CurrentPlaying;

        // The flag is cleared first so that any early return below leaves the node unfinished, and
        // a later continue retries the same node.
        mDia_Current.mHasFinishedWithCurrentNode = false;

        // A null node means the chain has run past its end.
        if (processNode == null)
        {
            dia_HandleComplete(true);
            return;
        }

        // updateManual has no branch for this state, so progress from here depends on a later
        // dia_Flow_RequestContinue call.
        state_Set(STATE_PROCESSING_CURRENT);

        if (processNode.mType == cDiaNode.TYPE_NORMAL)
        {
            choice_Clear(true);

            // A skin change that needs time returns here with the node still unfinished.
            if (!skin_EnsureCorrect(processNode))
                return;

            //if the window isn't fully open yet, wait for it and try again
            if (!getWindow().request_Dialogue(ref processNode.mText))
            {
                // The dialogue retries once updateManual sees the window fully visible.
                state_Set(STATE_WAITING_FOR_DIALOGUE_WINDOW_TO_FULLY_OPEN);
                return;
            }

            //make sure right speaker name is set
            speaker_Set(processNode);

            // Marking the node done makes the next continue step to mDiaNode_Next.
            mDia_Current.mHasFinishedWithCurrentNode = true;
            // The node's action is only queued here, and dia_HandleComplete runs it when the
            // dialogue ends.
            mDia_Current.actionsToProcess_AddQueued_DONTUSETHISFROMDIALOGUECONSTRUCT(processNode.mAction);
        }
        else if (processNode.mType == cDiaNode.TYPE_CHOICE)
        {
            // The previous choices are cleared before this node's text and choices are shown.
            choice_Clear(true);

            if (!skin_EnsureCorrect(processNode))
                return;

            //if the window isn't fully open yet, wait for it and try again
            if (!getWindow().request_Dialogue(ref processNode.mText))
            {
                // The dialogue retries once the window is fully open.
                state_Set(STATE_WAITING_FOR_DIALOGUE_WINDOW_TO_FULLY_OPEN);
                return;
            }

            //set up
            choice_Setup(processNode.mText);

            //add choices
            for (int n = 0; n < processNode.mDiaNode_ChoicesTotal; n++)
                choice_Add(processNode.mDiaNode_Choices[n]);

            //set window to choice and enable (and display valid options)
            choice_End();

            //make sure right speaker name is set
            speaker_Set(processNode);

            // If continued without a pick, this would step to mDiaNode_Next, but choice_Process
            // first replaces the playing node with the picked one.
            mDia_Current.mHasFinishedWithCurrentNode = true;
            mDia_Current.actionsToProcess_AddQueued_DONTUSETHISFROMDIALOGUECONSTRUCT(processNode.mAction);
        }
        else if (processNode.mType == cDiaNode.TYPE_SHOP)
        {
            // The shop opens and the dialogue ends at once. The action is queued just before, so
            // it runs during that completion.
            cGameChanger.shop_Request(processNode.mShopData, mSource_Player, mSource_TalkingToCharacter);
            mDia_Current.mHasFinishedWithCurrentNode = true;

            mDia_Current.actionsToProcess_AddQueued_DONTUSETHISFROMDIALOGUECONSTRUCT(processNode.mAction);
            dia_HandleComplete(true);
        }
        else if (processNode.mType == cDiaNode.TYPE_BANK)
        {
            // The same handoff is done for the bank, using the player entity.
            cGameChanger.bank_Request(mSource_PlayerEntity);
            mDia_Current.mHasFinishedWithCurrentNode = true;

            mDia_Current.actionsToProcess_AddQueued_DONTUSETHISFROMDIALOGUECONSTRUCT(processNode.mAction);
            dia_HandleComplete(true);
        }
        else if (processNode.mType == cDiaNode.TYPE_DIACONSTRUCTIONFUNCTION)
        {
            cDiaNode nextNode;
            // The function supplies the next node through out, and the flag stays false so that
            // this node itself is processed rather than its successor. A null result ends the
            // dialogue.
            processNode.mDiaConstructionFunction(out nextNode);
            cDia.mDiaNode_CurrentPlaying = nextNode;

            mDia_Current.mHasFinishedWithCurrentNode = false;

            dia_Flow_RequestContinue();
        }
        else if (processNode.mType == cDiaNode.TYPE_WAIT)
        {
            // The node is marked finished so that the dialogue advances once the wait runs out.
            mDia_Current.mHasFinishedWithCurrentNode = true;

            mDia_Current.actionsToProcess_AddQueued_DONTUSETHISFROMDIALOGUECONSTRUCT(processNode.mAction);
            // The wait duration comes from the node.
            waiting_Set(processNode.mWaitTime);
        }
        else if (processNode.mType == cDiaNode.TYPE_HIDEDIALOGUEBOX)
        {
            // The node is marked finished so that the dialogue continues with the next node.
            mDia_Current.mHasFinishedWithCurrentNode = true;

            mDia_Current.actionsToProcess_AddQueued_DONTUSETHISFROMDIALOGUECONSTRUCT(processNode.mAction);
            // The window is asked to hide, and updateManual continues the dialogue once the box
            // has closed.
            getWindow().request_Hide(null);
            state_Set(STATE_WAITING_FOR_DIALOGUE_WINDOW_TO_FULLY_CLOSE);
        }
        else if (processNode.mType == cDiaNode.TYPE_CUTSCENE_EVENT)
        {
            mDia_Current.mHasFinishedWithCurrentNode = true;

            mDia_Current.actionsToProcess_AddQueued_DONTUSETHISFROMDIALOGUECONSTRUCT(processNode.mAction);

            // The dialogue continues at once only on true. Otherwise it stays with the node
            // finished, so the next external continue advances past it.
            if (DBCutsceneTQ.doLogic_DialogueEventProcess_ReturnTrueToContinueWithDialogue(
                    mSource_PlayerEntity, ref processNode.mText
                ))
            {
                dia_Flow_RequestContinue();
            }
        }
        else
        {
            //finished, end conversation
            mDia_Current.mHasFinishedWithCurrentNode = true;

            // Any type not handled above ends the conversation.
            mDia_Current.actionsToProcess_AddQueued_DONTUSETHISFROMDIALOGUECONSTRUCT(processNode.mAction);

            //will do window fully close
            dia_HandleComplete(true);
        }
    }

    /// <summary>
    /// A narration node needs the narrate skin, and a speaker node shown while the window is
    /// narrating needs the speaker skin. False means the switch needs time.
    /// </summary>
    public static bool skin_EnsureCorrect(cDiaNode cd)
    {
        cWindow_Dialogue d = getWindow();

        if (cd.mSpeaker_IsNarration)
            return d.skin_Request_Narrate_ReturnFalseIfNeedToWait();
        else if (d.isNarrating)
            return d.skin_Request_SpeakerSkin_ReturnFalseIfNeedToWait();
        return true;
    }

    /// <summary>
    /// The speaker is chosen in this order: the player, narration, the override character, the
    /// companion, then the character being talked to. If none matches, the name is empty and there
    /// is no target.
    /// </summary>
    public static void speaker_Set(cDiaNode cd)
    {
        cWindow_Dialogue d = getWindow();

        string speakerName = "";
        cEntity targetEntity = null;
        // This stays empty in every branch, so the portrait argument below is always "".
        string speakerPortraitImageName = "";

        if (cd.mSpeaker_IsPlayer)
        {
            speakerName = mSource_Player.mCurrentlyControllingEntity.getName_CharacterNameIfPossible();
            targetEntity = mSource_Player.mCurrentlyControllingEntity;
        }
        else if (cd.mSpeaker_IsNarration)
        {
            speakerName = "";
            targetEntity = null;
        }
        else if (cd.mSpeaker_OverrideCharacter != null)
        {
            speakerName = cd.mSpeaker_OverrideCharacter.getName_NoColor();
            targetEntity = cd.mSpeaker_OverrideCharacter.mLinkedPlaceholder.mLinkedEntity;
        }
        else if (cd.mSpeaker_IsCompanion)
        {
            // If no companion entity or player data is found, the name falls back to "NULL name".
            targetEntity = cGameSaveManager.playerEntity_GetFirstCompanionEntity(false, false, false);
            if (targetEntity != null && targetEntity.mPlayerData != null)
                speakerName = targetEntity.mPlayerData.mPlayerName;
            else
                speakerName = "NULL name";
        }
        else if (mSource_TalkingToCharacter != null)
        {
            speakerName = mSource_TalkingToCharacter.getName_NoColor();
            targetEntity = mSource_TalkingToCharacter.mLinkedPlaceholder.mLinkedEntity;
        }

        // The dialogue camera follows the speaker, or gets null when there is no target.
        mDialogue_CameraFollowTarget.set(targetEntity != null ? targetEntity.gameObject : null, true);

        //display the new speaker's dialogue name
        if (cGameSettings.GUI_DIALOGUEBOX_NAMEBAR_USELEFTRIGHTPOSITION)
        {
            // Player-controlled speakers show their name on the right and everyone else on the
            // left.
            if (targetEntity != null && targetEntity.mControlledByPlayer != null)
            {
                d.currentName_SetRight();
                d.currentName_Set(speakerName, false, "");
            }
            else
            {
                d.currentName_SetLeft();
                d.currentName_Set(speakerName, true, "");
            }
        }
        else
            d.currentName_Set(speakerName, true, speakerPortraitImageName);
    }

    /// <summary>
    /// Each tag kind has its own loop, capped at 10 passes. Each pass finds the first occurrence,
    /// keeps the text before it, appends the replacement, then appends what is left after the
    /// closing "]" as returned through cUtil.parseSub's ref argument.
    /// </summary>
    public static void specialTags_ReplaceTags(ref string s)
    {
        //player
        int safety = 0;
        int nextIndex = 0;

        safety = 0;
        while (safety < 10)
        {
            safety++;
            nextIndex = s.IndexOf("[PlayerName]");

            // When no player entity or data is available, the tag is left in place and the loop
            // stops after its 10 passes.
            if (nextIndex < 0)
                break;

            // The window's linked player provides the name used in this replacement.
            cEntity p = cWindow_Dialogue.mSpecificClassInstance.mLinkedPlayer.mCurrentlyControllingEntity;
            if (p != null && p.mPlayerData != null)
                s = s.Replace("[PlayerName]", p.mPlayerData.mPlayerName);
        }

        //quest
        //[Quest=003]

        safety = 0;
        while (safety < 10)
        {
            safety++;
            nextIndex = s.IndexOf("[Quest=");

            if (nextIndex < 0)
                break;

            int subStringIndex = nextIndex + "[Quest=".Length;
            string restOfString_Temp = s.Substring(subStringIndex, s.Length - subStringIndex);
            // The tag is replaced with a gold "(Quest)", then a space and the title of the quest
            // whose number sits between "[Quest=" and "]".
            s = s.Substring(0, nextIndex) + cTextCol.gold("(Quest)");

            cQuestData qd = DBQuest.getSafe(cUtil.parseSubInt(ref restOfString_Temp, "]"));
            s += " " + qd.mTitle + restOfString_Temp;
        }

        //item name
        //[Item=Bowsaw][5]
        //[Item=Lobster]

        safety = 0;
        while (safety < 10)
        {
            safety++;
            nextIndex = s.IndexOf("[Item=");

            if (nextIndex < 0)
                break;

            int subStringIndex = nextIndex + "[Item=".Length;
            string restOfString_Temp = s.Substring(subStringIndex, s.Length - subStringIndex);

            // A name that is not found gives a null item, and the error text is used in its place.
            cItemData id = DBItem.getFromName(cUtil.parseSub(ref restOfString_Temp, "]"));

            //add front of string
            s = s.Substring(0, nextIndex);

            //optional quantity
            if (restOfString_Temp.Length > 2 && restOfString_Temp[0] == '[')
            {
                // For the "[Item=Bowsaw][5]" form, the remainder starts with "["; it is stripped
                // and the number up to "]" becomes the quantity.
                restOfString_Temp = restOfString_Temp.Remove(0, 1);
                long quan = cUtil.parseSubLong(ref restOfString_Temp, "]");

                //add middle of string
                if (id != null)
                    s += id.getName_WithQuantity(quan) + restOfString_Temp;
                else
                {
                    cUtil.log("ERROR! Item name not found!");
                    s += "ITEM NAME ERROR" + restOfString_Temp;
                }
            }
            else
            {
                // Without a quantity, only the item name is used.
                cUtil.log("DIDNT PARSE QUAN! REST OF STRING=" + s);
                //add middle of string
                if (id != null)
                    s += id.getName() + restOfString_Temp;
                else
                {
                    cUtil.log("ERROR! Item name not found!");
                    s += "ITEM NAME ERROR" + restOfString_Temp;
                }
            }
        }

        //place name
        safety = 0;
        while (safety < 10)
        {
            safety++;
            nextIndex = s.IndexOf("[Place=");

            if (nextIndex < 0)
                break;

            int subStringIndex = nextIndex + "[Place=".Length;
            string restOfString_Temp = s.Substring(subStringIndex, s.Length - subStringIndex);

            // A place that is not found is logged and replaced with error text.
            cPOIData pd = DBPOI.getFromName(cUtil.parseSub(ref restOfString_Temp, "]"));

            //add front of string
            s = s.Substring(0, nextIndex);

            //add middle of string
            if (pd != null)
                s += pd.mLanguage.getName_WithColor() + restOfString_Temp;
            else
            {
                cUtil.log("ERROR! Place name not found!");
                s += "PLACE NAME ERROR" + restOfString_Temp;
            }
        }

        //character name
        safety = 0;
        while (safety < 10)
        {
            safety++;
            nextIndex = s.IndexOf("[Character=");

            if (nextIndex < 0)
                break;

            int subStringIndex = nextIndex + "[Character=".Length;
            string restOfString_Temp = s.Substring(subStringIndex, s.Length - subStringIndex);

            // Unknown characters are logged and replaced with error text.
            cCharacterData chard = DBCharacter.getFromName(cUtil.parseSub(ref restOfString_Temp, "]"));

            //add front of string
            s = s.Substring(0, nextIndex);

            //add middle of string
            if (chard != null)
                s += chard.getName() + restOfString_Temp;
            else
            {
                cUtil.log("ERROR! Character name not found!");
                s += "CHARACTER NAME ERROR" + restOfString_Temp;
            }
        }

        safety = 0;
        while (safety < 10)
        {
            safety++;
            // The lowercase "[character=" form is handled the same way as the capitalised form.
            nextIndex = s.IndexOf("[character=");

            if (nextIndex < 0)
                break;

            int subStringIndex = nextIndex + "[character=".Length;
            string restOfString_Temp = s.Substring(subStringIndex, s.Length - subStringIndex);

            cCharacterData chard = DBCharacter.getFromName(cUtil.parseSub(ref restOfString_Temp, "]"));

            //add front of string
            s = s.Substring(0, nextIndex);

            //add middle of string
            if (chard != null)
                s += chard.getName() + restOfString_Temp;
            else
            {
                cUtil.log("ERROR! Character name not found!");
                s += "CHARACTER NAME ERROR" + restOfString_Temp;
            }
        }

        //skill name
        safety = 0;
        while (safety < 10)
        {
            safety++;
            nextIndex = s.IndexOf("[Skill=");

            if (nextIndex < 0)
                break;

            int subStringIndex = nextIndex + "[Skill=".Length;
            string restOfString_Temp = s.Substring(subStringIndex, s.Length - subStringIndex);

            // Skill names are looked up by name in the same way.
            cSkillData sd = DBSkill.getFromName(cUtil.parseSub(ref restOfString_Temp, "]"));

            //add front of string
            s = s.Substring(0, nextIndex);

            //add middle of string
            if (sd != null)
                s += sd.getName() + restOfString_Temp;
            else
            {
                cUtil.log("ERROR! Skill name not found!");
                s += "SKILL NAME ERROR" + restOfString_Temp;
            }
        }

        //map object name
        safety = 0;
        while (safety < 10)
        {
            safety++;
            nextIndex = s.IndexOf("[MapObject=");

            if (nextIndex < 0)
                break;

            int subStringIndex = nextIndex + "[MapObject=".Length;
            string restOfString_Temp = s.Substring(subStringIndex, s.Length - subStringIndex);

            // Map object names are looked up by name in the same way.
            cMapObjectData mod = DBMapObject.getFromName(cUtil.parseSub(ref restOfString_Temp, "]"));

            //add front of string
            s = s.Substring(0, nextIndex);

            //add middle of string
            if (mod != null)
                s += mod.getName() + restOfString_Temp;
            else
            {
                cUtil.log("ERROR! MapObject name not found!");
                s += "MAP OBJECT NAME ERROR" + restOfString_Temp;
            }
        }

        //RecipeOfSkillType
        safety = 0;
        while (safety < 10)
        {
            safety++;
            nextIndex = s.IndexOf("[RecipeOfSkillType=");

            if (nextIndex < 0)
                break;

            int subStringIndex = nextIndex + "[RecipeOfSkillType=".Length;
            string restOfString_Temp = s.Substring(subStringIndex, s.Length - subStringIndex);

            // The skill lookup here is written in recipe prefix format.
            cSkillData chard = DBSkill.getFromName(
                cUtil.parseSub(ref restOfString_Temp, "]")
                );

            //add front of string
            s = s.Substring(0, nextIndex);

            //add middle of string
            if (chard != null)
                s += chard.getName_AsRecipePrefixFormat() + restOfString_Temp;
            else
            {
                cUtil.log("ERROR! Character name not found!");
                s += "CHARACTER NAME ERROR" + restOfString_Temp;
            }
        }

        //open shop
        safety = 0;
        while (safety < 10)
        {
            safety++;
            nextIndex = s.IndexOf("[Shop]");

            if (nextIndex < 0)
                break;

            // Replace handles every occurrence at once, and the 10-pass cap ends the loop if the
            // coloured result still contains "[Shop]".
            s = s.Replace("[Shop]", cTextCol.blue("[Shop]"));
        }

        // Curly apostrophes are turned into straight ones, using both the char and the string
        // overloads.
        s = s.Replace('’', '\'');
        s = s.Replace("’", "'");
    }

    public static void waiting_Set(float durationIn)
    {
        // The countdown is done by updateManual using Time.deltaTime.
        mWaiting_TimeLeft = durationIn;
        mIsWaiting = (durationIn > 0f);
        state_Set(STATE_WAITING);
    }

    public static void updateManual()
    {
        // Clearing this flag lets any state_Set made during this pass be detected at the end.
        mState_HasJustChanged = false;

        if (mCurrentState == STATE_INACTIVE)
        {
            if (mState_IsFirstFrameSinceSet)
            {
                // On the first inactive update the window is hidden if it exists.
                cWindow d = getWindow();
                if (d != null)
                    d.setActive(false, true);
            }
        }
        else if (mCurrentState == STATE_REQUESTING_NEW_DIA)
        {
            if (!mState_IsFirstFrameSinceSet)
            {
                // The request is applied on the update after dia_Request.
                dia_SetCurrent(mDia_Requested);
            }
        }
        else if (mCurrentState == STATE_WAITING)
        {
            if (!mState_IsFirstFrameSinceSet)
            {
                // The timer starts counting only from the second update in this state.
                mWaiting_TimeLeft -= Time.deltaTime;
                if (mWaiting_TimeLeft <= 0f)
                    dia_Flow_RequestContinue();
            }
        }
        else if (mCurrentState == STATE_SETINACTIVE_ONCE_DIALOGUE_WINDOW_CLOSED)
        {
            // Once the box is fully hidden, the manager becomes inactive.
            if (!mState_IsFirstFrameSinceSet && !getWindow().isDialogueBoxVisible(true))
            {
                state_Set(STATE_INACTIVE);
            }
        }
        else if (mCurrentState == STATE_WAITING_FOR_DIALOGUE_WINDOW_TO_FULLY_CLOSE)
        {
            if (!mState_IsFirstFrameSinceSet && !getWindow().isDialogueBoxVisible(true))
            {
                dia_Flow_RequestContinue();
            }
        }
        else if (mCurrentState == STATE_WAITING_FOR_DIALOGUE_WINDOW_TO_FULLY_OPEN)
        {
            // The retry waits for full visibility, not just any visibility.
            if (!mState_IsFirstFrameSinceSet && getWindow().isDialogueBoxFULLYVisible())
            {
                dia_Flow_RequestContinue();
            }
        }

        // If a handler above changed the state, the flag stays true, so the new state gets its own
        // skip frame.
        if (!mState_HasJustChanged)
            mState_IsFirstFrameSinceSet = false;
    }
}
