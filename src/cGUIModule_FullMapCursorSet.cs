/*
 * Pools the map cursor buttons of a full map window, reusing hidden cursors before cloning new
 * ones. The constructor wraps the first child of the given transform as cursor zero, and every
 * later clone copies that cursor's game object, so that child must exist. hideAll deactivates
 * every pooled cursor so that findFree can hand them out again. The static setPosition methods
 * convert a map pixel position into window-local coordinates. Cursors are never removed, so
 * mCursor_Total only grows.
 */
using UnityEngine;

public class cGUIModule_FullMapCursorSet
{
	private cWindow_Fullmap mLinkedWindow;

	public int mCursor_Total;
	public cGUIButton_MapCursor[] mCursor_Array;

	public int mAutoCreateText_ChildIndex = -1;

	public cGUIModule_FullMapCursorSet(cWindow_Fullmap w, Transform t, int autoCreateText_ChildIndex = -1)
	{
		mLinkedWindow = w;

		mAutoCreateText_ChildIndex = autoCreateText_ChildIndex;

		//initial one
		mCursor_Array = new cGUIButton_MapCursor[100];
		mCursor_Array[0] = mLinkedWindow.button_CreateFromUIImageTransform_AsMapCursor(t.GetChild(0), null, mAutoCreateText_ChildIndex, 1);

		mCursor_Total = 1;
	}

	public void hideAll()
	{
		for(int i = 0; i < mCursor_Total; i++)
		{
			mCursor_Array[i].mGameObject.SetActive(false);
		}
	}

	public cGUIButton_MapCursor findFree()
	{
		// Only existing cursors are scanned; reuse takes the first inactive one and resets it
		// before returning it.
		for(int i = 0; i < mCursor_Total; i++)
		{
			if(!mCursor_Array[i].mGameObject.activeSelf)
			{
				mCursor_Array[i].mGameObject.SetActive(true);
				mCursor_Array[i].setActive(true);
				mCursor_Array[i].reset();
				return mCursor_Array[i];
			}
		}

		// Growth happens only when full, for example a total of 100 in a length of 100 gives a
		// length of 125.
		if(mCursor_Total >= mCursor_Array.Length)
		{
			System.Array.Resize(ref mCursor_Array, mCursor_Total + 25);
		}

		// The clone is placed under cursor zero's parent so it shares the same map space.
		cGUIButton_MapCursor c = mLinkedWindow.button_CreateFromUIImageTransform_AsMapCursor(GameObject.Instantiate(mCursor_Array[0].mGameObject, mCursor_Array[0].mGameObject.transform.parent).transform, null, mAutoCreateText_ChildIndex, 1);
		mCursor_Array[mCursor_Total] = c;

		c.joypad_CreateExtension(0.8f, 0.6f);
		c.recalcPixelSize();
			
		// The count rises only after the new cursor is stored at the old count's index.
		mCursor_Total++;

		c.mGameObject.SetActive(true);
		c.reset(); //if releasing later for some reason, reset is now in found too

		return c;
	}

	public static void setPosition(cWindow_Fullmap w, cGUIButton_MapCursor cIn, cMapPosition posIn, int offsetXIn = 0, int offsetYIn = 0)
	{
		// Scales the position by window size over image size, then subtracts half the window so
		// the image's left edge lands at minus half the width; Y is negated so larger map Y values
		// move down.
		Vector2 v = new Vector2(((posIn.mX + offsetXIn) / w.mPixelsInMapImageX) * w.mMapWindowSizeX - w.mMapWindowSizeXHalf, -(((posIn.mY + offsetYIn) / w.mPixelsInMapImageY) * w.mMapWindowSizeY - w.mMapWindowSizeYHalf));

		cIn.mRectTransform.localPosition = v;
	}

	public static void setPosition_WH_Too(cWindow_Fullmap w, cGUIButton_MapCursor cIn, cMapPosition posIn, float tileWHalf, float tileHHalf, int offsetXIn = 0, int offsetYIn = 0)
	{
		Vector2 v = new Vector2(((posIn.mX + offsetXIn) / w.mPixelsInMapImageX) * w.mMapWindowSizeX - w.mMapWindowSizeXHalf, -(((posIn.mY + offsetYIn) / w.mPixelsInMapImageY) * w.mMapWindowSizeY - w.mMapWindowSizeYHalf));

		cIn.mRectTransform.localPosition = v;
		// Converts the full tile size (twice each half) from image pixels to window units, then
		// divides by local scale so the scaled cursor still covers the tile.
		cIn.mRectTransform.sizeDelta = new Vector2((((tileWHalf * 2) / w.mPixelsInMapImageX) * w.mMapWindowSizeX) / cIn.mRectTransform.localScale.x, (((tileHHalf * 2) / w.mPixelsInMapImageY) * w.mMapWindowSizeY) / cIn.mRectTransform.localScale.y);

		cIn.recalcPixelSize();
	}
}
