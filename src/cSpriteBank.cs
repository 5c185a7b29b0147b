using UnityEngine;

//Sprites for a database, in cr order: per entry a variation count, then that many sprites
public class cSpriteBank : ScriptableObject
{
	public int[] mNumVariationsHere;
	public Sprite[] mSprites;
}
