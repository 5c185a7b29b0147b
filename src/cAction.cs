/*
 * Holds one command as an index plus two int slots, one float slot and a chance, with an optional
 * chained child. toSaveString and parseFromString write and read a whole chain in the same binary
 * order, recursing through children. The static cr helpers pack each command's arguments into
 * those slots; what each slot means depends on the action index.
 */
using System.IO;

/// <summary>
/// A numbered command with custom values, run by cActionManager.processAction. Children run first.
/// </summary>
public class cAction
{
	/// <summary>
	/// One of the cActionManager action constants; it decides how the slots below are read.
	/// </summary>
	public int mActionIndex;
	public int mCustomInt1;
	public float mCustomFloat1;
	public int mCustomInt2;
	/// <summary>
	/// Chance of the action, 1 by default.
	/// </summary>
	public float mProbability_ = 1f;
	public cAction mChildAction;
	/// <summary>
	/// The only field not saved.
	/// </summary>
	public cEntity mSourceEntity;

	public cAction(int actionIndexIn, int customInt1In = 0, float customFloat1In = 0f, cAction childActionIn = null, int customInt2In = 0, float probabilityIn = 1f, cEntity sourceEntityIn = null)
	{
		mActionIndex = actionIndexIn;
		mCustomInt1 = customInt1In;
		mCustomFloat1 = customFloat1In;
		mChildAction = childActionIn;
		mCustomInt2 = customInt2In;
		mProbability_ = probabilityIn;
		mSourceEntity = sourceEntityIn;
	}

	public cAction(cAction a)
	{
		set(a);
	}

	/// <summary>
	/// The child reference is copied, not the child itself, so both actions share the same child
	/// chain.
	/// </summary>
	public void set(cAction a)
	{
		mActionIndex = a.mActionIndex;
		mCustomInt1 = a.mCustomInt1;
		mCustomFloat1 = a.mCustomFloat1;
		mChildAction = a.mChildAction;
		mCustomInt2 = a.mCustomInt2;
		mProbability_ = a.mProbability_;
		mSourceEntity = a.mSourceEntity;
	}

	//## SAVE (source entity is not saved) ##
	public static void toSaveString(cAction a, BinaryWriter writer)
	{
		// A presence flag comes before each action, so a null child ends the chain. Each present
		// action is followed by int, int, float, int, float and then its child. A chain of two
		// actions writes true plus fields, true plus fields, then false.
		writer.Write(a != null);
		if (a == null) { return; }
		writer.Write(a.mActionIndex);
		writer.Write(a.mCustomInt1);
		writer.Write(a.mCustomFloat1);
		writer.Write(a.mCustomInt2);
		writer.Write(a.mProbability_);
		toSaveString(a.mChildAction, writer);
	}
	public static cAction parseFromString(BinaryReader reader)
	{
		// Reads must follow exactly the order toSaveString writes.
		if (reader.ReadBoolean() == false) { return null; }
		// C# evaluates arguments left to right, so the index, then mCustomInt1, then mCustomFloat1
		// are read in saved order. The constructor's defaults for mCustomInt2 and chance are
		// overwritten next.
		cAction a = new cAction(reader.ReadInt32(), reader.ReadInt32(), reader.ReadSingle());
		a.mCustomInt2 = reader.ReadInt32();
		a.mProbability_ = reader.ReadSingle();
		// Recurses until a false flag; mSourceEntity stays null after loading.
		a.mChildAction = parseFromString(reader);
		return a;
	}

