public class DBAbilityBaseType
{
	public static cAbilityBaseType rPassive = new cAbilityBaseType(cAbilityData.TYPE_PASSIVE, "Passive");
	public static cAbilityBaseType rActive_Magic = new cAbilityBaseType(cAbilityData.TYPE_ACTIVE_MAGIC, "Magic");
	public static cAbilityBaseType rActive_Physical = new cAbilityBaseType(cAbilityData.TYPE_ACTIVE_PHYSICAL, "Physical");
}
