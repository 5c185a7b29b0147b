/// <summary>
/// Gives cAbility the passive ability type, equal to cAbilityData.TYPE_PASSIVE.
/// </summary>
public class cAbility
{
	public const int TYPE_PASSIVE = cAbilityData.TYPE_PASSIVE;
}
