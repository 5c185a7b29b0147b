/*
 * Awake records the starting scale and marks this as the player inventory; Start then deactivates
 * it, so it begins hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class cWindow_Inventory_Player : cWindow_Inventory
{

	// METHODS: ---------------------------------------------------------
	public void Awake()
	{
		mOriginalLocalScale = this.transform.localScale;

		mWindowType = eWindowType.inventory;
		mInventoryWindowType = eInventoryWindowType.player;
		// The other inventory window's Awake does not set this flag.
		mSmartBox_ShouldBeToTheLeft = true;
	}

	private void Start()
	{
		this.gameObject.SetActive(false);
	}

	private void OnDestroy()
	{
	}




}
