/*
 * Registers seven element entries in the shared DBElement tables and keeps a static handle to each
 * one. It also offers random element picks and merges magic element bonuses into a hit's attack
 * stats. loadDatabase must run before the pickers or combine_MagicOnly are used, because the
 * handles stay null until crE fills them.
 */
using UnityEngine;

public class DBElementTQ : DBElement
{
	public new const int ELEMENT_MAX = 7;

	public static cElementData rPhysical = null;

	public static cElementData rMagical = null;

	public static cElementData rFire = null;

	public static cElementData rIce = null;

	public static cElementData rEarth = null;

	public static cElementData rDark = null;

	public static cElementData rLight = null;

	public DBElementTQ()
	{
		// Constructing this class makes it the instance that DBElement.mInstance refers to.
		DBElement.mInstance = this;
	}

	public override void loadDatabase()
	{
		// The array size matches the seven crE calls below.
		DBElement.setArraySize(7);

		// Physical gets no glow colour and a shorter multiplier array than the other six elements.
		crE(ref rPhysical, null, new float[]{
			0.8f,
			0.2f
		});
		crE(ref rMagical, null, new float[]{
			0f,
			0f,
			0f,
			0.7f,
			0.3f
		});
		crE(ref rFire, new cColor(true, 229, 145, 71, byte.MaxValue), new float[]{
			0f,
			0f,
			0f,
			0.7f,
			0.3f
		});
		crE(ref rIce, new cColor(true, 90, 196, 240, byte.MaxValue), new float[]{
			0f,
			0f,
			0f,
			0.7f,
			0.3f
		});
		crE(ref rEarth, new cColor(true, 160, 255, 66, byte.MaxValue), new float[]{
			0f,
			0f,
			0f,
			0.7f,
			0.3f
		});
		crE(ref rDark, new cColor(true, 196, 65, 70, byte.MaxValue), new float[]{
			0f,
			0f,
			0f,
			0.7f,
			0.3f
		});
		crE(ref rLight, new cColor(true, 245, 245, 245, byte.MaxValue), new float[]{
			0f,
			0f,
			0f,
			0.7f,
			0.3f
		});
		cUtil.log("Database element TQ loaded! Total=" + DBElement.mTotal);
	}

	public void crE(ref cElementData e, cColor glowColIn = null, float[] attributeMultsIn = null)
	{
		DBElement.cr(ref e, cLanguage.ELEMENT_LANGUAGE, glowColIn, attributeMultsIn);
	}

	public static cElementData getRandomElement()
	{
		// Any result outside 0 to 5 falls through to physical.
		switch (cUtil.randomInt(6))
		{
			case 0:	return DBElementTQ.rMagical;
			case 1:	return DBElementTQ.rFire;
			case 2:	return DBElementTQ.rIce;
			case 3:	return DBElementTQ.rEarth;
			case 4:	return DBElementTQ.rDark;
			case 5:	return DBElementTQ.rLight;
			default:	return DBElementTQ.rPhysical;
		}
	}
	
	public static cElementData getRandomElement_NotPhysical()
	{
		// Any result outside 0 to 4 yields light, so physical is never returned.
		switch (cUtil.randomInt(6))
		{
			case 0:	return DBElementTQ.rMagical;
			case 1:	return DBElementTQ.rFire;
			case 2:	return DBElementTQ.rIce;
			case 3:	return DBElementTQ.rEarth;
			case 4:	return DBElementTQ.rDark;
			default:	return DBElementTQ.rLight;
		}
	}

	public static void combine_MagicOnly(cCombat_WeaponHitData_Sub projectileHitData, cElementStats magicToCombine)
	{
		// Physical and absent elements (stat zero or below) are skipped. For example, fire at 10
		// plus magic fire 5 becomes 15, while ice at 0 stays 0.
		for (int a = 0; a < DBElement.mTotal; a++)
		{
			if (a != DBElementTQ.rPhysical.mIndexInDatabase &&
				projectileHitData.mElementStats_Attack.mStat[a] > 0f)
			{
				projectileHitData.mElementStats_Attack.mStat[a] += magicToCombine.mStat[a];
				projectileHitData.mElementStats_Attack.mStat_MULT[a] += magicToCombine.mStat_MULT[a];
			}
		}
	}
}
