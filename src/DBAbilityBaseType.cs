/// <summary>
/// Holds one static base type, active magic, with the label "Magic".
/// </summary>
public class DBAbilityBaseType
{
	public static cAbilityBaseType rActive_Magic = new cAbilityBaseType(cAbilityData.TYPE_ACTIVE_MAGIC, "Magic");
}
