/*
 * Awake records the starting scale and marks this window as the other-side inventory; Start then
 * deactivates the object, so the window begins hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class cWindow_Inventory_Other : cWindow_Inventory
{

	// METHODS: ---------------------------------------------------------
	public void Awake()
	{
		mOriginalLocalScale = this.transform.localScale;

		mWindowType = eWindowType.inventory;
		mInventoryWindowType = eInventoryWindowType.other;
	}

	private void Start()
	{
		this.gameObject.SetActive(false);
	}

	private void OnDestroy()
	{
	}




}
