/*
 * Builds the attribute-point window once and keeps its rows in step with the controlling entity's
 * player data. fullyInit wires one row per attribute, in the order of
 * cGameSettings.ATTRIBUTE_ORDER. Each plus, minus or Confirm click calls into cGameChanger and
 * then syncToPlayer. syncToPlayer recalculates totals and points left, then redraws every row with
 * its total plus pending points. Opening and closing both reset the pending points, and closing
 * also notifies the player window.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Spending attribute points: a row per attribute ("attributes/attribute_i" with "label",
/// "buttonMinus", "buttonPlus", "textValue") edits the pending points
/// (cGameChanger.attributes_ModifyCurrentlyEditing); Confirm commits them. Pending points are
/// dropped when the window closes unconfirmed.
/// </summary>
public class cWindow_Attributes : cWindow
{
	/// <summary>
	/// Indexed by position in the window; each entry's mIndexInArray is the attribute index used
	/// into the player data arrays.
	/// </summary>
	[System.NonSerialized] public cWindow_Attributes_Sub[] mSub;
	[System.NonSerialized] public cGUIButton mButton_Close;
	[System.NonSerialized] public cGUIButton mButton_Confirm;
	private TextMeshProUGUI mText_Level;
	private TextMeshProUGUI mText_PointsToSpend;

	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mWindowType = cGUIWindowMode.MENU;
	}

	private void Start()
	{
		if (!mIsActive)
		{
			gameObject.SetActive(false);
		}
	}

	public override void fullyInit()
	{
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;
		mPositionAnchorX = 0f;
		backdrop_Create(transform.Find("backdrop"));
		Transform t = transform.Find("textLevel");
		if (t) { mText_Level = t.GetComponent<TextMeshProUGUI>(); }
		t = transform.Find("textPointsToSpend");
		if (t) { mText_PointsToSpend = t.GetComponent<TextMeshProUGUI>(); }
		mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);
		mButton_Close.joypad_CreateExtension();
		mButton_Confirm = button_CreateFromUIImageTransform(transform.Find("buttonConfirm"), null, 0, 2);
		mButton_Confirm.joypad_CreateExtension();
		mButton_Confirm.setText("Confirm");
		Transform rows = transform.Find("attributes");
		// Rows must exist as attribute_0 up to attribute_(ATTRIBUTE_MAX-1) under "attributes",
		// because each r is used without a null check.
		mSub = new cWindow_Attributes_Sub[cGameSettings.ATTRIBUTE_MAX];
		for (int i = 0; i < mSub.Length; i++)
		{
			Transform r = rows.Find("attribute_" + i);
			cWindow_Attributes_Sub s = new cWindow_Attributes_Sub(cGameSettings.ATTRIBUTE_ORDER[i]);
			s.mButton_Label = button_CreateFromUIImageTransform(r.Find("label"), null, 0, 1);
			s.mButton_Minus = button_CreateFromUIImageTransform(r.Find("buttonMinus"), null, -1, 2);
			s.mButton_Plus = button_CreateFromUIImageTransform(r.Find("buttonPlus"), null, -1, 2);
			s.mText_Label = s.mButton_Label.mText;
			s.mText_Value = r.Find("textValue").GetComponent<TextMeshProUGUI>();
			s.mUnityAnimationHelper_Plus = new cUnityAnimationHelper(s.mButton_Plus.mGameObject.GetComponent<Animator>());
			s.mButton_Label.setText(cLanguage.ATTRIBUTE_NAME_SHORT[s.mIndexInArray]);
			s.mButton_Minus.joypad_CreateExtension();
			s.mButton_Plus.joypad_CreateExtension();
			// The first row's value colour is stored in a static field shared by every
			// cWindow_Attributes_Sub.
			if (i == 0) { cWindow_Attributes_Sub.mColor_Original = s.mText_Value.color; }
			mSub[i] = s;
		}
		joypad_CreateExtension(0);
	}

	public void syncToPlayer()
	{
		// fullyInit runs first so mSub exists even when a sync comes before the window has opened;
		// without a controlled entity with player data, nothing is redrawn.
		fullyInit();
		if (mLinkedPlayer == null || mLinkedPlayer.mCurrentlyControllingEntity == null || mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData == null)
		{
			return;
		}
		cPlayerData p = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData;
		p.attribute_RecalcTotals();
		p.attribute_RecalcPointsLeft();
		// anyPending is gathered over all rows before any row is drawn, because each row's
		// setValue takes it as input; pending 0, 2, 0 makes it true for all three rows.
		bool anyPending = false;
		for (int i = 0; i < mSub.Length; i++)
		{
			if (p.mAttribute_CurrentlyEditing_PendingConfirm[mSub[i].mIndexInArray] > 0) { anyPending = true; }
		}
		for (int i = 0; i < mSub.Length; i++)
		{
			int a = mSub[i].mIndexInArray;
			int pending = p.mAttribute_CurrentlyEditing_PendingConfirm[a];
			// A total of 10 with 2 pending shows 12 and flags the row as pending.
			mSub[i].setValue(p.mAttribute_Total[a] + pending, pending > 0, p.mAttribute_PointsToSpend > 0, anyPending);
		}
		if (mText_Level) { mText_Level.text = cLanguage.GUI_ATTRIBUTES_LEVEL + p.mLevel; }
		if (mText_PointsToSpend) { mText_PointsToSpend.text = cLanguage.GUI_ATTRIBUTES_POINTSTOSPEND + p.mAttribute_PointsToSpend; }
		// Confirm is clickable only while some attribute has pending points.
		mButton_Confirm.setClickEnabled(anyPending, anyPending ? Color.white : cColor.mColor_ButtonGreyedOut);
	}

	public override void onActivated()
	{
		if (mLinkedPlayer != null && mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData != null)
		{
			// Resetting before the first sync makes the window open with nothing pending.
			mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.attribute_ResetCurrentlyEditingPoints();
		}
		syncToPlayer();
	}

	public override void onDeactivated()
	{
		if (mLinkedPlayer == null)
		{
			return;
		}
		if (mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData != null)
		{
			// Unconfirmed pending points are discarded here, so they do not outlive the window.
			mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.attribute_ResetCurrentlyEditingPoints();
		}
		if (mLinkedPlayer.mPlayerWindow != null)
		{
			mLinkedPlayer.mPlayerWindow.closeNotify(this);
		}
	}

	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		if (bIn == mButton_Close)
		{
			sfx_PlayGenericBack();
			setActive(false);
			return true;
		}
		if (bIn == mButton_Confirm)
		{
			sfx_PlayClick(bIn);
			// The change goes through cGameChanger, then the resync redraws the rows, the points
			// left and the Confirm state.
			cGameChanger.attributes_ConfirmCurrentlyEditingSpend(mLinkedPlayer);
			syncToPlayer();
			return true;
		}
		for (int i = 0; i < mSub.Length; i++)
		{
			cWindow_Attributes_Sub s = mSub[i];
			if (bIn == s.mButton_Plus || bIn == s.mButton_Minus)
			{
				sfx_PlayClick(bIn);
				cGameChanger.attributes_ModifyCurrentlyEditing(mLinkedPlayer, s.mIndexInArray, bIn == s.mButton_Plus ? 1 : -1);
				syncToPlayer();
				return true;
			}
			if (bIn == s.mButton_Label)
			{
				// The label only opens a message box with the attribute's long name and
				// description; no points change.
				cWindow_Message.mSpecificClassInstance.reqNew_OK(mLinkedPlayer, cLanguage.ATTRIBUTE_DESCRIPTION[s.mIndexInArray], null, cLanguage.ATTRIBUTE_NAME_LONG_NOCOL[s.mIndexInArray]);
				return true;
			}
		}
		return false;
	}
}
