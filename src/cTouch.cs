/*
 * Tracks one finger: setTouch when it is first seen, updateManual on each later frame until the
 * touch ends or is cancelled, and reset to free the slot. mJustSet lets isFreshPress survive an
 * updateManual in the same frame as setTouch, then it drops on the next call.
 */
using UnityEngine;

/// <summary>
/// One tracked finger. isFreshPress is true only in the frame the finger was first seen.
/// </summary>
public class cTouch
{
	public cInputManager mLinkedInputManager;
	public bool mIsActive;
	public int mFingerID = -1;
	public Vector2 mPosition_UnityScreenPixels;
	public bool isFreshPress;
	private bool mJustSet;
	
	public cTouch(cInputManager inputManagerIn)
	{
		mLinkedInputManager = inputManagerIn;
	}
	
	public void reset()
	{
		mIsActive = false;
		isFreshPress = false;
		mJustSet = false;
		mFingerID = -1;
	}
	
	public void setTouch(ref Touch touchIn)
	{
		mIsActive = true;
		mFingerID = touchIn.fingerId;
		mPosition_UnityScreenPixels = touchIn.position;
		isFreshPress = true;
		mJustSet = true;
	}
	
	public void updateManual(ref Touch touchIn)
	{
		if (mJustSet) { mJustSet = false; } else { isFreshPress = false; }
		mPosition_UnityScreenPixels = touchIn.position;
		if (touchIn.phase == TouchPhase.Ended || touchIn.phase == TouchPhase.Canceled) { mIsActive = false; }
	}
}
