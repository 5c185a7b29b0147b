/*
 * A Yes/No prompt for using a crystal bean on death. The opener sets mCurrentRequestedEntity, and
 * onActivated refills the title and description from cLanguage on each opening. Yes passes the
 * entity to crystalBean_Fulfil and closes the window, and No goes through the same path as a back
 * request. Deactivation clears the entity.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Shown on death while the dead player holds a crystal bean: Yes revives the party here
/// (cGameChanger.crystalBean_Fulfil), No closes it and the normal respawn goes on.
/// Clickable while the player is dead.
/// </summary>
public class cWindow_Respawn_CrystalBean : cWindow
{
	public static cWindow_Respawn_CrystalBean mSpecificClassInstance;

	/// <summary>
	/// Set by whoever opens the window, and cleared in onDeactivated, so it must be set again on
	/// every opening.
	/// </summary>
	[System.NonSerialized] public cEntity mCurrentRequestedEntity;
	private cGUIButton mButton_Yes;
	private cGUIButton mButton_No;
	private TextMeshProUGUI mText_Title;
	private TextMeshProUGUI mText_Description;

	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 2;
		// Lets the prompt take clicks even though its player is dead.
		mCanBeClickedWhenPlayerIsDead = true;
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

	public override void fullyInit()
	{
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;
		backdrop_Create(transform.Find("backdrop"));
		Transform t = transform.Find("textTitle");
		// The title and description are optional. onActivated only fills the ones found.
		if (t) { mText_Title = t.GetComponent<TextMeshProUGUI>(); }
		t = transform.Find("textDescription");
		if (t) { mText_Description = t.GetComponent<TextMeshProUGUI>(); }
		mButton_Yes = button_CreateFromUIImageTransform(transform.Find("buttonYes"), null, 0, 3);
		mButton_No = button_CreateFromUIImageTransform(transform.Find("buttonNo"), null, 0, 4);
		mButton_Yes.joypad_CreateExtension().setL(mButton_No).setR(mButton_No);
		mButton_No.joypad_CreateExtension().setL(mButton_Yes).setR(mButton_Yes);
		joypad_CreateExtension(0);
	}

	public override void onActivated()
	{
		string title;
		string description = cLanguage.item_CrystalBean_RequestUse(DBItem.mDefaultItemCrystalBean, out title);
		if (mText_Title) { mText_Title.text = title; }
		if (mText_Description) { mText_Description.text = description; }
		mButton_Yes.setText("Yes");
		mButton_No.setText("No");
	}

	public override void onDeactivated()
	{
		mCurrentRequestedEntity = null;
	}

	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		if (bIn == mButton_Yes)
		{
			sfx_PlayClick(bIn);
			cGameChanger.crystalBean_Fulfil(mCurrentRequestedEntity);
			// Fulfilling may already have closed the window, hence the check.
			if (mIsActive) { setActive(false); }
			return true;
		}
		if (bIn == mButton_No)
		{
			// No runs the same handling as a back or cancel request.
			button_HandleCancelOrBackRequest(clickInfoIn);
			return true;
		}
		return false;
	}

	public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
	{
		// Yes is always the joypad focus.
		return mButton_Yes;
	}
}
