/// <summary>
/// Game-specific hooks, where each static wrapper forwards to the matching virtual method on
/// mInstance. The base virtuals do nothing or return null, so a subclass instance must be assigned
/// to mInstance before any wrapper or cGameSaveManager.init runs, or the call throws on null. A
/// base gameSave_CreateHeaderData leaves the save manager with a null slot array.
/// </summary>
public class cGameSpecificFunctions
{
	public static cGameSpecificFunctions mInstance;

	public virtual void demo_HandlePostMapLoadProcess()
	{
	}

	public static void itemDrops_ProcessGenericDrops_Enemy(cEntity e)
	{
		cGameSpecificFunctions.mInstance.itemDrops_ProcessGenericDrops_Enemy_Instance(e);
	}
	public virtual void itemDrops_ProcessGenericDrops_Enemy_Instance(cEntity e)
	{
	}

	public virtual cGameSaveData[] gameSave_CreateHeaderData()
	{
		return null;
	}

	public static void mapObject_RotatingShoot_SetArrowShooterGameObject(cMapObject mo)
	{
		cGameSpecificFunctions.mInstance.mapObject_RotatingShoot_SetArrowShooterGameObject_Instance(mo);
	}
	public virtual void mapObject_RotatingShoot_SetArrowShooterGameObject_Instance(cMapObject mo)
	{
	}

	public static cEntityData weaponChangesClass_ResolveEntityDataFromCurrentCombatSkill(cSkill skillIn)
	{
		return cGameSpecificFunctions.mInstance.weaponChangesClass_ResolveEntityDataFromCurrentCombatSkill_Instance(skillIn);
	}
	public virtual cEntityData weaponChangesClass_ResolveEntityDataFromCurrentCombatSkill_Instance(cSkill skillIn)
	{
		return null;
	}

	public static cItemData skillDeterminesSpecialWeapon_ResolveSpecialWeaponItemDataFromCurrentCombatSkill(cSkill skillIn)
	{
		return cGameSpecificFunctions.mInstance.skillDeterminesSpecialWeapon_ResolveSpecialWeaponItemDataFromCurrentCombatSkill_Instance(skillIn);
	}
	public virtual cItemData skillDeterminesSpecialWeapon_ResolveSpecialWeaponItemDataFromCurrentCombatSkill_Instance(cSkill skillIn)
	{
		return null;
	}
}
