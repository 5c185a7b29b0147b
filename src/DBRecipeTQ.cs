/*
 * Keeps one shared DBRecipe instance across scene loads and destroys any later duplicate
 * component.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public partial class DBRecipeTQ : DBRecipe
{
	public void Awake()
	{
		if (DBRecipe.mInstance != null)
		{
			UnityEngine.Object.Destroy(this);
			// Returning here keeps the first registered instance in place.
			return;
		}
		DBRecipe.mInstance = this;
		UnityEngine.Object.DontDestroyOnLoad(this);
	}
}
