/*
 * Handles the game-specific actions for using healing and restoring items. The override compares
 * the action's index with each item constant in turn. HP items heal a share of maximum HP plus a
 * flat amount, with the sum scaled by 1.3. The special potion refills MP instead. The method
 * returns true only when the entity was changed, and false when the entity is already full, is
 * missing, or the index matches no branch.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class cActionManagerTQ : cActionManager
{
	#region Checked ID
	/// <summary>
	/// Potion action indexes, which processAction_GameSpecific compares against
	/// actionIn.mActionIndex.
	/// </summary>
	public const int ACTION_ITEM_POTION_HP_S = 2000;
	public const int ACTION_ITEM_POTION_HP_M = 2001;
	public const int ACTION_ITEM_POTION_HP_L = 2002;
	public const int ACTION_ITEM_POTION_SPECIAL = 2003;

	/// <summary>
	/// Food action indexes, matched the same way as the potions.
	/// </summary>
	public const int ACTION_ITEM_FOOD_APPLE = 2021;
	public const int ACTION_ITEM_FOOD_ORANGE = 2022;
	public const int ACTION_ITEM_FOOD_MEAT_S = 2023;
	public const int ACTION_ITEM_FOOD_MEAT_L = 2024;
	public const int ACTION_ITEM_FOOD_CHEESE = 2025;
	public const int ACTION_ITEM_FOOD_CARROT = 2026;
	/// <summary>
	/// These completion indexes have no branch in processAction_GameSpecific, so it returns false
	/// for them.
	/// </summary>
	public const int ACTION_GAME_COMPLETE = 3000;
	public const int ACTION_GAME_COMPLETE_SECRETENDING = 3001;
	#endregion

	public cActionManagerTQ()
	{
		// Registers this object as the shared cActionManager instance, and constructing another
		// instance overwrites it.
		cActionManager.mInstance = this;
	}

	public override bool processAction_GameSpecific(cAction actionIn, cEntity entityIn, cPlayer playerIn = null)
	{
		if (actionIn.mActionIndex == ACTION_ITEM_POTION_HP_S)
		{
			if (entityIn)
			{
				// When HP is already at or above maximum, the item returns false without healing.
				if (entityIn.mStatHP_ >= entityIn.mStatTHP)
					return false;
				else
				{
					// Example: with THP 1000 the heal is (150 + 100) * 1.3 = 325 HP.
					cGameChanger.modifyHP(entityIn, (entityIn.mStatTHP * 0.15f + 100) * 1.3f);
					return true;
				}
			}
		}
		else if (actionIn.mActionIndex == ACTION_ITEM_POTION_HP_M)
		{
			if (entityIn)
			{
				if (entityIn.mStatHP_ >= entityIn.mStatTHP)
					return false;
				else
				{
					// Example: with THP 1000 the heal is (200 + 600) * 1.3 = 1040 HP.
					cGameChanger.modifyHP(entityIn, (entityIn.mStatTHP * 0.2f + 600) * 1.3f);
					return true;
				}
			}
		}
		else if (actionIn.mActionIndex == ACTION_ITEM_POTION_HP_L)
		{
			if (entityIn)
			{
				if (entityIn.mStatHP_ >= entityIn.mStatTHP)
					return false;
				else
				{
					// Example: with THP 1000 the heal is (400 + 1500) * 1.3 = 2470 HP.
					cGameChanger.modifyHP(entityIn, (entityIn.mStatTHP * 0.4f + 1500) * 1.3f);
					return true;
				}
			}
		}
		else if (actionIn.mActionIndex == ACTION_ITEM_POTION_SPECIAL)
		{
			if (entityIn)
			{
				// MP lives on player data, so an entity without player data gets false.
				if (entityIn.mPlayerData == null) return false;
				if (entityIn.mPlayerData.mStatMP >= entityIn.mPlayerData.mStatTMP)
					return false;
				else
				{
					// The whole maximum MP is passed as the amount, so a single use restores at
					// least a full bar.
					cGameChanger.modifyMP(entityIn, entityIn.mPlayerData.mStatTMP);
					return true;
				}
			}
		}
		else if (actionIn.mActionIndex == ACTION_ITEM_FOOD_APPLE)
		{
			if (entityIn)
			{
				if (entityIn.mStatHP_ >= entityIn.mStatTHP)
					return false;
				else
				{
					// Example: with THP 1000 the heal is (20 + 15) * 1.3 = 45.5 HP.
					cGameChanger.modifyHP(entityIn, (entityIn.mStatTHP * 0.02f + 15) * 1.3f);
					return true;
				}
			}
		}
		else if (actionIn.mActionIndex == ACTION_ITEM_FOOD_ORANGE)
		{
			if (entityIn)
			{
				if (entityIn.mStatHP_ >= entityIn.mStatTHP)
					return false;
				else
				{
					cGameChanger.modifyHP(entityIn, (entityIn.mStatTHP * 0.02f + 35) * 1.3f);
					return true;
				}
			}
		}
		else if (actionIn.mActionIndex == ACTION_ITEM_FOOD_MEAT_S)
		{
			if (entityIn)
			{
				if (entityIn.mStatHP_ >= entityIn.mStatTHP)
					return false;
				else
				{
					// Example: with THP 1000 the heal is (10 + 45) * 1.3 = 71.5 HP, so the flat
					// part dominates.
					cGameChanger.modifyHP(entityIn, (entityIn.mStatTHP * 0.01f + 45) * 1.3f);
					return true;
				}
			}
		}
		else if (actionIn.mActionIndex == ACTION_ITEM_FOOD_MEAT_L)
		{
			if (entityIn)
			{
				if (entityIn.mStatHP_ >= entityIn.mStatTHP)
					return false;
				else
				{
					cGameChanger.modifyHP(entityIn, (entityIn.mStatTHP * 0.04f + 35) * 1.3f);
					return true;
				}
			}
		}
		else if (actionIn.mActionIndex == ACTION_ITEM_FOOD_CHEESE)
		{
			if (entityIn)
			{
				if (entityIn.mStatHP_ >= entityIn.mStatTHP)
					return false;
				else
				{
					// Example: with THP 1000 the heal is (8 + 25) * 1.3 = 42.9 HP.
					cGameChanger.modifyHP(entityIn, (entityIn.mStatTHP * 0.008f + 25) * 1.3f);
					return true;
				}
			}
		}
		else if (actionIn.mActionIndex == ACTION_ITEM_FOOD_CARROT)
		{
			if (entityIn)
			{
				if (entityIn.mStatHP_ >= entityIn.mStatTHP)
					return false;
				else
				{
					cGameChanger.modifyHP(entityIn, (entityIn.mStatTHP * 0.04f + 30) * 1.3f);
					return true;
				}
			}
		}

		// This line is reached for a null entity or an index that no branch above handles.
		return false;
	}
}
