/*
 * Hit data for one weapon slot: attack element stats, a growable on-hit action array with a
 * separate count, and the weapon and ammo item data. reset and copy only zero the count, so the
 * array keeps its cAction objects. addOnHitAction then refills those slots in place through
 * cAction.set.
 */
using UnityEngine;

public class cCombat_WeaponHitData_Sub
{
    public cElementStats mElementStats_Attack = new cElementStats(null, null);
    /// <summary>
    /// Number of valid entries at the front of mOnHitActions; entries at or past it are leftovers
    /// kept for reuse.
    /// </summary>
    public int mOnHitActions_Total = 0;
    public cAction[] mOnHitActions = new cAction[2];

    public cItemData mItemDataBasedOn = null;
    public cItemData mItemDataAmmo = null; //null by default


    public void reset()
    {
        this.mElementStats_Attack.reset();
        this.mOnHitActions_Total = 0;
        this.mItemDataBasedOn = null;
        this.mItemDataAmmo = null;
    }

    public cItemData getItemData()
    {
        // Ammo item data, when present, takes precedence over the weapon's own item data.
        if (this.mItemDataAmmo == null)
        {
            return this.mItemDataBasedOn;
        }

        return this.mItemDataAmmo;
    }

    /// <summary>
    /// A null source clears stats, actions and items. Base stats are added after the source's stats
    /// are set, so they stack onto the weapon's.
    /// </summary>
    public void copy(cCombat_WeaponHitData_Sub copyIn, cElementStats baseEntityElementStatsIn)
    {
        if (copyIn != null)
        {
            this.mElementStats_Attack.set(copyIn.mElementStats_Attack);
        }
        else
        {
            this.mElementStats_Attack.reset();
        }

        if (baseEntityElementStatsIn != null)
        {
            this.mElementStats_Attack.add(baseEntityElementStatsIn);
        }

        this.mOnHitActions_Total = 0;
        if (copyIn != null)
        {
            for (int i = 0; i < copyIn.mOnHitActions_Total; i++)
            {
                this.addOnHitAction(copyIn.mOnHitActions[i]);
            }
        }

        this.mItemDataBasedOn = copyIn != null ? copyIn.mItemDataBasedOn : null;
        this.mItemDataAmmo = copyIn != null ? copyIn.mItemDataAmmo : null;
    }

    public void addElementStat(int elementIndexIn, float valueIn)
    {
        this.mElementStats_Attack.mStat[elementIndexIn] += valueIn;
    }
    public void addElementStat_MULT(int elementIndexIn, float valueIn)
    {
        this.mElementStats_Attack.mStat_MULT[elementIndexIn] += valueIn;
    }
    public void addOnHitAction(cAction a)
    {
        // Grows by four slots when full; a third action on the initial two-slot array resizes it
        // to six.
        if (this.mOnHitActions_Total >= this.mOnHitActions.Length)
        {
			System.Array.Resize(ref this.mOnHitActions, this.mOnHitActions.Length + 4);
        }

        // A slot is filled with a new cAction only the first time; later adds reuse the object
        // already there instead of storing a directly.
        if (this.mOnHitActions[this.mOnHitActions_Total] == null)
        {
            this.mOnHitActions[this.mOnHitActions_Total] = new cAction(0, 0, 0f, null, 0, 1f, null);
        }

        this.mOnHitActions[this.mOnHitActions_Total].set(a);
        this.mOnHitActions_Total++;
    }
}