	//## CREATORS ##
	public static cAction crSwitchProcess(int switchIndexIn, cAction childIn = null) { return new cAction(cActionManager.GAME_SWITCH_PROCESSSWITCH, switchIndexIn, 0f, childIn); }
	/// <summary>
	/// Booleans in these creators are stored as 1 or 0 in an int slot.
	/// </summary>
	public static cAction crSendAllEntitiesToSameMap(bool includeDeadEntitiesIn) { return new cAction(cActionManager.GAME_TELEPORT_SAMEMAP_FULFIL, includeDeadEntitiesIn ? 1 : 0); }
	/// <summary>
	/// Amount goes in the float slot, the message flag in mCustomInt1 and the give-to-everyone flag
	/// in mCustomInt2.
	/// </summary>
	public static cAction crPlayerExp(float amountIn, bool giveToEveryOneIn = true, bool showMessageIn = false, cAction childIn = null) { return new cAction(cActionManager.GAME_EXPERIENCE_GIVE, showMessageIn ? 1 : 0, amountIn, childIn, giveToEveryOneIn ? 1 : 0); }
	/// <summary>
	/// The int amount is stored in the float slot, and the message flag in mCustomInt2.
	/// </summary>
	public static cAction crSkillExp(cSkillData skillIn, int amountIn, bool showMessageIn = false, cAction childIn = null) { return new cAction(cActionManager.GAME_SKILL_EXPERIENCE_GIVE, skillIn.mIndexInDatabase, amountIn, childIn, showMessageIn ? 1 : 0); }
	/// <summary>
	/// Item index in mCustomInt1, quantity in mCustomInt2; crItemTake uses the same layout.
	/// </summary>
	public static cAction crItemGive(cItemData itemIn, int quantityIn = 1, cAction childIn = null) { return new cAction(cActionManager.GAME_ITEM_GIVE, itemIn.mIndexInDatabase, 0f, childIn, quantityIn); }
	public static cAction crItemTake(cItemData itemIn, int quantityIn = 1, cAction childIn = null) { return new cAction(cActionManager.GAME_ITEM_TAKE, itemIn.mIndexInDatabase, 0f, childIn, quantityIn); }
	public static cAction crUnlockRecipe(cRecipeData recipeIn, cAction childIn = null) { return new cAction(cActionManager.GAME_RECIPE_UNLOCK, recipeIn.mIndexInDatabase, 0f, childIn); }
	// hideGUIFromHitIn is stored inverted in mCustomInt2 (0 = hide), as the handlers read it
	public static cAction crModHP(int amountIn, bool hideGUIFromHitIn = true, cAction childIn = null) { return new cAction(cActionManager.GAME_HPMOD, 0, amountIn, childIn, hideGUIFromHitIn ? 0 : 1); }
	/// <summary>
	/// Same slot layout as crModHP, with a fraction in place of an amount.
	/// </summary>
	public static cAction crModHP_Percent(float percIn, bool hideGUIFromHitIn = true, cAction childIn = null) { return new cAction(cActionManager.GAME_HPMOD_PERCENT, 0, percIn, childIn, hideGUIFromHitIn ? 0 : 1); }
	// the amount is stored in hundredths in mCustomInt1
	public static cAction crModHP_AmountAndPercent(float amountIn, float percIn, bool hideGUIFromHitIn = true, cAction childIn = null) { return new cAction(cActionManager.GAME_HPMOD_AMOUNT_AND_PERCENT, (int)System.Math.Round(amountIn * 100f), percIn, childIn, hideGUIFromHitIn ? 0 : 1); }
	/// <summary>
	/// The fraction goes in the float slot; no flags are set, here or in crModSP_Percent.
	/// </summary>
	public static cAction crModMP_Percent(float percIn, cAction childIn = null) { return new cAction(cActionManager.GAME_MPMOD_PERCENT, 0, percIn, childIn); }
	public static cAction crModSP_Percent(float percIn, cAction childIn = null) { return new cAction(cActionManager.GAME_SPMOD_PERCENT, 0, percIn, childIn); }
	/// <summary>
	/// Element index in mCustomInt1, power in the float slot, and the hide flag inverted in
	/// mCustomInt2. The percent variant stores a fraction instead of a power.
	/// </summary>
	public static cAction cr_Elemental_Hit(cElementData elementIn, int powerIn, bool hideGUIFromHitIn = true) { return new cAction(cActionManager.GAME_ELEMENT_HIT, elementIn.mIndexInDatabase, powerIn, null, hideGUIFromHitIn ? 0 : 1); }
	public static cAction cr_Elemental_Hit_THP_Percent(cElementData elementIn, float percIn, bool hideGUIFromHitIn = true) { return new cAction(cActionManager.GAME_ELEMENT_HIT_THP_PERCENT, elementIn.mIndexInDatabase, percIn, null, hideGUIFromHitIn ? 0 : 1); }
	public static cAction crCreature_MorphStone_Confirm(cAction childIn = null) { return new cAction(cActionManager.GAME_CREATURE_MORPHSTONE_PROMPTCONFIRMED, 0, 0f, childIn); }
	public static cAction crAbilityCoin_GiveSpecificEntity(int amountIn, cAction childIn = null) { return new cAction(cActionManager.GAME_ABILITY_GIVECOIN, amountIn, 0f, childIn); }
	/// <summary>
	/// The one creator here that fills mSourceEntity; a saved and reloaded copy of this action
	/// loses that entity.
	/// </summary>
	public static cAction crAbilityCoin_UnlockFulfil(cAbilityData abilityIn, cEntity entityIn) { return new cAction(cActionManager.GAME_ABILITY_UNLOCKFULFIL, abilityIn.mIndexInDatabase, 0f, null, 0, 1f, entityIn); }
	/// <summary>
	/// Character index in mCustomInt1, card-dialogue flag in mCustomInt2.
	/// </summary>
	public static cAction crChaarcter_ForceSpeakTo(cCharacterData characterIn, bool doAsCardDialogueIn = false) { return new cAction(cActionManager.GAME_CHARACTER_FORCESPEAKTO, characterIn.mIndexInDatabase, 0f, null, doAsCardDialogueIn ? 1 : 0); }
	public static cAction crCharacterRelationshipMod(cCharacterData characterIn, float amountIn, cAction childIn = null) { return new cAction(cActionManager.GAME_CHARACTER_RELATIONSHIP_MOD, characterIn.mIndexInDatabase, amountIn, childIn); }
	// durations are stored as milliseconds in the two ints
	public static cAction crSlowMo(float slowMo_GenericIn, float slowMo_PlayerIn, float durationIn, cAction childIn = null) { return new cAction(cActionManager.GAME_SLOWMO_REQUEST, (int)System.Math.Round(slowMo_GenericIn * 1000f), durationIn, childIn, (int)System.Math.Round(slowMo_PlayerIn * 1000f)); }
	/// <summary>
	/// Recover amount in the float slot.
	/// </summary>
	public static cAction crRevive(float recoverAmountIn, cAction childIn = null) { return new cAction(cActionManager.GAME_REVIVE, 0, recoverAmountIn, childIn); }
	/// <summary>
	/// A fixed 1 in mCustomInt1 and no child.
	/// </summary>
	public static cAction crDragonWing_Fulfil() { return new cAction(cActionManager.GAME_DRAGONWING, 1); }
	public static cAction crFishing_GiveUp(cAction childIn = null) { return new cAction(cActionManager.GAME_FISHING_GIVEUPCATCHING_FULFIL, 0, 0f, childIn); }
	/// <summary>
	/// The child sub ID is stored in the float slot; for example, 3 becomes 3f.
	/// </summary>
	public static cAction crQuest_Set(cQuestData questIn, int childSubIDIn, cAction childIn = null) { return new cAction(cActionManager.GAME_QUEST_SET, questIn.mQuestIndexInDatabase, childSubIDIn, childIn); }
	public static cAction crQuest_Start(cQuestData questIn, cAction childIn = null) { return new cAction(cActionManager.GAME_QUEST_START, questIn.mQuestIndexInDatabase, 0f, childIn); }
	/// <summary>
	/// Carries no values; every slot keeps its constructor default.
	/// </summary>
	public static cAction crFastTravel_ShowMapForChoosing() { return new cAction(cActionManager.GAME_FASTTRAVEL_REQUESETSETUP); }
	/// <summary>
	/// POI index in mCustomInt1.
	/// </summary>
	public static cAction crFastTravel_PromptFulfil(int poiIndexIn, cAction childIn = null) { return new cAction(cActionManager.GAME_FASTTRAVEL_PROMPTFULFIL, poiIndexIn, 0f, childIn); }
	/// <summary>
	/// The card game creators carry only an optional child.
	/// </summary>
	public static cAction crCardGame_StartFulfil(cAction childIn = null) { return new cAction(cActionManager.GAME_CARDGAME_STARTFULFIL, 0, 0f, childIn); }
	public static cAction crCardGame_QuitRequest(cAction childIn = null) { return new cAction(cActionManager.GAME_CARDGAME_QUITREQUEST, 0, 0f, childIn); }
	public static cAction crCardGame_QuitFulfil(cAction childIn = null) { return new cAction(cActionManager.GAME_CARDGAME_QUITFULFIL, 0, 0f, childIn); }
	public static cAction crCardGame_GiveStarterCards(cAction childIn = null) { return new cAction(cActionManager.GAME_CARDGAME_GIVESTARTERCARDS, 0, 0f, childIn); }
	public static cAction crCardGame_QuitForfeit(cAction childIn = null) { return new cAction(cActionManager.GAME_CARDGAME_QUITFORFEIT, 0, 0f, childIn); }
	// strength in mCustomFloat1, chance in mProbability_, level test flag in mCustomInt2
	public static cAction crStatusGive(cStatusData statusIn, float timeAndStrengthMultIn, float probabilityIn, bool doGenericLevelTestIn = false, cAction childIn = null) { return new cAction(cActionManager.GAME_STATUS_GIVE, statusIn.mIndexInDatabase, timeAndStrengthMultIn, childIn, doGenericLevelTestIn ? 1 : 0, probabilityIn); }
	/// <summary>
	/// Keeps the status index, child and level-test flag of an existing status action, but replaces
	/// its strength and chance.
	/// </summary>
	public static cAction crStatusGive(cAction statusActionIn, float timeAndStrengthMultIn, float probabilityIn) { return new cAction(cActionManager.GAME_STATUS_GIVE, statusActionIn.mCustomInt1, timeAndStrengthMultIn, statusActionIn.mChildAction, statusActionIn.mCustomInt2, probabilityIn); }
	/// <summary>
	/// The level-test value is stored as given, with no bool conversion.
	/// </summary>
	public static cAction crStatusGiveAllPlayers(cStatusData statusIn, float timeAndStrengthMultIn, int doGenericLevelTestIn) { return new cAction(cActionManager.GAME_STATUS_GIVE_ALLPLAYERS, statusIn.mIndexInDatabase, timeAndStrengthMultIn, null, doGenericLevelTestIn); }
	public static cAction crInteractionLookForNew(cAction childIn = null) { return new cAction(cActionManager.GAME_INTERACTION_LOOKFORNEW, 0, 0f, childIn); }
	/// <summary>
	/// Achievement index in mCustomInt1, as the skin index is in the next creator.
	/// </summary>
	public static cAction crUnlockAchievement(cAchievementData achievementIn, cAction childIn = null) { return new cAction(cActionManager.GAME_ACHIEVEMENT_UNLOCK, achievementIn.mIndexInDatabase, 0f, childIn); }
	public static cAction crDialogueChangeSkinNow(int skinIndexIn, cAction childIn = null) { return new cAction(cActionManager.ACTION_DIALOGUEMANAGER_CHANGESKINNOW, skinIndexIn, 0f, childIn); }
	public static cAction crCutsceneLoadFulfil(cAction childIn = null) { return new cAction(cActionManager.GAME_CUTSCENE_LOAD, 0, 0f, childIn); }
	public static cAction crCutsceneCloseFulfil(cAction childIn = null) { return new cAction(cActionManager.GAME_CUTSCENE_CLOSE, 0, 0f, childIn); }
	/// <summary>
	/// The cutscene ID goes in mCustomInt1.
	/// </summary>
	public static cAction crCutsceneRequestSimpleID(int idIn, cAction childIn = null) { return new cAction(cActionManager.GAME_CUTSCENE_REQUESTSIMPLEID, idIn, 0f, childIn); }
	/// <summary>
	/// Teleport fallback flag in mCustomInt1, speed multiplier in the float slot.
	/// </summary>
	public static cAction crPathFinding_ToSpawnPoint(bool teleportThereIfCantResolvePathIn, float speedMultIn, cAction childIn = null) { return new cAction(cActionManager.GAME_PATHFINDING_RETURNTOSPAWNPOINT, teleportThereIfCantResolvePathIn ? 1 : 0, speedMultIn, childIn); }
}
