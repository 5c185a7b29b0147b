/// <summary>
/// Slots of the locks registered in DBLockTQ.loadDatabase (DBLock.mData index; map files name locks by it).
/// </summary>
public class DBLockEnum
{
	public const int PlayerLevel_1						= 0;
	public const int AshwickSewer_Door					= 1;
	public const int HouseOfRy_RedDoor					= 2;
	public const int HouseOfRy_GreenDoor				= 3;
	public const int HouseOfRy_BlueDoor					= 4;
	public const int CalsTunnelWest_Door				= 5;
	public const int HalstormCastle_GateWestB_Lock1		= 6;
	public const int HalstormCastle_GateWestB_Lock2		= 7;
	public const int HouseOfRena_CellarDoor				= 8;
	public const int BigJohn_HouseDoor					= 9;
	public const int SorceressT_Gate					= 10;
}
