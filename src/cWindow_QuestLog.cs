/*
 * Lists the current quests, a page of QUESTS_PER_PAGE rows at a time. sync re-reads the list from
 * DBQuest every time it runs: on activation, and through the page system's callback when the page
 * turns. It then sizes the pages and fills or hides each row. Clicks are tried in order: close,
 * paging, then each row's map or story button, which hands the row's quest to cGameChanger.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The quest log: started quests first, then completed ones, a page at a time
/// ("quests/quest_i" with "text", "imageComplete", "buttonMap"). A row opens the quest's story
/// (cGameChanger.quest_ShowAsQuestLog), its map button shows the target on the full map.
/// </summary>
public class cWindow_QuestLog : cWindow
{
	/// <summary>
	/// Sets the row count. fullyInit finds quest_0 to quest_7 by name under "quests".
	/// </summary>
	public const int QUESTS_PER_PAGE = 8;

	[System.NonSerialized] public cGUIButton mButton_Close;
	[System.NonSerialized] public cGUIPageSystem mPageSystem;
	[System.NonSerialized] public cWindow_QuestLog_Sub[] mSub;
	private cQuestData[] mQuests;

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
		Transform t = transform.Find("imgNamebar/text");
		// The namebar title is optional.
		if (t) { t.GetComponent<TextMeshProUGUI>().text = cLanguage.PLAYERMENU_TITLES_QUEST_LOG; }
		mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);
		mButton_Close.joypad_CreateExtension();
		Transform rows = transform.Find("quests");
		mSub = new cWindow_QuestLog_Sub[QUESTS_PER_PAGE];
		for (int i = 0; i < mSub.Length; i++)
		{
			Transform r = rows.Find("quest_" + i);
			cWindow_QuestLog_Sub s = new cWindow_QuestLog_Sub();
			s.mButton = button_CreateFromUIImageTransform(r, null, -1, 1);
			s.mButton_Map = button_CreateFromUIImageTransform(r.Find("buttonMap"), null, -1, 2);
			s.mImage_Complete = r.Find("imageComplete").GetComponent<Image>();
			s.mText = r.Find("text").GetComponent<TextMeshProUGUI>();
			s.mButton.joypad_CreateExtension();
			s.mButton_Map.joypad_CreateExtension();
			mSub[i] = s;
		}
		mPageSystem = new cGUIPageSystem();
		// sync is handed over as the page-change callback.
		mPageSystem.initFromWindowFullyInit(this, mCanvasGroupFader, null, sync);
		mPageSystem.mButton_PageNext.joypad_CreateExtension();
		mPageSystem.mButton_PagePrev.joypad_CreateExtension();
		joypad_CreateExtension(0);
	}

	public void sync()
	{
		fullyInit();
		// Cleared first, so no stale list remains when DBQuest.mData is null.
		mQuests = null;
		if (DBQuest.mData != null)
		{
			DBQuest.getCurrentQuests_ActiveFirst(out mQuests);
		}
		int total = mQuests != null ? mQuests.Length : 0;
		// Max(1, total) keeps one page even with no quests.
		mPageSystem.setMaxPages(Mathf.Max(1, total), mSub.Length);
		if (mPageSystem.mText_Page) { mPageSystem.setText(); }
		// For example, with 11 quests, page index 1 starts at 8: rows 0 to 2 show quests 8 to 10,
		// and rows 3 to 7 are hidden.
		int first = mPageSystem.getCurrentPage() * mSub.Length;
		for (int i = 0; i < mSub.Length; i++)
		{
			bool has = first + i < total;
			mSub[i].setActive(has);
			if (has) { mSub[i].setValue(mQuests[first + i]); }
		}
		// The paging buttons are hidden when everything fits on one page.
		bool multiPage = mPageSystem.getMaxPage() > 1;
		mPageSystem.mButton_PageNext.setActive(multiPage);
		mPageSystem.mButton_PagePrev.setActive(multiPage);
	}

	public override void onActivated()
	{
		sync();
	}

	public override void onDeactivated()
	{
		if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null)
		{
			// Tells the player window this menu closed.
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
		// The page system turns the page and runs the window's sync itself.
		if (mPageSystem.button_HandleClick(bIn))
		{
			return true;
		}
		for (int i = 0; i < mSub.Length; i++)
		{
			cQuestData q = mSub[i].mLinkedQuestData;
			// Rows with no linked quest are skipped.
			if (q == null) { continue; }
			if (bIn == mSub[i].mButton_Map)
			{
				sfx_PlayClick(bIn);
				cGameChanger.quest_ShowAsMapTarget(mLinkedPlayer, q);
				return true;
			}
			if (bIn == mSub[i].mButton)
			{
				sfx_PlayClick(bIn);
				cGameChanger.quest_ShowAsQuestLog(mLinkedPlayer, q);
				return true;
			}
		}
		return false;
	}
}
