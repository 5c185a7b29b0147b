/// <summary>
/// Names the normal-ground terrain collision value as the clear collision type.
/// </summary>
public class cCollisionManager
{
	public const byte COLLISIONTYPE_CLEAR = DBTerrain.COLLISION_NORMAL_GROUND;
}
