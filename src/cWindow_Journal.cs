/*
 * Builds and shows the player's journals in one paged window. A context number picks the source
 * that buildEntries walks: entity data, the recipes of one skill, item data for fishing or
 * collecting, or achievements. Each pass creates fresh cWindow_Journal_Sub entries, each with a
 * hidden flag and a progress from 0 to 1. sync rebuilds that list from the current data, then
 * fills the fixed set of entry slots for the current page, the title and the overall completion
 * text. A click closes the window, turns the page, or, in the crafting context, passes the chosen
 * recipe to the player window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The journals, one window with a context (cJournalTypes): 1 hunting (entities, by kills),
/// 2 recipes of a crafting skill (choosing one for the crafting window), 3 fishing (by catches),
/// 4 item collecting (items found), 5 achievements. Entries are cWindow_Journal_Sub, shown a page
/// at a time in "entries/entry_i" (children "icon", "text"); hovering one fills the smart box.
/// </summary>
public class cWindow_Journal : cWindow
{
	/// <summary>
	/// Selects which branch of buildEntries runs. It is compared with the incoming context, so that
	/// switching journals resets to page 0.
	/// </summary>
	[System.NonSerialized] public int mContext;
	[System.NonSerialized] public cSkillData mContext_RecipeSkill;
	[System.NonSerialized] public cGUIButton mButton_Close;
	[System.NonSerialized] public cGUIPageSystem mPageSystem;
	private cGUIButton[] mButton_Entry;
	private Image[] mImage_Entry;
	private TextMeshProUGUI[] mText_Entry;
	/// <summary>
	/// Holds the entry behind each slot on the current page, or null for slots past the end of the
	/// list. This lets a clicked button be traced back to its entry.
	/// </summary>
	private cWindow_Journal_Sub[] mEntryShown;
	/// <summary>
	/// Rebuilt by every sync, so an entry never outlives one refresh.
	/// </summary>
	private List<cWindow_Journal_Sub> mEntries = new List<cWindow_Journal_Sub>();
	private TextMeshProUGUI mText_Title;
	private TextMeshProUGUI mText_Completion;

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
		if (t) { mText_Title = t.GetComponent<TextMeshProUGUI>(); }
		t = transform.Find("textCompletion");
		if (t) { mText_Completion = t.GetComponent<TextMeshProUGUI>(); }
		mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);
		mButton_Close.joypad_CreateExtension();
		// Every journal shares this slot count. Each child entries/entry_0 to entry_(n-1) must
		// exist, while its icon and text children are optional.
		int n = cGameSettings.GUI_HUNTINGJOURNAL_MAXONPAGE;
		Transform entries = transform.Find("entries");
		mButton_Entry = new cGUIButton[n];
		mImage_Entry = new Image[n];
		mText_Entry = new TextMeshProUGUI[n];
		mEntryShown = new cWindow_Journal_Sub[n];
		for (int i = 0; i < n; i++)
		{
			Transform e = entries.Find("entry_" + i);
			mButton_Entry[i] = button_CreateFromUIImageTransform(e, null, -1, 1);
			mButton_Entry[i].mIndexInContainer = i;
			mButton_Entry[i].joypad_CreateExtension();
			t = e.Find("icon");
			if (t) { mImage_Entry[i] = t.GetComponent<Image>(); }
			t = e.Find("text");
			if (t) { mText_Entry[i] = t.GetComponent<TextMeshProUGUI>(); }
		}
		mPageSystem = new cGUIPageSystem();
		// Hands sync over as the refresh callback for page changes.
		mPageSystem.initFromWindowFullyInit(this, mCanvasGroupFader, null, sync);
		mPageSystem.mButton_PageNext.joypad_CreateExtension();
		mPageSystem.mButton_PagePrev.joypad_CreateExtension();
		joypad_CreateExtension(0);
	}

	/// <summary>
	/// contextDataIn: the crafting skill (cSkillData) for context 2, else unused.
	/// </summary>
	public void setContextAndSetActive(int contextIn, object contextDataIn)
	{
		fullyInit();
		if (contextIn != mContext)
		{
			// Reopening the same journal keeps its page; only a change of context starts again at
			// page 0.
			mPageSystem.setCurrentPage(0);
		}
		mContext = contextIn;
		mContext_RecipeSkill = contextDataIn as cSkillData;
		// When the window is not active yet, setActive below runs onActivated, which syncs. So
		// sync is only called directly here for a window that is already open.
		if (mIsActive)
		{
			sync();
		}
		setActive(true, true);
	}

	public void syncIfActiveAndHasContext(int contextIn)
	{
		if (mIsActive && mContext == contextIn)
		{
			sync();
		}
	}

	public cWindow_Journal_Sub getSub_FromGUIButton(cGUIButton bIn)
	{
		// Null before fullyInit. Also returns null for buttons that are not entry slots and for
		// empty slots.
		if (mButton_Entry == null) { return null; }
		for (int i = 0; i < mButton_Entry.Length; i++)
		{
			if (mButton_Entry[i] == bIn) { return mEntryShown[i]; }
		}
		return null;
	}

	/// <summary>
	/// Fills entriesOut with every entry of the context, progress and hidden state as of now.
	/// </summary>
	public static void buildEntries(int contextIn, cEntity e, cSkillData recipeSkillIn, List<cWindow_Journal_Sub> entriesOut)
	{
		entriesOut.Clear();
		cPlayerData pd = e != null ? e.mPlayerData : null;
		if (contextIn == cJournalTypes.sHunting)
		{
			for (int i = 0; i < DBEntity.mHuntingJournal_OrderedEntityData_Total; i++)
			{
				cEntityData d = DBEntity.getSafe_HuntingJournal(i);
				if (d == null || !d.mHuntingJournal_IncludedInHuntingJournal) { continue; }
				cWindow_Journal_Sub s = new cWindow_Journal_Sub();
				s.mLinkedEntityData = d;
				// The entry is hidden when there is no player data, for example when no entity is
				// controlled.
				s.mIsEntryHidden = pd == null || !d.huntingJournal_CanShowDetails(pd);
				// Progress is kills over the needed count, capped at 1: 3 kills with 10 needed
				// gives 0.3, shown as 30%.
				s.mLastSyncedProgress = Mathf.Min(1f, (float)d.mHuntingJournal_NumberKilled / cGameSettings.JOURNAL_ENTITY_HUNTING_KILLSNEEDEDFORJOURNAL);
				entriesOut.Add(s);
			}
		}
		else if (contextIn == cJournalTypes.sCrafting)
		{
			// The station's recipes, in the order they are registered (by skill level).
			for (int i = 0; i < DBRecipe.mTotal; i++)
			{
				cRecipeData r = DBRecipe.mData[i];
				if (r == null || r.mRelatedSkill != recipeSkillIn) { continue; }
				cWindow_Journal_Sub s = new cWindow_Journal_Sub();
				s.mLinkedRecipeData = r;
				s.mIsEntryHidden = r.isLocked();
				// A recipe with no mastery count reports 0 instead of dividing by zero.
				s.mLastSyncedProgress = r.mTotalNeededForMastery > 0 ? Mathf.Min(1f, (float)r.mNumberSuccessfullyCreated / r.mTotalNeededForMastery) : 0f;
				entriesOut.Add(s);
			}
		}
		else if (contextIn == cJournalTypes.sFishing || contextIn == cJournalTypes.sItem)
		{
			for (int i = 0; i < DBItem.mTotal; i++)
			{
				cItemData d = DBItem.mData[i];
				if (d == null) { continue; }
				cWindow_Journal_Sub s = new cWindow_Journal_Sub();
				// Fishing and collecting read the same item table. Each item either passes its own
				// filter or is skipped, and in that case the entry object made above is dropped.
				if (contextIn == cJournalTypes.sFishing)
				{
					if (d.mFishingData == null) { continue; }
					s.mLinkedFishingData = d;
					s.mIsEntryHidden = d.mFishingData.mNumberCaught <= 0;
					s.mLastSyncedProgress = d.mFishingData.mTotalNeededForJournalCompletion > 0 ? Mathf.Min(1f, (float)d.mFishingData.mNumberCaught / d.mFishingData.mTotalNeededForJournalCompletion) : 0f;
				}
				else
				{
					if (!d.mIncludeInItemCollectingJournal) { continue; }
					s.mLinkedItemCollectingData = d;
					s.mIsEntryHidden = !d.mCurrentGame_HasFoundOne;
					s.mLastSyncedProgress = d.mCurrentGame_HasFoundOne ? 1f : 0f;
				}
				entriesOut.Add(s);
			}
		}
		else if (contextIn == cJournalTypes.sAchievement)
		{
			for (int i = 0; i < DBAchievement.mTotal; i++)
			{
				cAchievementData a = DBAchievement.mData[i];
				if (a == null) { continue; }
				cWindow_Journal_Sub s = new cWindow_Journal_Sub();
				s.mLinkedAchievementData = a;
				// Achievements keep mIsEntryHidden false, so they always show their name.
				s.mLastSyncedProgress = a.mHasBeenAchieved_OnceAndSaved ? 1f : 0f;
				entriesOut.Add(s);
			}
		}
	}

	/// <summary>
	/// Shared scratch list for the static completion count; each call overwrites it.
	/// </summary>
	private static List<cWindow_Journal_Sub> mWorkingList = new List<cWindow_Journal_Sub>();

	/// <summary>
	/// Share of complete entries, e.g. "42%". Builds the whole list, so it is slow.
	/// </summary>
	public static string calcOverallCompletionString_Slow(int contextIn, cEntity e)
	{
		// Passes no recipe skill. sync does not ask for this text in the crafting context.
		buildEntries(contextIn, e, null, mWorkingList);
		if (mWorkingList.Count == 0)
		{
			return "0%";
		}
		float sum = 0f;
		for (int i = 0; i < mWorkingList.Count; i++)
		{
			sum += mWorkingList[i].mLastSyncedProgress;
		}
		// Takes the mean progress and truncates it: progresses of 0.3, 1 and 0 sum to 1.3, and 130
		// / 3 gives 43%.
		return (int)(sum * 100f / mWorkingList.Count) + "%";
	}

	public static string getTitle(int contextIn)
	{
		switch (contextIn)
		{
			case cJournalTypes.sHunting: return cLanguage.JOURNAL_TITLE_ENTITY_HUNTING;
			case cJournalTypes.sCrafting: return cLanguage.JOURNAL_TITLE_CHOOSE_RECIPE;
			case cJournalTypes.sFishing: return cLanguage.JOURNAL_TITLE_FISHING;
			case cJournalTypes.sItem: return cLanguage.JOURNAL_TITLE_ITEMCOLLECTING;
			case cJournalTypes.sAchievement: return cLanguage.PLAYERMENU_TITLES_ACHIEVEMENTS;
		}
		// Unknown contexts get an empty title.
		return "";
	}

	public void sync()
	{
		fullyInit();
		// With no linked player or no controlled entity, e stays null, which hides every hunting
		// entry.
		cEntity e = mLinkedPlayer != null ? mLinkedPlayer.mCurrentlyControllingEntity : null;
		buildEntries(mContext, e, mContext_RecipeSkill, mEntries);
		int n = mButton_Entry.Length;
		// Keeps at least one page, even for an empty list.
		mPageSystem.setMaxPages(Mathf.Max(1, mEntries.Count), n);
		if (mPageSystem.mText_Page) { mPageSystem.setText(); }
		if (mText_Title) { mText_Title.text = getTitle(mContext); }
		if (mText_Completion && mContext != cJournalTypes.sCrafting) { mText_Completion.text = calcOverallCompletionString_Slow(mContext, e); }
		// Index of the first entry on this page: page 2 with 8 slots starts at entry 16.
		int first = mPageSystem.getCurrentPage() * n;
		for (int i = 0; i < n; i++)
		{
			cWindow_Journal_Sub s = first + i < mEntries.Count ? mEntries[first + i] : null;
			mEntryShown[i] = s;
			mButton_Entry[i].setActive(s != null);
			if (s == null) { continue; }
			if (mImage_Entry[i]) { mImage_Entry[i].sprite = s.getSprite(); }
			// Hidden entries show the undiscovered text instead of a name and percent. The percent
			// is truncated, so 0.999 shows as 99%.
			if (mText_Entry[i]) { mText_Entry[i].text = s.mIsEntryHidden ? cLanguage.HUNTINGJOURNAL_UNDISCOVERED : s.getName() + " " + (int)(s.mLastSyncedProgress * 100f) + "%"; }
		}
		// Page buttons are hidden when everything fits on one page.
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
			// Tells the player window that this journal closed.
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
		cWindow_Journal_Sub s = getSub_FromGUIButton(bIn);
		if (s == null)
		{
			return false;
		}
		// Only the recipe journal acts on an entry click; in the other contexts the click is still
		// consumed.
		if (mContext == cJournalTypes.sCrafting && s.mLinkedRecipeData != null && mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null)
		{
			sfx_PlayClick(bIn);
			mLinkedPlayer.mPlayerWindow.request_Recipe_SetChosen(s.mLinkedRecipeData);
		}
		return true;
	}
}
