/*
 * Shows one cLiteratureData in a window that has several layouts. setCurrent activates only the
 * context object whose index equals the literature's mGUIContext and hides the others. sync then
 * writes the current page, or page pair, into that context. The page buttons move by one view of
 * one or two pages, and each sync moves the close button to the context's own spot.
 */
using UnityEngine;

/// <summary>
/// Shared reader for signs, books and the quest story (cLiteratureData). The look comes from the
/// context chosen by the literature's mGUIContext (DBLiterature.GUI_CONTEXT_*): a sign shows one
/// page, a context with a second text (mText_Other) shows two facing pages. Pages are mText_Array,
/// or mText_Main alone.
/// </summary>
public class cWindow_Literature : cWindow
{
	public static cWindow_Literature mSpecificClassInstance;

	public cWindow_Literature_Context[] mContexts;

	[System.NonSerialized] public cLiteratureData mCurrentLiterature;
	[System.NonSerialized] public cWindow_Literature_Context mCurrentContext;
	/// <summary>
	/// Index of the left page of the view; on two-page layouts it moves in steps of two.
	/// </summary>
	[System.NonSerialized] public int mCurrentPage;
	[System.NonSerialized] public cGUIButton mButton_Close;

	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = cGUIWindowMode.CRITICAL;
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
		mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);
		mButton_Close.joypad_CreateExtension();
		for (int i = 0; mContexts != null && i < mContexts.Length; i++)
		{
			if (mContexts[i] == null) { continue; }
			mContexts[i].fullyInit(this);
			mContexts[i].mButton_PagePrev.joypad_CreateExtension();
			mContexts[i].mButton_PageNext.joypad_CreateExtension();
		}
		joypad_CreateExtension(0);
	}

	public void setCurrent(cPlayer playerIn, cLiteratureData litIn, bool skipToLastPage)
	{
		fullyInit();
		mCurrentLiterature = litIn;
		mCurrentContext = null;
		for (int i = 0; mContexts != null && i < mContexts.Length; i++)
		{
			if (mContexts[i] == null) { continue; }
			// If mGUIContext matches no context, mCurrentContext stays null and sync then shows
			// nothing.
			bool isIt = i == litIn.mGUIContext;
			mContexts[i].gameObject.SetActive(isIt);
			if (isIt) { mCurrentContext = mContexts[i]; }
		}
		mCurrentPage = 0;
		if (skipToLastPage)
		{
			int step = getPagesPerView();
			// Rounds the last page down to the start of its view. With 5 pages on a two-page
			// layout, 4 / 2 * 2 = 4, so the view starts at index 4; with 4 pages it starts at 2.
			mCurrentPage = (getTotalPages() - 1) / step * step;
		}
		setActive_OverrideLinkedPlayer_ONLY_FOR_SHARED_WINDOWS(true, playerIn);
		sync();
	}

	public int getTotalPages()
	{
		// No page array counts as one page (mText_Main), and an empty array also counts as one.
		return mCurrentLiterature != null && mCurrentLiterature.mText_Array != null ? Mathf.Max(1, mCurrentLiterature.mText_Array.Length) : 1;
	}

	public int getPagesPerView()
	{
		return mCurrentContext != null && mCurrentContext.mText_Other != null ? 2 : 1;
	}

	private string getPageText(int pageIn)
	{
		if (mCurrentLiterature.mText_Array == null)
		{
			// Without a page array only page 0 has text, so the right page of a two-page view
			// stays empty.
			return pageIn == 0 ? mCurrentLiterature.mText_Main : "";
		}
		return mCurrentLiterature.getTextArraySafe(pageIn);
	}

	public void sync()
	{
		if (mCurrentLiterature == null || mCurrentContext == null)
		{
			return;
		}
		cWindow_Literature_Context c = mCurrentContext;
		if (c.mText_Title) { c.mText_Title.text = mCurrentLiterature.mTitle; }
		if (c.mText_Main) { c.mText_Main.text = getPageText(mCurrentPage); }
		// The right page of a two-page layout is the next index.
		if (c.mText_Other) { c.mText_Other.text = getPageText(mCurrentPage + 1); }
		if (c.mCanvasFader_Main) { c.mCanvasFader_Main.requestFade(); }
		if (c.mCanvasFader_Other) { c.mCanvasFader_Other.requestFade(); }
		c.mButton_PagePrev.setActive(mCurrentPage > 0);
		// Next shows while pages remain after this view. At page 2 of 4 with two per view, 2 + 2 <
		// 4 fails, so next is hidden.
		c.mButton_PageNext.setActive(mCurrentPage + getPagesPerView() < getTotalPages());
		// Each layout can place the close button at its own marker.
		if (c.mCloseButtonPosition) { mButton_Close.mGameObject.transform.position = c.mCloseButtonPosition.position; }
		buttons_RecalcAllPixelSizes();
	}

	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		if (bIn == mButton_Close)
		{
			button_HandleCancelOrBackRequest(clickInfoIn);
			return true;
		}
		if (mCurrentContext != null && (bIn == mCurrentContext.mButton_PageNext || bIn == mCurrentContext.mButton_PagePrev))
		{
			sfx_PlayClick(bIn);
			mCurrentPage += (bIn == mCurrentContext.mButton_PageNext ? 1 : -1) * getPagesPerView();
			// The clamp keeps the page in range; prev from page 0 stays at 0.
			mCurrentPage = Mathf.Clamp(mCurrentPage, 0, getTotalPages() - 1);
			sync();
			return true;
		}
		return false;
	}
}
