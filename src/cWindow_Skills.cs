/*
 * Shows the skills of the entity the linked player controls, one page at a time. fullyInit builds
 * GUI_SKILLS_MAXONPAGE rows and a page system that takes sync as its refresh callback. sync fills
 * the current page's rows and hides the unused ones. It records in mSkillShown which skill each
 * row shows, and button_HandleClick uses that to turn a row click into that skill's help message.
 * The page arrows appear only when there is more than one page.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// The player's skills, a page at a time: each row ("skills/skill_i", children "text" and "bar")
/// shows name, level and progress to the next level; clicking one explains the skill.
/// </summary>
public class cWindow_Skills : cWindow
{
	[System.NonSerialized] public cGUIButton mButton_Close;
	[System.NonSerialized] public cGUIPageSystem mPageSystem;
	/// <summary>
	/// The button, text, bar and mSkillShown arrays are parallel and indexed by row. mSkillShown
	/// holds null for a row that is hidden.
	/// </summary>
	private cGUIButton[] mButton_Skill;
	private TextMeshProUGUI[] mText_Skill;
	private cGUIProgressBar[] mBar_Skill;
	private cSkill[] mSkillShown;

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
		if (t) { t.GetComponent<TextMeshProUGUI>().text = cLanguage.PLAYERMENU_TITLES_SKILLS; }
		mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);
		mButton_Close.joypad_CreateExtension();
		int n = cGameSettings.GUI_SKILLS_MAXONPAGE;
		Transform rows = transform.Find("skills");
		mButton_Skill = new cGUIButton[n];
		mText_Skill = new TextMeshProUGUI[n];
		mBar_Skill = new cGUIProgressBar[n];
		mSkillShown = new cSkill[n];
		for (int i = 0; i < n; i++)
		{
			// Rows are looked up as skill_0 to skill_{n-1}. If one is missing, r is null and the
			// r.Find call below throws.
			Transform r = rows.Find("skill_" + i);
			mButton_Skill[i] = button_CreateFromUIImageTransform(r, null, -1, 1);
			mButton_Skill[i].joypad_CreateExtension();
			t = r.Find("text");
			if (t) { mText_Skill[i] = t.GetComponent<TextMeshProUGUI>(); }
			t = r.Find("bar");
			if (t) { mBar_Skill[i] = t.GetComponent<cGUIProgressBar>(); }
		}
		mPageSystem = new cGUIPageSystem();
		// sync is handed over as the page system's refresh callback.
		mPageSystem.initFromWindowFullyInit(this, mCanvasGroupFader, null, sync);
		mPageSystem.mButton_PageNext.joypad_CreateExtension();
		mPageSystem.mButton_PagePrev.joypad_CreateExtension();
		joypad_CreateExtension(0);
	}

	public void sync()
	{
		fullyInit();
		// p is null when there is no linked player or no controlled entity, and then total is 0.
		cPlayerData p = mLinkedPlayer != null && mLinkedPlayer.mCurrentlyControllingEntity != null ? mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData : null;
		int total = p != null && p.mSkill != null ? p.mSkill.Length : 0;
		int n = mButton_Skill.Length;
		// At least 1 is passed even when there are no skills.
		mPageSystem.setMaxPages(Mathf.Max(1, total), n);
		if (mPageSystem.mText_Page) { mPageSystem.setText(); }
		// The index of the first skill on this page. For example, with n = 8, total = 19 and page
		// 2 (counting from 0), the first index is 16. Rows 0-2 then show skills 16-18 and rows 3-7
		// are hidden.
		int first = mPageSystem.getCurrentPage() * n;
		for (int i = 0; i < n; i++)
		{
			// p is non-null whenever first + i < total, because total is 0 when p is null.
			cSkill s = first + i < total ? p.mSkill[first + i] : null;
			mSkillShown[i] = s;
			mButton_Skill[i].setActive(s != null);
			if (s == null) { continue; }
			if (mText_Skill[i]) { mText_Skill[i].text = s.mSkillData.getName_NoQuotes_KeepColor() + "  Lv." + s.mLevel; }
			// The bar is set directly to EXP out of EXP-to-next-level.
			if (mBar_Skill[i]) { mBar_Skill[i].setImmediate(s.mEXP, s.mEXPTNL); }
		}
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
		for (int i = 0; i < mButton_Skill.Length; i++)
		{
			// A hidden row has a null entry and is not handled. A shown row consumes the click
			// even when help on click is turned off.
			if (bIn == mButton_Skill[i] && mSkillShown[i] != null)
			{
				if (cGameSettings.GUI_SKILLS_SHOWSKILLHELPWHENCLICKED)
				{
					cSkillData d = mSkillShown[i].mSkillData;
					cWindow_Message.mSpecificClassInstance.reqNew_OK(mLinkedPlayer, d.mLanguage.getDescription(), null, d.getName_NoQuotesOrColor());
				}
				return true;
			}
		}
		return false;
	}
}
