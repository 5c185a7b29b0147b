/*
 * Pairs the hit data of the main and secondary weapons. Each method forwards to the side chosen by
 * asMain, or to both for reset and copy. copy builds the snapshot that cCombatManager takes at
 * request time, adding the entity's base attack element stats to both sides.
 */
using UnityEngine;

public class cCombat_WeaponHitData
{
    //Main
    public cCombat_WeaponHitData_Sub mWeapon_Main = new cCombat_WeaponHitData_Sub();
	//Secondary
	public cCombat_WeaponHitData_Sub mWeapon_Secondary = new cCombat_WeaponHitData_Sub();

	public void reset_FromPlayerRecalc()
    {
        this.mWeapon_Main.reset();
		this.mWeapon_Secondary.reset();
    }

    public void copy(cCombat_WeaponHitData copyIn, cElementStats baseEntityElementStatsIn)
    {
        this.mWeapon_Main.copy(copyIn.mWeapon_Main, baseEntityElementStatsIn);
		this.mWeapon_Secondary.copy(copyIn.mWeapon_Secondary, baseEntityElementStatsIn);
	}

    /// <summary>
    /// elementIndexIn must be a valid index into the element stat arrays of the chosen side.
    /// </summary>
    public void addElementStat(int elementIndexIn, float valueIn, bool asMain)
    {
		if(asMain)
        {
            this.mWeapon_Main.addElementStat(elementIndexIn, valueIn);
        }
        else
        {
            this.mWeapon_Secondary.addElementStat(elementIndexIn, valueIn);
        }
    }
    public void addElementStat_MULT(int elementIndexIn, float valueIn, bool asMain)
    {
		if (asMain)
		{
			this.mWeapon_Main.addElementStat_MULT(elementIndexIn, valueIn);
		}
		else
		{
			this.mWeapon_Secondary.addElementStat_MULT(elementIndexIn, valueIn);
		}
    }

    public void addOnHitAction(cAction a, bool asMain)
    {
		if (asMain)
		{
			this.mWeapon_Main.addOnHitAction(a);
		}
		else
		{
			this.mWeapon_Secondary.addOnHitAction(a);
		}
	}
}
