/// <summary>
/// Interaction kinds of map objects, as DBMapObject base types (cMapObjectData.mBaseType).
/// </summary>
public class cMapObjectEnum
{
	/// <summary>
	/// Every entry only renames a DBMapObject base type, so it compares equal to
	/// cMapObjectData.mBaseType and to any cMapObjectType constant aliasing the same base type,
	/// such as pDoor and cMapObjectType.BASETYPE_DOOR.
	/// </summary>
	public const int pDoor					= DBMapObject.BASETYPE_AUTODOOR;
	public const int pLock					= DBMapObject.BASETYPE_SWITCH;
	public const int pLadderUp				= DBMapObject.BASETYPE_LADDER_U;
	public const int pLadderDown			= DBMapObject.BASETYPE_LADDER_D;
	/// <summary>
	/// For placeholders of this type, the flag's mInt1 is read as a DBTreasure index, both to get
	/// the chest's inventory and to sync it after a treasure change.
	/// </summary>
	public const int pTreasure				= DBMapObject.BASETYPE_CHEST;
	public const int pSpawner				= DBMapObject.BASETYPE_SPAWN;
	public const int pGroundFlat			= DBMapObject.BASETYPE_BREAKABLE;
	public const int pKeyhole				= DBMapObject.BASETYPE_GATE;
	public const int pVendor				= DBMapObject.BASETYPE_SHOP;
	public const int pSleep					= DBMapObject.BASETYPE_BED;
	/// <summary>
	/// This is the only base type that cMapObjectData.potentiallyHasPOIDiscoveryInfo accepts; its
	/// flag carries the index of the point of interest it leads to.
	/// </summary>
	public const int pPointOfInterest		= DBMapObject.BASETYPE_PORTAL;
	public const int pOrb					= DBMapObject.BASETYPE_ORB;
	public const int pLiterature			= DBMapObject.BASETYPE_SIGN;
	public const int pCraftRaw				= DBMapObject.BASETYPE_COOKER;
	public const int pImportantInteractable	= DBMapObject.BASETYPE_DIALOGUE;
	public const int pMount					= DBMapObject.BASETYPE_FLEWFIE_UFOPLATFORM;
	public const int pAccessPoint			= DBMapObject.BASETYPE_HEALTHPICKUP;
	public const int pOpeningMirror			= DBMapObject.BASETYPE_PORTAL_PERSONAL;
	public const int pPointOfInterestGate	= DBMapObject.BASETYPE_LADDER_FLAG_MAPBASED;
	public const int pPointOfInterestDoor	= DBMapObject.BASETYPE_POIDISCOVER_INVISIBLE;
	public const int pCraftHat				= DBMapObject.BASETYPE_ALCHEMYBENCH;
	public const int pCraftShield			= DBMapObject.BASETYPE_SMELTING;
	public const int pCraftShirt			= DBMapObject.BASETYPE_WEAPONSMITH;
	public const int pCraftShoes			= DBMapObject.BASETYPE_ARMOURSMITH;
	public const int pCraftPants			= DBMapObject.BASETYPE_JEWELCRAFT;
	public const int pCraftAccessory		= DBMapObject.BASETYPE_MAGICWEAVING;
	/// <summary>
	/// Equal to cMapObjectType.BASETYPE_ABILITYCOIN, just as pMinecart is equal to
	/// cMapObjectType.BASETYPE_MINECART.
	/// </summary>
	public const int pCoin					= DBMapObject.BASETYPE_ABILITYCOIN;
	public const int pChallenge				= DBMapObject.BASETYPE_EVENT_TRIGGER;
	public const int pMinecart				= DBMapObject.BASETYPE_MINECARTMOUNT;
	public const int pPortalApp				= DBMapObject.BASETYPE_APPEARANCECHANGE;
}
