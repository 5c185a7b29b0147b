/// <summary>
/// Achievement table. Game events call the notify_* hooks (DBAchievementTQ decides which count);
/// processAchievement records an achievement once per save, gives its reward and tells the platform.
/// </summary>
public class DBAchievement
{
	public static cAchievementData[] mData;
	public static int mTotal;
	public static DBAchievement mInstance;

	public virtual void loadDatabase()
	{
	}

	public static void setArraySize(int sizeIn) { if (mData == null) { mData = new cAchievementData[sizeIn]; } }

	public static cAchievementData getSafe(int indexIn)
	{
		if (mData != null && indexIn >= 0 && indexIn < mTotal) { return mData[indexIn]; }
		return null;
	}

	public static void cr(ref cAchievementData refIn, int requirementIntIn, string nameIn, string descriptionIn, string platformIDIn, cReward rewardIn)
	{
		if (refIn == null) { refIn = new cAchievementData(); }
		mData[mTotal] = refIn;
		refIn.mIndexInDatabase = mTotal;
		refIn.mRequirementInt = requirementIntIn;
		refIn.mName = nameIn;
		refIn.mDescription = descriptionIn;
		refIn.mReward = rewardIn;
		if (rewardIn != null) { rewardIn.mName = nameIn; }
		mTotal++;
	}

	/// <summary>
	/// Runs once per session. The first time in a save it is recorded (written by the save), its
	/// reward is given, shown in a message when showMessageIn, else only in the visual log.
	/// </summary>
	public static void processAchievement(cAchievementData a, bool showMessageIn = true)
	{
		if (a == null || a.mHasBeenAchieved_ThisSession) { return; }
		a.mHasBeenAchieved_ThisSession = true;
		if (!a.mHasBeenAchieved_OnceAndSaved)
		{
			a.mHasBeenAchieved_OnceAndSaved = true;
			cUtil.log("Achievement complete: " + a.mName);
			cVisualLogManager.addGeneric(cTextCol.gold(cLanguage.PLAYERMENU_TITLES_ACHIEVEMENTS + ": " + a.mName));
			if (a.mReward != null)
			{
				cGameChanger.reward_Give_AllPlayers(a.mReward, showMessageIn, true);
			}
		}
		cSteamPlatform.achievement_Unlock(a);
	}

	public virtual void resetToEmpty_ForNewGame()
	{
		for (int i = 0; i < mTotal; i++)
		{
			mData[i].mHasBeenAchieved_ThisSession = false;
			mData[i].mHasBeenAchieved_OnceAndSaved = false;
		}
	}

	//! HOOKS: the game's subclass decides which events count.
	public virtual void notify_EnemyKilled(cEntity entityIn, cEntity killerEntityIn) { }
	public virtual void notify_ItemAdd(cInventory invIn, cItem newlyAddedItem) { }
	public virtual void notify_ItemCurrencyCount(cEntity entityIn, long quantityIn) { }
	public virtual void notify_LevelUp(int levelIn) { }
	public virtual void notify_POIComplete(cPOIData p) { }
	public virtual void notify_SkillLevelUp(cSkillData skillIn, int skillLevelIn) { }
	public virtual void notify_InteractedWithMapObject(cMapObject m, cEntity e) { }
	public virtual void notify_HitSwitch(cSwitchData switchDataIn) { }
	public virtual void notify_LocationFound(cPOIData p) { }
	public virtual void notify_ObjectDestroyed(cMapObject m, cEntity sourceEntityIn) { }
	public virtual void notify_ShopBuy(cShopData shopDataIn) { }
	public virtual void notify_ShopSell() { }
}
