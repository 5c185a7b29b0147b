/// <summary>
/// Behaviour kinds of map objects (collision, hits, state sync), as DBMapObject base types.
/// NPC and character kinds have no DBMapObject entry of their own.
/// </summary>
public class cMapObjectType
{
	/// <summary>
	/// Aliases the DBMapObject generic base type, so a generic object counts as having no special
	/// behaviour kind.
	/// </summary>
	public const int BASETYPE_NONE							= DBMapObject.BASETYPE_GENERIC;
	public const int BASETYPE_DOOR							= DBMapObject.BASETYPE_AUTODOOR;
	public const int BASETYPE_SWITCH						= DBMapObject.BASETYPE_SWITCH;
	public const int BASETYPE_CHEST							= DBMapObject.BASETYPE_CHEST;
	public const int BASETYPE_CHECKPOINT					= DBMapObject.BASETYPE_SPAWN;
	public const int BASETYPE_DEBRIS						= DBMapObject.BASETYPE_BREAKABLE;
	public const int BASETYPE_CAVEWALLBREAKABLE				= DBMapObject.BASETYPE_BREAKABLE_MINECARTONLY;
	public const int BASETYPE_SWITCHGATE					= DBMapObject.BASETYPE_GATE;
	/// <summary>
	/// These three are literals, not aliases. If a DBMapObject base type ever took the same number,
	/// a comparison against mBaseType could not tell the two apart.
	/// </summary>
	public const int BASETYPE_NPC							= 11;
	public const int BASETYPE_CHARACTER_HARMLESS			= 12;
	public const int BASETYPE_CHARACTER_KILLABLE			= 13;
	public const int BASETYPE_TREE							= DBMapObject.BASETYPE_TREE;
	public const int BASETYPE_TRAP							= DBMapObject.BASETYPE_TRAP;
	/// <summary>
	/// Also a literal, unlike BASETYPE_ABILITYCOIN below, which aliases a DBMapObject base type;
	/// the two compare equal only if that DBMapObject value is also 26.
	/// </summary>
	public const int BASETYPE_ABILITYCOIN_ROGUE_ITEM_DROP	= 26;
	public const int BASETYPE_SWITCHTEMPORARYLEVEL			= DBMapObject.BASETYPE_SWITCH_LEVELTEMPORARY;
	public const int BASETYPE_SWITCHTEMPORARYLEVELGATE		= DBMapObject.BASETYPE_GATE_LEVELTEMPORARY;
	public const int BASETYPE_ABILITYCOIN					= DBMapObject.BASETYPE_ABILITYCOIN;
	public const int BASETYPE_SPOTLIGHT						= DBMapObject.BASETYPE_COLOREDLIGHT_SPECIAL;
	public const int BASETYPE_MINECART						= DBMapObject.BASETYPE_MINECARTMOUNT;
}
