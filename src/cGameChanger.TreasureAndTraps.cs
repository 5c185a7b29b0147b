/*
 * Lets map objects fire projectiles, and hands out treasure rewards when an entity claims a map
 * object's treasure. It also holds static working state that other code reads and writes. A claim
 * looks up treasure data by the map object's first int flag, either from the rogue manager or from
 * the treasure database, then passes it to treasure_ProcessTreasure. That method either grants a
 * single item reward or opens the player's other-inventory window on the treasure's container.
 * updateManual clears a per-frame respawn message flag.
 */
using UnityEngine;

public partial class cGameChanger
{
	public static float mWorking_ModifyHP_AmoundModifiedRef = 0f;
	public static float mWorking_ModifyHP_PrevHPBackup = 0f;
	public static float mWorking_ModifyHP_PlayerMultiplyerMod = 0f;

	public static cMapPosition mMapPosition_TeleportSameMapRequest = null;

	public static bool trap_RequestShoot(cMapObject mo, Vector2 dirIn, cEntity triggeredByEntity_CanBeNull = null)
	{ //For shooting anywhere in the map to the right direction. eg mapgraphic eye/presentationdata eye plate, or eg larithian trap tower
		// While the game is paused overall nothing fires and the caller gets false.
		if (cGameTimer.mIsPausedOverall)
			return false;

		if (mo.mMapObjectData.mSubType == 13) //larithian trap
		{
			// This sub type fires from the position of its significant transform, not from the map
			// object's own map position.
			var posTemp = new cMapPosition(mo.mTransform_MiscSignificantTransform.position);
			cCombatManager.mapObject_RequestProjectile_(mo, mo.mMapObjectData.mCombat_ProjectileItemData, posTemp, dirIn);
		}
		else if (mo.mMapObjectData.mSubType == 25) //a eye plate graphic
		{
			if (mo.mMapObjectData.mCombat_ScriptedAttack > 0)
			{
				// A scripted attack takes priority over projectile data, and its result is
				// returned in place of the default true.
				return DBProjectileTQ.scriptedAttack_Process_MapObject(mo, mo.mMapObjectData, mo.mMapObjectData.mCombat_ScriptedAttack, triggeredByEntity_CanBeNull);
			}
			else if (mo.mMapObjectData.mCombat_ProjectileData != null)
			{
				cCombatManager.mapObject_RequestProjectile_(mo, null, mo.mMapPosition, dirIn, 1f, 1f, mo.mMapObjectData.mCombat_ProjectileData);
			}
		}
		else if (mo.mMapObjectData.mSubType == 16 || 
			   mo.mMapObjectData.mSubType == 17 || 
			   mo.mMapObjectData.mSubType == 18 || 
				mo.mMapObjectData.mSubType == 19)
		{
			cCombatManager.mapObject_RequestProjectile_(mo, mo.mMapObjectData.mCombat_ProjectileItemData, mo.mMapPosition, dirIn);
		}

		// Sub types not handled above also reach this line, so a true result does not mean
		// anything was fired.
		return true;
	}

	public static bool treasure_RequestClaimFromMapObject(cEntity eIn, cMapObject moIn)
	{
		if (moIn == null)
			return false;

		if (cGameSettings.MODE_ROGUELIKE)
		{
			cTreasureData tDataRef = cRogueManager.treasure_GetSafe(moIn.getFlag_Int1());
			if (tDataRef == null)
				return false;

			// In roguelike mode the treasure is generated only on the first claim, and later
			// claims reuse the generated data.
			if (tDataRef.mHasBeenClaimed == false)
				cRogueManager.treasure_GenerateNow_FROMGAMEPLAY(tDataRef, eIn);

			return treasure_ProcessTreasure(eIn, tDataRef, moIn);
		}
		else
		{
			cTreasureData t = DBTreasure.getSafe(moIn.getFlag_Int1());
			if (t == null)
				return false;

			// Treasure that has no container inventory and is already claimed is rejected, so a
			// single item reward is not granted twice this way; container treasure can be reopened
			// after it is claimed.
			if (t.mReward_Inventory_CurrentGame == null && t.mHasBeenClaimed == true)
				return false;

			return treasure_ProcessTreasure(eIn, t, moIn);
		}
	}

	/// <summary>
	/// Returns true only when a single item reward is granted; opening a container window still
	/// returns false.
	/// </summary>
	public static bool treasure_ProcessTreasure(cEntity eIn, cTreasureData tIn, cMapObject moIn)
	{
		if (tIn.mReward_ItemData != null)
		{
			cItem itemReceived = eIn.mInventory.addItem(tIn.mReward_ItemData, tIn.mReward_ItemData_Quantity);
			cGameChanger.item_NotifyJustReceived(eIn.mInventory, itemReceived, tIn.mReward_ItemData_Quantity);

			tIn.mHasBeenClaimed = true;

			if (moIn.mMapPosition != null)
			{
				cMapPresenter.mapItem_SpawnNewAsMapGraphic(tIn.mReward_ItemData, moIn.mMapPosition);
			}
			cMapPresenter.sync_UpdateMapFromTreasureChange(tIn);

			// The claim action runs after the item is added and the map is synced, with this
			// entity as the actor.
			cActionManager.processAction(tIn.mAction_OnClaim, eIn, null, null, 1f, null, null, null);

			return true;
		}
		else if (tIn.mReward_Inventory_CurrentGame != null)
		{
			// A container opens only for an entity controlled by a player whose window has an
			// other-inventory panel; otherwise the call does nothing.
			if (eIn.mControlledByPlayer != null && eIn.mControlledByPlayer.mPlayerWindow != null && eIn.mControlledByPlayer.mPlayerWindow.mWindow_Inventory_Other != null)
			{
				string treasureName = tIn.mName;
				// An empty treasure name falls back to the map object data's name without quotes
				// or colour.
				if (treasureName == "")
				{
					if (moIn != null)
						treasureName = moIn.mMapObjectData.getName_WithoutQuotes_NoColour();
				}

				moIn.animPlay_ChestOpen();

				eIn.mControlledByPlayer.mPlayerWindow.mWindow_Inventory_Other.syncToInventory(tIn.mReward_Inventory_CurrentGame, true, treasureName, moIn);
			}
		}

		return false;
	}

	public static int mWorkingInt_ForItemPrice = 0;

	public static bool mAutosortType_EquippedFirst = true;

	/// <summary>
	/// Groups the inputs of a creature morph: the creature party, the item and its data, a potency
	/// and a leader; one shared instance is held in the field below.
	/// </summary>
	public class cCreature_MorphData
	{
		public cCreatureParty mCreature = null;

		public cItem mItem = null;
		public cItemData mItemData = null;
		public float mPotency = 0f;

		public cPlayerData mLeader = null;
	}
	public static cCreature_MorphData mCreature_MorphData = new cCreature_MorphData();

	public static string mLock_WorkingErrorString = "";

	public static cItem mItem_CurrentlyIdentifying = null;
	public static cItem mItem_CurrentlyEnchanting = null;

	public static bool mCreature_Respawn_HasShownMessageThisFrame = false;

	/// <summary>
	/// Clears the respawn message flag, so the flag only records whether a message was shown since
	/// the last call.
	/// </summary>
	public static void updateManual()
	{
		mCreature_Respawn_HasShownMessageThisFrame = false;
	}
}
