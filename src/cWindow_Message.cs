/*
 * Queues message-box requests and shows them one at a time in a single shared window. Each
 * reqNew_* call builds a cWindow_Message_Entry, and show queues it through requestShowNow, which
 * reaches entry_Add on the static instance. entry_ShowNext takes the entry at the head of the
 * queue and sets up the texts, buttons and keyboard for its type. An entry is finished by a button
 * click, a back request or the timer in updateManual2. Each of these runs the entry's action, then
 * calls closeCurrentAndGetNext to drop the entry and show the next one, hiding the window once the
 * queue is empty. Between itemNotification_Begin and itemNotification_End, items received are
 * gathered into one OK entry.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// The shared modal message box (window type 2): OK, error, yes/no, text input and the timed
/// enchanting/identifying boxes. Requests queue up and show one at a time.
/// </summary>
public class cWindow_Message : cWindow
{
	/// <summary>
	/// Set in Awake, and cleared in OnDestroy only if it still points at this window.
	/// requestShowNow queues every entry through it, so the window must have woken before any
	/// request.
	/// </summary>
	public static cWindow_Message mSpecificClassInstance;

	/// <summary>
	/// Seconds a progress box stays up before its fulfil step runs. entry_ShowNext resets the timer
	/// to this for every entry it shows.
	/// </summary>
	public const float PROGRESS_DURATION = 2f;

	[System.NonSerialized] public cGUIButton mButton_OK;
	[System.NonSerialized] public cGUIButton mButton_No;
	[System.NonSerialized] public cGUIModule_OnScreenKeyboard mOnScreenKeyboardModule;
	private TextMeshProUGUI mText_Title;
	private TextMeshProUGUI mText_Description;
	/// <summary>
	/// Pending entries in arrival order. The shown entry stays at index 0 until
	/// closeCurrentAndGetNext removes it.
	/// </summary>
	private List<cWindow_Message_Entry> mEntries = new List<cWindow_Message_Entry>();
	/// <summary>
	/// Null means nothing is on screen. entry_Add checks this to decide whether a new entry shows
	/// at once or waits.
	/// </summary>
	private cWindow_Message_Entry mCurrentEntry;
	/// <summary>
	/// Counted down in updateManual2, only while a progress entry is current.
	/// </summary>
	private float mProgress_TimeLeft;
	/// <summary>
	/// True only between itemNotification_Begin and itemNotification_End.
	/// </summary>
	private bool mItemNotification_IsCollecting;
	private cWindow_Message_Entry mItemNotification_Entry;

	public void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 2;
	}

	private void Start()
	{
		if (!mIsActive)
		{
			gameObject.SetActive(false);
		}
	}

	private void OnDestroy()
	{
		if (mSpecificClassInstance == this)
		{
			mSpecificClassInstance = null;
		}
	}

	/// <summary>
	/// Runs once, and entry_ShowNext calls it too, since an entry can arrive before the window was
	/// ever opened. It finds children by name, so textTitle, textDescription, buttonOK, buttonNo
	/// and onScreenKeyboard must exist. The two buttons are linked to each other for joypad left
	/// and right.
	/// </summary>
	public override void fullyInit()
	{
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;
		backdrop_Create(transform.Find("backdrop"));
		mText_Title = transform.Find("textTitle").GetComponent<TextMeshProUGUI>();
		mText_Description = transform.Find("textDescription").GetComponent<TextMeshProUGUI>();
		mButton_OK = button_CreateFromUIImageTransform(transform.Find("buttonOK"), null, 0, 3);
		mButton_No = button_CreateFromUIImageTransform(transform.Find("buttonNo"), null, 0, 4);
		mButton_OK.joypad_CreateExtension().setL(mButton_No).setR(mButton_No);
		mButton_No.joypad_CreateExtension().setL(mButton_OK).setR(mButton_OK);
		mOnScreenKeyboardModule = new cGUIModule_OnScreenKeyboard(this, transform.Find("onScreenKeyboard"));
		joypad_CreateExtension(0);
	}

	//! REQUESTS -------
	public cWindow_Message_Entry reqNew_OK(cPlayer playerIn, string descriptionIn, cAction actionOnOKIn = null, string titleIn = null)
	{
		// A null title falls back to the info title.
		return show(new cWindow_Message_Entry(cWindow_Message_Entry.TYPE_OK, playerIn, titleIn ?? cLanguage.GUI_MESSAGE_TITLE_INFO, descriptionIn, actionOnOKIn));
	}

	public cWindow_Message_Entry reqNew_OK_Error(cPlayer playerIn, string descriptionIn, cAction actionOnOKIn = null)
	{
		// The error box is the NotYet entry queued at once. Its error sound plays when it reaches
		// the front in entry_ShowNext, not when it is queued.
		return show(reqNew_OK_Error_NotYet(playerIn, descriptionIn, actionOnOKIn));
	}

	public cWindow_Message_Entry reqNew_OK_Error_NotYet(cPlayer playerIn, string descriptionIn, cAction actionOnOKIn = null)
	{
		return new cWindow_Message_Entry(cWindow_Message_Entry.TYPE_OK_ERROR, playerIn, cLanguage.GUI_MESSAGE_TITLE_ERROR, descriptionIn, actionOnOKIn);
	}

	/// <summary>
	/// Returned unqueued: nothing appears until the caller runs requestShowNow, so items or text
	/// can be added first.
	/// </summary>
	public cWindow_Message_Entry reqNew_OK_NotYet(cPlayer playerIn, string titleIn, string descriptionIn, cAction actionOnOKIn = null)
	{
		return new cWindow_Message_Entry(cWindow_Message_Entry.TYPE_OK, playerIn, titleIn, descriptionIn, actionOnOKIn);
	}

	public cWindow_Message_Entry reqNew_YES_NO(cPlayer playerIn, string descriptionIn, cAction actionOnYesIn, cAction actionOnNoIn, string titleIn, cItem sourceItemIn = null)
	{
		cWindow_Message_Entry m = reqNew_YES_NO_NotYet(playerIn, descriptionIn, actionOnYesIn, actionOnNoIn, titleIn);
		// The source item is set before queuing, because entry_ProcessAction passes it to the Yes
		// or No action.
		m.mSourceItem = sourceItemIn;
		return show(m);
	}

	public cWindow_Message_Entry reqNew_YES_NO_NotYet(cPlayer playerIn, string descriptionIn, cAction actionOnYesIn, cAction actionOnNoIn, string titleIn)
	{
		return new cWindow_Message_Entry(cWindow_Message_Entry.TYPE_YES_NO, playerIn, titleIn, descriptionIn, actionOnYesIn, actionOnNoIn);
	}

	/// <summary>
	/// Text entry on the on-screen keyboard; OK runs actionOnOKIn, which reads the text through
	/// mOnScreenKeyboardModule.getCurrentString_Final().
	/// </summary>
	public cWindow_Message_Entry reqNew_STRING_INPUT(cPlayer playerIn, string descriptionIn, cAction actionOnOKIn, cAction actionOnCancelIn, string titleIn, string defaultStringIn = "", int minLengthIn = 0, int maxLengthIn = 64)
	{
		cWindow_Message_Entry m = new cWindow_Message_Entry(cWindow_Message_Entry.TYPE_STRING_INPUT, playerIn, titleIn, descriptionIn, actionOnOKIn, actionOnCancelIn);
		// A null default becomes empty. The keyboard is opened with this default and the max
		// length only once the entry becomes current.
		m.mString_Default = defaultStringIn ?? "";
		m.mString_MinLength = minLengthIn;
		m.mString_MaxLength = maxLengthIn;
		return show(m);
	}

	public cWindow_Message_Entry reqNew_EnchantingItem(cPlayer playerIn, cItem itemIn, string titleIn, string descriptionIn)
	{
		cWindow_Message_Entry m = new cWindow_Message_Entry(cWindow_Message_Entry.TYPE_PROGRESS_ENCHANTING, playerIn, titleIn, descriptionIn);
		m.mSourceItem = itemIn;
		return show(m);
	}

	public cWindow_Message_Entry reqNew_IdentifyItem(cPlayer playerIn, cItem itemIn, string titleIn, string descriptionIn, cAction actionOnDoneIn = null)
	{
		cWindow_Message_Entry m = new cWindow_Message_Entry(cWindow_Message_Entry.TYPE_PROGRESS_IDENTIFYING, playerIn, titleIn, descriptionIn, actionOnDoneIn);
		m.mSourceItem = itemIn;
		return show(m);
	}

	private cWindow_Message_Entry show(cWindow_Message_Entry m)
	{
		m.requestShowNow();
		return m;
	}

	public void entry_Add(cWindow_Message_Entry m)
	{
		mEntries.Add(m);
		// With an entry already up, the new one waits. For example, two reqNew_OK calls in a row
		// show the first now, and the second only after the first is closed.
		if (mCurrentEntry == null)
		{
			entry_ShowNext();
		}
	}

	private void entry_ShowNext()
	{
		// Empty queue: clear the current entry, turn off the keyboard (null-checked because
		// fullyInit may never have run), and hide the window.
		if (mEntries.Count == 0)
		{
			mCurrentEntry = null;
			mOnScreenKeyboardModule?.setActive(false, "", 0);
			setActive(false);
			return;
		}
		// The head is read but not removed, so entry_Add keeps queuing behind it.
		mCurrentEntry = mEntries[0];
		// The window takes the entry's player, which entry_ProcessAction and the progress steps
		// use.
		mLinkedPlayer = mCurrentEntry.mLinkedPlayer;
		fullyInit();
		mText_Title.text = mCurrentEntry.mTitle ?? "";
		mText_Description.text = mCurrentEntry.getFullDescription();
		int t = mCurrentEntry.mType;
		// Progress boxes show neither button, because No is only shown for yes/no and string
		// input. Only the timer in updateManual2 can close them.
		bool isProgress = t == cWindow_Message_Entry.TYPE_PROGRESS_ENCHANTING || t == cWindow_Message_Entry.TYPE_PROGRESS_IDENTIFYING;
		mButton_OK.setActive(!isProgress);
		mButton_OK.setText(t == cWindow_Message_Entry.TYPE_YES_NO ? "Yes" : "OK");
		mButton_No.setActive(t == cWindow_Message_Entry.TYPE_YES_NO || t == cWindow_Message_Entry.TYPE_STRING_INPUT);
		// Only yes/no boxes use Yes and No. String input uses Cancel beside OK.
		mButton_No.setText(t == cWindow_Message_Entry.TYPE_YES_NO ? "No" : "Cancel");
		mProgress_TimeLeft = PROGRESS_DURATION;
		// The keyboard is switched on or off for every entry, so one left open by a string-input
		// box never carries over to the next box.
		if (t == cWindow_Message_Entry.TYPE_STRING_INPUT)
		{
			mOnScreenKeyboardModule.setActive(true, mCurrentEntry.mString_Default, mCurrentEntry.mString_MaxLength);
		}
		else
		{
			mOnScreenKeyboardModule.setActive(false, "", 0);
		}
		if (t == cWindow_Message_Entry.TYPE_OK_ERROR)
		{
			sfx_PlayGenericError();
		}
		// If already open, the window is only raised to the top. Otherwise it is activated.
		if (mIsActive)
		{
			cGUIManager.window_PushToTop(this);
		}
		else
		{
			setActive(true);
		}
	}

	/// <summary>
	/// The entry is removed by reference and the next one is shown. With no current entry, this
	/// just re-runs entry_ShowNext.
	/// </summary>
	public void closeCurrentAndGetNext()
	{
		if (mCurrentEntry != null)
		{
			mEntries.Remove(mCurrentEntry);
		}
		entry_ShowNext();
	}

	//! BUTTONS -------
	public void button_OKClicked()
	{
		// Keep the entry, since its action may queue, close or replace entries.
		cWindow_Message_Entry m = mCurrentEntry;
		if (m == null)
		{
			return;
		}
		if (m.mType == cWindow_Message_Entry.TYPE_STRING_INPUT)
		{
			string s = mOnScreenKeyboardModule.getCurrentString_Final();
			// The check may rewrite s through ref. If it fails, the box stays open with the error
			// sound and no action runs.
			if (!cGUIModule_OnScreenKeyboard.verify_String_Final(ref s, m.mString_MinLength, m.mString_MaxLength, true))
			{
				sfx_PlayGenericError();
				return;
			}
			// The checked text is written back into the keyboard before the OK action reads it.
			mOnScreenKeyboardModule.setString(s);
		}
		cAudioSFX.play(cAudioSFXTQ.sGUI_ButtonConfirm, 1f);
		entry_ProcessAction(m, m.mAction_OK);
		// If the action already moved the queue on, closing again would remove the next entry
		// before it was seen.
		if (mCurrentEntry == m)
		{
			closeCurrentAndGetNext();
		}
	}

	public void button_NoClicked()
	{
		cWindow_Message_Entry m = mCurrentEntry;
		if (m == null)
		{
			return;
		}
		sfx_PlayGenericBack();
		entry_ProcessAction(m, m.mAction_No);
		if (mCurrentEntry == m)
		{
			closeCurrentAndGetNext();
		}
	}

	/// <summary>
	/// Runs the action for the entry's player, that player's controlled entity (null when there is
	/// no player) and the entry's source item. A null action does nothing.
	/// </summary>
	private void entry_ProcessAction(cWindow_Message_Entry m, cAction actionIn)
	{
		if (actionIn == null)
		{
			return;
		}
		cPlayer p = m.mLinkedPlayer;
		cActionManager.processAction(actionIn, p != null ? p.mCurrentlyControllingEntity : null, p, null, 1f, null, m.mSourceItem);
	}

	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		if (bIn == mButton_OK)
		{
			button_OKClicked();
			return true;
		}
		if (bIn == mButton_No)
		{
			button_NoClicked();
			return true;
		}
		// Any other button, such as the keys, goes to the keyboard module.
		return mOnScreenKeyboardModule.button_HandleClick(bIn);
	}

	/// <summary>
	/// Back prefers No/Cancel and falls back to OK. Progress boxes have neither button, so back
	/// does nothing while they run.
	/// </summary>
	public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
	{
		if (mCurrentEntry == null)
		{
			return;
		}
		if (mButton_No.isActive())
		{
			button_NoClicked();
		}
		else if (mButton_OK.isActive())
		{
			button_OKClicked();
		}
	}

	public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
	{
		// OK is the joypad focus while shown. There is none for progress boxes.
		return mButton_OK != null && mButton_OK.isActive() ? mButton_OK : null;
	}

	/// <summary>
	/// Runs the timed enchanting / identifying boxes; their fulfil step closes the box itself.
	/// </summary>
	public override void updateManual2()
	{
		if (!mIsActive || mCurrentEntry == null)
		{
			return;
		}
		int t = mCurrentEntry.mType;
		if (t != cWindow_Message_Entry.TYPE_PROGRESS_ENCHANTING && t != cWindow_Message_Entry.TYPE_PROGRESS_IDENTIFYING)
		{
			return;
		}
		// With PROGRESS_DURATION 2, the fulfil step runs on the first frame after about 2 seconds
		// of deltaTime have been taken off.
		mProgress_TimeLeft -= Time.deltaTime;
		if (mProgress_TimeLeft > 0f)
		{
			return;
		}
		cWindow_Message_Entry m = mCurrentEntry;
		// Enchanting only calls the game-side confirmation. Identifying also runs the entry's OK
		// action after the fulfil step.
		if (t == cWindow_Message_Entry.TYPE_PROGRESS_ENCHANTING)
		{
			cGameChanger.enchant_RequestFinallyPerform_ShowConfirmation(m.mLinkedPlayer);
		}
		else
		{
			cGameChanger.item_Identify_Fulfil(m.mLinkedPlayer);
			entry_ProcessAction(m, m.mAction_OK);
		}
		// The fulfil step may already have closed this box. The check stops a second close from
		// dropping the next entry.
		if (mCurrentEntry == m)
		{
			closeCurrentAndGetNext();
		}
	}

	//! ITEM NOTIFICATIONS -------
	/// <summary>
	/// Between Begin and End, every item received is collected; End shows them in one box.
	/// </summary>
	public void itemNotification_Begin()
	{
		mItemNotification_IsCollecting = true;
		// Begin discards any entry left from a batch that was never ended.
		mItemNotification_Entry = null;
	}

	public void itemNotification_Add(cItem itemIn, long quantityIn)
	{
		// Outside Begin/End, items are ignored.
		if (!mItemNotification_IsCollecting)
		{
			return;
		}
		if (mItemNotification_Entry == null)
		{
			// Created on the first item, so a batch with no items shows nothing. The null player
			// becomes the main player in the constructor and is replaced in End.
			mItemNotification_Entry = reqNew_OK_NotYet(null, cLanguage.GUI_MESSAGE_TITLE_SUCCESS, "Received:");
		}
		// A quantity of 0 makes addItem list the item's own quantity.
		mItemNotification_Entry.addItem(itemIn, quantityIn);
	}

	public void itemNotification_End(cPlayer playerIn)
	{
		mItemNotification_IsCollecting = false;
		if (mItemNotification_Entry != null)
		{
			// A null player falls back to the main player.
			mItemNotification_Entry.mLinkedPlayer = playerIn != null ? playerIn : cPlayer.getMainPlayer();
			mItemNotification_Entry.requestShowNow();
			mItemNotification_Entry = null;
		}
	}

	/// <summary>
	/// True while a console account prompt blocks input; this build has none.
	/// </summary>
	public static bool isWaiting_OrWaitingForXBOXOneSpecial()
	{
		// True only on Xbox One while this message window is active.
		return cUtil.isXboxOne() && mSpecificClassInstance != null && mSpecificClassInstance.mIsActive;
	}
}
