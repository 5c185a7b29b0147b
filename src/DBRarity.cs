/// <summary>Rarity tiers, from common to legendary.</summary>
public static class DBRarity
{
	public const int TIER_COMMON = 0;
	public const int TIER_UNUSUAL = 1;
	public const int TIER_LEGENDARY = 2;
	public const int TOTAL = 3;
}
