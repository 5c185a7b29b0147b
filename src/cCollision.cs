//Collision bytes of a tile (same values as DBTerrain.COLLISION_*)
public class cCollision
{
	public const byte STATE_SOLID = DBTerrain.COLLISION_WALL;
	//no terrain collision or map object base type uses this value, so objects bake their tiles solid
	public const byte BASETYPE_MOVABLE = 255;
}
