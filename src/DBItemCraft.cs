/// <summary>Which gear a jeweller's power-up gem may be applied to.</summary>
public static class DBItemCraft
{
	public const int POWERUPGEM_APPLICATIONTYPE_NONE = 0;
	public const int POWERUPGEM_APPLICATIONTYPE_WEAPON = 1;
	public const int POWERUPGEM_APPLICATIONTYPE_ARMOUR = 2;
	public const int POWERUPGEM_APPLICATIONTYPE_WEAPON_AND_ARMOUR = 3;
}
