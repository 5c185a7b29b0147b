/// <summary>
/// One stat change held by a status or an item: mType picks the stat (see cEntity.recalc_CalcFromBuff),
/// mAmount the size, mCustomInt1 the element where one applies, mActionOnHit the weapon on-hit action.
/// </summary>
public class cBuff
{
	public const int TYPE_MOVEMENTSPEED = 3;
	public const int TYPE_HPMULT = 4;
	public const int TYPE_ELEMENT_MOD_ATTACK = 6;
	public const int TYPE_ELEMENT_MOD_DEFENCE = 7;
	public const int TYPE_ELEMENT_MULT_ATTACK = 8;
	public const int TYPE_ELEMENT_MULT_DEFENCE = 9;
	public const int TYPE_EXPBOOST = 10;
	public const int TYPE_SKILLEXPBOOST = 11;
	public const int TYPE_CONFUSION = 12;
	public const int TYPE_STEALTH = 13;
	public const int TYPE_WEAPON_ONHIT_ACTION = 14;
	public const int TYPE_SPELLATTACKUP = 15;
	public const int TYPE_CRAFTING = 16;

	public static int mTYPE_WEAPONATTACK_BASE;
	public static int mTYPE_WEAPONATTACK_ADDITIONAL;

	public int mType;
	public float mAmount;
	public int mCustomInt1;
	public cAction mActionOnHit;

	/// <summary>
	/// A weapon's own attack buffs are its flat and multiplied element attacks (types 6 and 8).
	/// </summary>
	public static void init()
	{
		mTYPE_WEAPONATTACK_BASE = TYPE_ELEMENT_MOD_ATTACK;
		mTYPE_WEAPONATTACK_ADDITIONAL = TYPE_ELEMENT_MULT_ATTACK;
	}

	public cBuff()
	{
	}
	public cBuff(int typeIn, float amountIn = 0f, int customInt1In = 0)
	{
		mType = typeIn;
		mAmount = amountIn;
		mCustomInt1 = customInt1In;
	}
	/// <summary>
	/// Copy with the amount scaled; the on-hit action is copied too, so the copy can be changed alone.
	/// </summary>
	public cBuff(cBuff copyIn, float amountMultIn = 1f)
	{
		mType = copyIn.mType;
		mAmount = copyIn.mAmount * amountMultIn;
		mCustomInt1 = copyIn.mCustomInt1;
		if (copyIn.mActionOnHit != null)
		{
			mActionOnHit = new cAction(0);
			mActionOnHit.set(copyIn.mActionOnHit);
		}
	}

	/// <summary>
	/// Sets this buff in place (item definitions); the amount is amountIn scaled by multIn.
	/// </summary>
	public cBuff set(int typeIn, float amountIn, float multIn, int customInt1In)
	{
		mType = typeIn;
		mAmount = amountIn * multIn;
		mCustomInt1 = customInt1In;
		return this;
	}

	public void toSaveString(System.IO.BinaryWriter writer)
	{
		writer.Write(mType);
		writer.Write(mAmount);
		writer.Write(mCustomInt1);
		cAction.toSaveString(mActionOnHit, writer);
	}
	public void parseFromString(System.IO.BinaryReader reader)
	{
		mType = reader.ReadInt32();
		mAmount = reader.ReadSingle();
		mCustomInt1 = reader.ReadInt32();
		mActionOnHit = cAction.parseFromString(reader);
	}

	public static cBuff crMovementSpeed(float amountIn) { return new cBuff(TYPE_MOVEMENTSPEED, amountIn); }
	public static cBuff crHPMult(float amountIn) { return new cBuff(TYPE_HPMULT, amountIn); }
	public static cBuff crElementModAttack(cElementData elementIn, float amountIn) { return new cBuff(TYPE_ELEMENT_MOD_ATTACK, amountIn, elementIn.mIndexInDatabase); }
	public static cBuff crElementModDefence(cElementData elementIn, float amountIn) { return new cBuff(TYPE_ELEMENT_MOD_DEFENCE, amountIn, elementIn.mIndexInDatabase); }
	public static cBuff crElementMultAttack(cElementData elementIn, float amountIn) { return new cBuff(TYPE_ELEMENT_MULT_ATTACK, amountIn, elementIn.mIndexInDatabase); }
	public static cBuff crElementMultDefence(cElementData elementIn, float amountIn) { return new cBuff(TYPE_ELEMENT_MULT_DEFENCE, amountIn, elementIn.mIndexInDatabase); }
	public static cBuff crEXPBoost(float amountIn) { return new cBuff(TYPE_EXPBOOST, amountIn); }
	public static cBuff crSkillEXPBoost(float amountIn) { return new cBuff(TYPE_SKILLEXPBOOST, amountIn); }
	public static cBuff crConfusion() { return new cBuff(TYPE_CONFUSION, 1f); }
	public static cBuff crStealth(float amountIn) { return new cBuff(TYPE_STEALTH, amountIn); }
	public static cBuff crSpellAttackUp(float amountIn) { return new cBuff(TYPE_SPELLATTACKUP, amountIn); }
	public static cBuff crCraftingBuff(float amountIn) { return new cBuff(TYPE_CRAFTING, amountIn); }
	public static cBuff crWeaponOnHit_Action(cAction actionIn)
	{
		cBuff b = new cBuff(TYPE_WEAPON_ONHIT_ACTION);
		b.mActionOnHit = actionIn;
		return b;
	}
}
