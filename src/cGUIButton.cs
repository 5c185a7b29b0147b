/*
 * Wraps a UI GameObject as a button owned by a window, adding hit testing, click enabling with a
 * tint, and an alpha fade. recalcPixelSize caches the half size at construction, so after a resize
 * or rescale the hit area is stale until it is called again. isOver only matches while the object
 * is active in the hierarchy. alphaChanger_Set starts a fade that updateManual advances each
 * frame, writing the alpha into both the image and the text.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// A clickable GUI element wrapping a UI transform. Hit area = the transform's screen rectangle:
/// centre = transform.position + pivot offset, half size = sizeDelta * accumulated localScale / 2.
/// </summary>
public class cGUIButton
{
	public cWindow mParentWindow;
	public GameObject mGameObject;
	public RectTransform mRectTransform;
	public Image mImage;
	public Image mChildImage;
	public TextMeshProUGUI mText;
	public int mIndexInContainer = -1;
	public int mClickPriority = 1;
	public bool mClickEnabled = true;
	public Vector2 mPixelSizeHalf;
	public Vector2 mScaledPivotOffset;
	public cJoypadExtension_Button mExtension_Joypad;
	public cAction mAction_OnPressed;
	public cPercChanger mPercChanger_AlphaChanger;
	private bool mAlphaChanger_IsChanging;

	public cGUIButton(cWindow parentWindowIn, GameObject gameObjectIn, int clickPriorityIn = 1)
	{
		mClickPriority = clickPriorityIn;
		mParentWindow = parentWindowIn;
		mGameObject = gameObjectIn;
		// The as-cast yields the RectTransform when the transform is one; GetComponent is a second
		// attempt.
		mRectTransform = gameObjectIn.transform as RectTransform;
		if (mRectTransform == null)
		{
			mRectTransform = gameObjectIn.GetComponent<RectTransform>();
		}
		mImage = gameObjectIn.GetComponent<Image>();
		mPercChanger_AlphaChanger = new cPercChanger(1f, 1f, 1f);
		mPercChanger_AlphaChanger.setCurrentAndTarget_AsSame(1f);
		recalcPixelSize();
	}

	public void recalcPixelSize()
	{
		if (mRectTransform == null)
		{
			mPixelSizeHalf = Vector2.zero;
			return;
		}
		Vector2 scale = Vector2.one;
		// Multiplies scale from this transform up to the root, so a button at scale 2 under a
		// canvas at 0.5 ends up with 1.
		for (Transform t = mRectTransform; t != null; t = t.parent)
		{
			scale.x *= t.localScale.x;
			scale.y *= t.localScale.y;
		}
		// Abs keeps the half size positive under mirrored, negative scales. For example, width 200
		// at total scale 1.5 gives a half width of 150.
		mPixelSizeHalf.x = Mathf.Abs(mRectTransform.sizeDelta.x * scale.x) * 0.5f;
		mPixelSizeHalf.y = Mathf.Abs(mRectTransform.sizeDelta.y * scale.y) * 0.5f;
	}

	public Vector2 getScreenCentre()
	{
		Vector2 p = mGameObject.transform.position;
		if (mRectTransform != null)
		{
			// Shifts from the pivot to the rectangle's centre: with pivot x 0 and width 200 it
			// moves right by 100, while pivot 0.5 adds nothing.
			p.x += (0.5f - mRectTransform.pivot.x) * mPixelSizeHalf.x * 2f;
			p.y += (0.5f - mRectTransform.pivot.y) * mPixelSizeHalf.y * 2f;
		}
		return p;
	}

	public bool isOver(Vector2 screenPositionIn, float surplusMult = 1f)
	{
		if (!isActive())
		{
			return false;
		}
		Vector2 d = screenPositionIn - getScreenCentre();
		// surplusMult scales the box about its centre; 1.2 accepts points up to 20% past the half
		// size on each axis.
		return Mathf.Abs(d.x) <= mPixelSizeHalf.x * surplusMult && Mathf.Abs(d.y) <= mPixelSizeHalf.y * surplusMult;
	}

	public cJoypadExtension_Button joypad_CreateExtension(float cursorOffsetMultX = 0.8f, float cursorOffsetMultY = 0.6f)
	{
		// Created on the first call; later calls return the same extension.
		if (mExtension_Joypad == null)
		{
			mExtension_Joypad = new cJoypadExtension_Button(this);
		}
		return mExtension_Joypad;
	}

	public void setActive(bool valIn)
	{
		if (mGameObject != null && mGameObject.activeSelf != valIn)
		{
			mGameObject.SetActive(valIn);
		}
	}

	public bool mIsActive { get { return isActive(); } }

	public bool isActive()
	{
		return mGameObject != null && mGameObject.activeInHierarchy;
	}

	public void setText(string textIn)
	{
		if (mText)
		{
			mText.text = textIn;
		}
	}

	public void setClickEnabled(bool valIn)
	{
		mClickEnabled = valIn;
	}

	/// <summary>
	/// Also tints the button image, e.g. greyed out when disabled.
	/// </summary>
	public void setClickEnabled(bool valIn, Color colorIn, bool tintTextToo = false)
	{
		mClickEnabled = valIn;
		if (mImage)
		{
			mImage.color = colorIn;
		}
		if (tintTextToo && mText)
		{
			mText.color = colorIn;
		}
	}

	/// <summary>
	/// Fades the button's alpha to aIn; speedMultIn 0 sets it at once.
	/// </summary>
	public void alphaChanger_Set(float aIn, int speedMultIn)
	{
		mPercChanger_AlphaChanger.setTarget(aIn);
		// Zero or less snaps current and target and applies the alpha at once. Otherwise the speed
		// becomes 5 × speedMultIn, so 2 gives 10.
		if (speedMultIn <= 0)
		{
			mPercChanger_AlphaChanger.setCurrent(aIn);
			alphaChanger_SetAFinal_CallFromButtonOnly(aIn);
			return;
		}
		mPercChanger_AlphaChanger.mSpeed = 5f * speedMultIn;
		mAlphaChanger_IsChanging = true;
	}

	public virtual void alphaChanger_SetAFinal_CallFromButtonOnly(float aIn)
	{
		if (mImage)
		{
			// Only alpha changes; the existing RGB is kept, so a tint from setClickEnabled
			// survives the fade.
			mImage.color = new Color(mImage.color.r, mImage.color.g, mImage.color.b, aIn);
		}
		if (mText)
		{
			mText.color = new Color(mText.color.r, mText.color.g, mText.color.b, aIn);
		}
	}

	public virtual void updateManual()
	{
		if (mAlphaChanger_IsChanging)
		{
			mPercChanger_AlphaChanger.updateLinear(Time.deltaTime);
			alphaChanger_SetAFinal_CallFromButtonOnly(mPercChanger_AlphaChanger.mCurrent);
			// The fade continues until current equals the target exactly.
			mAlphaChanger_IsChanging = mPercChanger_AlphaChanger.mCurrent != mPercChanger_AlphaChanger.mTarget;
		}
	}
}
