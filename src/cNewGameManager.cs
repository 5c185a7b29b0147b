/*
 * Holds only a static mInstance slot and has no other members.
 */
using UnityEngine;

public class cNewGameManager {
	public static cNewGameManager mInstance;
}
