/// <summary>
/// The game's formulas; each game supplies its own in a subclass, which sets mInstance.
/// </summary>
public abstract class cFormulaManager
{
	public static cFormulaManager mInstance;

	public abstract float calcEXPTNL(cPlayerData pIn);
	public abstract float calcSkillEXPTNL(cPlayerData pIn, cSkill skillIn);
	public abstract float calcEntityDataAttack_Enemy_Projectile_InitialStoredIntoEntityData(cEntityData entityDataIn);
	public abstract float calcEntityDataAttack_Enemy_Melee_InitialStoredIntoEntityData_ENSURECALCPROJECTILEFIRST(cEntityData entityDataIn);
	public abstract int calcEXPFromDeadEntity(cEntity deadEntityIn, cEntity killerEntityIn);
	public abstract int calcItemPrice_Weapon(int attackIn_BeforeSpeedModCalc, int rankIn);
	public abstract int calcItemPrice_EquipNonWeapon(int levelIn, int rankIn, int totalBuffsIn);
}
