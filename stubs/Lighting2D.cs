// Stand-in for the 2D lighting asset (LightingManager2D, LightingSpriteRenderer2D): a renderer, so these are plain
// holders of the values the game sets and reads.
using UnityEngine;

public class LightingManager2D : MonoBehaviour
{
	public static LightingManager2D instance;
	public Color darknessColor = Color.black;
	public void Awake() { instance = this; }
}

public class LightingSpriteRenderer2D : MonoBehaviour
{
	public Color color = Color.white;
	public float alpha = 1f;
	public Vector2 offsetScale = Vector2.one;
}
