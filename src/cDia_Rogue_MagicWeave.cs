using UnityEngine;

/// <summary>
/// Opens this shop with no other dialogue.
/// </summary>
public class cDia_Rogue_MagicWeave : cDia
{
    protected override void diaConstruct_Entry()
    {
        addShop(DBShopTQ.rRogue_MagicWeave);
    }
}
