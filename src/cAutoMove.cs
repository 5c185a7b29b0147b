/// <summary>
/// Names for the automove types of cEntityExtension_Automove.set.
/// </summary>
public class cAutoMove
{
	public static class Type
	{
		public const int TowardsPosition = cEntityExtension_Automove.TYPE_WALKTO;
		public const int MinecartTierTarget = cEntityExtension_Automove.TYPE_MINECART;
	}
	public static class amTargetType
	{
		public const int vector3 = cEntityExtension_Automove.TYPE_WALKTO;
	}
}
