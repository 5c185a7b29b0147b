using UnityEngine;
using TMPro;

/// <summary>
/// The boss health bar: opened by a boss that is fighting someone, following that boss's HP, and
/// closed when the boss dies, leaves or has not fought for a while, or on map change and reset.
/// </summary>
public class cWindow_BossHP : cWindow
{
	public static cWindow_BossHP mSpecificClassInstance;

	public const float CLOSE_AFTER_NOCOMBAT_SECONDS = 6f;

	[System.NonSerialized] public cEntity mLinkedBoss;
	private float mTimeSinceNotified;
	private cGUIProgressBar mHP;
	private TextMeshProUGUI mText_Name;

	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 0;
		mPositionAnchorX = 0.5f;
		mPositionAnchorY = 1f;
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
		Transform t = transform.Find("hpBar");
		if (t) { mHP = t.GetComponent<cGUIProgressBar>(); }
		t = transform.Find("textName");
		if (t) { mText_Name = t.GetComponent<TextMeshProUGUI>(); }
	}

	public static void notify_BossActiveAndHasCombatTarget(cEntity e)
	{
		cWindow_BossHP w = mSpecificClassInstance;
		if (w == null || e == null || !e.isBoss())
		{
			return;
		}
		w.mTimeSinceNotified = 0f;
		if (w.mLinkedBoss == e && w.mIsActive)
		{
			return;
		}
		w.mLinkedBoss = e;
		w.setActive(true, false);
		if (w.mText_Name) { w.mText_Name.text = e.getName_CharacterNameIfPossible(); }
		if (w.mHP) { w.mHP.setImmediate(e.mStatHP_, e.mStatTHP); }
	}

	/// <summary>
	/// forNewGameIn: also from a reset to a new game; immediatelyIn: hidden this frame.
	/// </summary>
	public static void ensureResetAndClosed(bool forNewGameIn, bool immediatelyIn)
	{
		cWindow_BossHP w = mSpecificClassInstance;
		if (w == null)
		{
			return;
		}
		w.mLinkedBoss = null;
		w.mTimeSinceNotified = 0f;
		if (w.mIsActive || forNewGameIn)
		{
			w.setActive(false, false);
		}
	}

	public void Update()
	{
		base.Update();
		if (!mIsActive)
		{
			return;
		}
		mTimeSinceNotified += Time.deltaTime;
		cEntity e = mLinkedBoss;
		if (e == null || !e.mIsActive || e.mIsDead || e.mStatHP_ <= 0f || mTimeSinceNotified > CLOSE_AFTER_NOCOMBAT_SECONDS)
		{
			if (mHP && e != null) { mHP.setImmediate(Mathf.Max(0f, e.mStatHP_), e.mStatTHP); }
			ensureResetAndClosed(false, true);
			return;
		}
		if (mHP) { mHP.set(e.mStatHP_, e.mStatTHP); }
	}
}
