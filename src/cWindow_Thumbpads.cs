/*
 * Gives touch players two on-screen sticks. fullyInit wraps the two child objects as thumbpad
 * buttons and records their layout positions. A touch landing on a free pad claims it through
 * button_HandleClick. Update releases a pad when its touch ends, zeroes that pad's axis and then
 * updates both pads. Other code reads the sticks through the static get*_AddToVector methods,
 * which add a pad's axis only while the window is active and that pad is held.
 */
using UnityEngine;

/// <summary>
/// The two on-screen sticks for touch play: movement on the left, combat on the right. With
/// floating sticks each one appears where its touch lands.
/// </summary>
public class cWindow_Thumbpads : cWindow
{
	/// <summary>
	/// Set in Awake. OnDestroy clears it only if it still points to this instance, so a newer
	/// instance is not cleared by an older one being destroyed.
	/// </summary>
	public static cWindow_Thumbpads mSpecificClassInstance;
	
	public cGUIButton_Thumbpad mThumbpad_Movement;
	public cGUIButton_Thumbpad mThumbpad_Combat;
	/// <summary>
	/// Layout positions captured at the first fullyInit. setOuterRingPositions puts the pads back
	/// to these.
	/// </summary>
	private Vector3 mDefaultPosition_Movement;
	private Vector3 mDefaultPosition_Combat;
	
	void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 0;
	}
	
	void Start()
	{
		// Hides the object without checking mIsActive, unlike the other windows' Start.
		gameObject.SetActive(false);
	}
	
	void OnDestroy()
	{
		if (mSpecificClassInstance == this) { mSpecificClassInstance = null; }
	}
	
	public override void fullyInit()
	{
		if (mHasFullyInit) { return; }
		mHasFullyInit = true;
		mThumbpad_Movement = new cGUIButton_Thumbpad(this, transform.Find("thumbpad_Movement").gameObject);
		mThumbpad_Combat = new cGUIButton_Thumbpad(this, transform.Find("thumbpad_Combat").gameObject);
		mDefaultPosition_Movement = mThumbpad_Movement.mGameObject.transform.position;
		mDefaultPosition_Combat = mThumbpad_Combat.mGameObject.transform.position;
	}
	
	public void sync()
	{
		fullyInit();
		setOuterRingPositions();
	}
	
	/// <summary>
	/// Fixed sticks sit at their layout positions and stay shown; floating sticks hide until touched.
	/// </summary>
	public void setOuterRingPositions()
	{
		fullyInit();
		bool floating = cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS;
		// A fixed pad always sits at its layout position and is shown. A floating pad that is free
		// goes back to its layout position and hides. A floating pad that is held is left where it
		// is.
		if (!floating || mThumbpad_Movement.mCurrentTouch == null) { mThumbpad_Movement.mGameObject.transform.position = mDefaultPosition_Movement; mThumbpad_Movement.setActive(!floating || mThumbpad_Movement.mCurrentTouch != null); }
		if (!floating || mThumbpad_Combat.mCurrentTouch == null) { mThumbpad_Combat.mGameObject.transform.position = mDefaultPosition_Combat; mThumbpad_Combat.setActive(!floating || mThumbpad_Combat.mCurrentTouch != null); }
	}
	
	public static void resetThumbpads()
	{
		// The pads are null before fullyInit, so there is nothing to reset.
		if (mSpecificClassInstance == null || !mSpecificClassInstance.mHasFullyInit) { return; }
		mSpecificClassInstance.mThumbpad_Movement.setCurrentTouch(null);
		mSpecificClassInstance.mThumbpad_Combat.setCurrentTouch(null);
		mSpecificClassInstance.mThumbpad_Movement.mAxisVector = Vector2.zero;
		mSpecificClassInstance.mThumbpad_Combat.mAxisVector = Vector2.zero;
	}
	
	private static void addFromPad(cGUIButton_Thumbpad padIn, ref Vector2 vIn)
	{
		// A pad without a touch adds nothing, so a stale axis value cannot leak into input.
		if (padIn != null && padIn.mCurrentTouch != null) { vIn += padIn.mAxisVector; }
	}
	
	public static void getMovement_AddToVector(ref Vector2 vIn)
	{
		// The axis is added rather than assigned, so callers can sum it with other input. An
		// inactive window adds nothing.
		if (mSpecificClassInstance != null && mSpecificClassInstance.mIsActive) { addFromPad(mSpecificClassInstance.mThumbpad_Movement, ref vIn); }
	}
	
	public static void getCombat_AddToVector(ref Vector2 vIn)
	{
		if (mSpecificClassInstance != null && mSpecificClassInstance.mIsActive) { addFromPad(mSpecificClassInstance.mThumbpad_Combat, ref vIn); }
	}
	
	void Update()
	{
		if (!mHasFullyInit) { return; }
		// A pad lets go of its touch once the finger has lifted.
		if (mThumbpad_Movement.mCurrentTouch != null && !mThumbpad_Movement.mCurrentTouch.mIsActive) { mThumbpad_Movement.setCurrentTouch(null); mThumbpad_Movement.mAxisVector = Vector2.zero; }
		if (mThumbpad_Combat.mCurrentTouch != null && !mThumbpad_Combat.mCurrentTouch.mIsActive) { mThumbpad_Combat.setCurrentTouch(null); mThumbpad_Combat.mAxisVector = Vector2.zero; }
		mThumbpad_Movement.updateManual();
		mThumbpad_Combat.updateManual();
	}
	
	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		// Clicks without a touch are not claimed. A second finger on a pad that is already held
		// falls through and returns false.
		if (clickInfoIn.mTouch == null) { return false; }
		if (bIn == mThumbpad_Movement && mThumbpad_Movement.mCurrentTouch == null) { mThumbpad_Movement.setCurrentTouch(clickInfoIn.mTouch); return true; }
		if (bIn == mThumbpad_Combat && mThumbpad_Combat.mCurrentTouch == null) { mThumbpad_Combat.setCurrentTouch(clickInfoIn.mTouch); return true; }
		return false;
	}
}
