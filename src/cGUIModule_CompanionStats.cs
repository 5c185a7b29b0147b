using UnityEngine;
using TMPro;

/// <summary>
/// The companion part of the player stats window: name, HP bar and status icons of the party
/// member not controlled by a player. Hidden while there is none.
/// </summary>
public class cGUIModule_CompanionStats : MonoBehaviour
{
	public cGUIProgressBar mHP;
	public TextMeshProUGUI mTMP_Name;
	public cGUIModule_StatusIconBar mStatusIconBar;

	[System.NonSerialized] public cEntity mCurrentLinkdEntity;

	public void fullyInit(cWindow_PlayerStats parentWindowIn)
	{
		if (mStatusIconBar)
		{
			mStatusIconBar.fullyInit(parentWindowIn);
		}
	}

	public void sync(cEntity e, bool immediately, bool forceSyncNames)
	{
		bool changed = e != mCurrentLinkdEntity;
		mCurrentLinkdEntity = e;
		gameObject.SetActive(e != null);
		if (e == null)
		{
			return;
		}
		if (mTMP_Name && (forceSyncNames || changed))
		{
			mTMP_Name.text = e.getName_CharacterNameIfPossible();
		}
		sync_HPOnly(e, immediately || changed);
		if (mStatusIconBar)
		{
			mStatusIconBar.sync(e);
		}
	}

	public void sync_HPOnly(cEntity e, bool immediately)
	{
		if (!mHP || e == null)
		{
			return;
		}
		if (immediately) { mHP.setImmediate(e.mStatHP_, e.mStatTHP); }
		else { mHP.set(e.mStatHP_, e.mStatTHP); }
	}
}
