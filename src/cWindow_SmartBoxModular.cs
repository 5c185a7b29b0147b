/*
 * Builds a pop-up detail panel for an item, ability, point of interest, fishing area, journal
 * entry, attribute or plain text as a vertical stack of UI blocks. fullyInit runs once, on first
 * use. It finds the template child for each kind of block by name, and it measures the backdrop
 * height and the padding between blocks. Each setFrom method clears the old content through
 * resetLinked and module_Reset and then calls module_ methods from top to bottom. Each call places
 * one block at the negative of mModularResize_CurrentY and moves that cursor down by the block's
 * scaled height plus padding. Blocks that can repeat come from pools that grow by cloning slot 0
 * and are reused on the next reset. Every builder ends with the virtual module_Complete hook.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Block placement depends on call order: the same module calls made in a different order produce a
/// different layout.
/// </summary>
public class cWindow_SmartBoxModular : cWindow
{
	/// <summary>
	/// Registers with the GUI manager while the object is still active, since Start (which runs
	/// after Awake) then hides it. mIsMainSmartBox is read here, so it must hold its value before
	/// Awake runs.
	/// </summary>
	public void Awake()
	{
		mOriginalLocalScale = transform.localScale;

		mWindowType = 0;

		// With this false, the base window keeps its current position each time it is shown rather
		// than resetting it.
		mResetPositionEverytimeSetActive = false;

		cGUIManager.smartBox_AddWindow(this, mIsMainSmartBox);
	}

	/// <summary>
	/// Hides the window right after setup; it stays hidden until a builder calls module_Reset,
	/// which shows it again.
	/// </summary>
	private void Start()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Lazy one-time setup. module_Reset calls this at the start of every build, and the
	/// mHasFullyInit guard makes every call after the first return at once.
	/// </summary>
	public override void fullyInit()
	{
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;

		// Anchors at the centre on both axes, then places the transform at the screen centre.
		mPositionAnchorX = 0.5f;
		mPositionAnchorY = 0.5f;
		windowPosition_Set();
		transform.position = new Vector2(cUtil.screen_GetHalfW(), cUtil.screen_GetHalfH());

		backdrop_Create(transform.Find("backdrop"), null);

		Transform tempTransform = null;
		// When touch replaces mouse input, the "use" button and its optional arrow, consume and
		// equip icons are kept. Otherwise the "use" child is destroyed and mButtonUse stays null,
		// which setUseButton checks for.
		if(cGameSettings.INPUT_TOUCH_USETOUCHINSTEADOFMOUSE)
		{
			mButtonUse = button_CreateFromUIImageTransform(transform.Find("use"));
			tempTransform = mButtonUse.mGameObject.transform.Find("arrow");
			if(tempTransform)
			{
				mButtonUse_ContextImage_Arrow = tempTransform.GetComponent<Image>();
			}
			tempTransform = mButtonUse.mGameObject.transform.Find("consume");
			if(tempTransform)
			{
				mButtonUse_ContextImage_Consume = tempTransform.GetComponent<Image>();
			}
			tempTransform = mButtonUse.mGameObject.transform.Find("equip");
			if (tempTransform)
			{
				mButtonUse_ContextImage_Equip = tempTransform.GetComponent<Image>();
			}
		}
		else
		{
			tempTransform = transform.Find("use");
			if(tempTransform)
			{
				Destroy(tempTransform.gameObject);
			}
		}

		// The joypad help group is optional. Inside it, "use" and "move" each have a label at
		// child 0. When a second child exists, it holds a text-free description. For "use", that
		// description has equip, consume and buy icons at children 1, 2 and 3.
		tempTransform = transform.Find("joypadHelp");
		if(tempTransform)
		{
			mGameObject_JoypadHelp = tempTransform.gameObject;

			// The "use" glyph takes the platform's defined use-button sprite.
			mGameObject_JoypadHelp_Image_Use = mGameObject_JoypadHelp.transform.Find("use").GetComponent<Image>();
			mGameObject_JoypadHelp_Image_Use.sprite = cPlatform.mSprite_ButtonDefined_Use;
			mGameObject_JoypadHelp_Text_Use = mGameObject_JoypadHelp_Image_Use.transform.GetChild(0).GetComponent<Text>();
			if(mGameObject_JoypadHelp_Image_Use.transform.childCount > 1)
			{
				mGameObject_JoypadHelp_Use_Description_Languageless = mGameObject_JoypadHelp_Image_Use.transform.GetChild(1).gameObject;
				mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Equip = mGameObject_JoypadHelp_Use_Description_Languageless.transform.GetChild(1).GetComponent<Image>();
				mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Consume = mGameObject_JoypadHelp_Use_Description_Languageless.transform.GetChild(2).GetComponent<Image>();
				mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Buy = mGameObject_JoypadHelp_Use_Description_Languageless.transform.GetChild(3).gameObject;
				// The text-free descriptions start hidden; setFromItem turns them on when a Switch
				// player is not using touch.
				mGameObject_JoypadHelp_Use_Description_Languageless.SetActive(false);
			}

			mGameObject_JoypadHelp_Image_Move = mGameObject_JoypadHelp.transform.Find("move").GetComponent<Image>();
			// The "move" glyph takes the platform's square-button sprite.
			mGameObject_JoypadHelp_Image_Move.sprite = cPlatform.mSprite_Button_Square;
			mGameObject_JoypadHelp_Text_Move = mGameObject_JoypadHelp_Image_Move.transform.GetChild(0).GetComponent<Text>();
			if (mGameObject_JoypadHelp_Image_Move.transform.childCount > 1)
			{
				mGameObject_JoypadHelp_Move_Description_Languageless = mGameObject_JoypadHelp_Image_Move.transform.GetChild(1).gameObject;
				mGameObject_JoypadHelp_Move_Description_Languageless.SetActive(false);
			}

			// The whole help group is shown only on console.
			mGameObject_JoypadHelp.SetActive(cUtil.isConsole());
		}
		
		// Each block template below is optional. A missing one leaves its fields null, and the
		// matching module_ method then returns without adding anything.
		tempTransform = transform.Find("text_Name");
		if(tempTransform)
		{
			mText_Name_ = tempTransform.GetComponent<TextMeshProUGUI>();
		}

		tempTransform = transform.Find("module_ItemMain");
		if(tempTransform)
		{
			mModule_ItemMain_RectTransform = tempTransform.GetComponent<RectTransform>();
			Transform itemSlotButtonTransform = tempTransform.Find("buttonItemSlot");
			// The main item block's slot button comes from "buttonItemSlot". The value and
			// equipped labels are optional siblings of it.
			mModule_ItemMain_ButtonInvSlot = button_CreateFromUIImageTransform_AsInvSlot(itemSlotButtonTransform);
			itemSlotButtonTransform = tempTransform.Find("text_ItemValue");
			if(itemSlotButtonTransform)
			{ 
				mModule_ItemMain_ItemValue = itemSlotButtonTransform.GetComponent<TextMeshProUGUI>();
			}
			itemSlotButtonTransform = tempTransform.Find("text_ItemEquipped");
			if (itemSlotButtonTransform)
			{
				mModule_ItemMain_ItemEquipped = itemSlotButtonTransform.GetComponent<TextMeshProUGUI>();
			}
		}

		tempTransform = transform.Find("module_EntitySprite");
		if (tempTransform)
		{
			mModule_EntitySprite_RectTransform = tempTransform.GetComponent<RectTransform>();
			Transform imageTransform = tempTransform.Find("image");
			// This lookup has no guard: an entity sprite block must have a child named "image".
			mModule_EntitySprite_Image = imageTransform.GetComponent<Image>();
		}

		tempTransform = transform.Find("module_Quantity_Text");
		if(tempTransform)
		{
			mModule_Quantity_Text = tempTransform.GetComponent<TextMeshProUGUI>();
		}

		tempTransform = transform.Find("module_Header_Image");
		if(tempTransform)
		{
			// Each pooled block starts as a four-slot array that holds only the scene template in
			// slot 0. A total-created count of 1 means clones go into slot 1 onward.
			mModule_Header_Image = new Image[4] { tempTransform.GetComponent<Image>(), null, null, null};
			// A header's label is its first child.
			mModule_Header_Text = new TextMeshProUGUI[4] { tempTransform.GetChild(0).GetComponent<TextMeshProUGUI>(), null, null, null };
			mModule_Header_TotalCreated = 1;
		}

		tempTransform = transform.Find("module_Text");
		if (tempTransform)
		{
			mModule_Text = new TextMeshProUGUI[4] { tempTransform.GetComponent<TextMeshProUGUI>(), null, null, null };
			mModule_Text_TotalCreated = 1;
		}

		tempTransform = transform.Find("module_BigImage");
		if(tempTransform)
		{
			mModule_BigImage_Border = tempTransform.GetComponent<Image>();
			mModule_BigImage_ActualAsChild = mModule_BigImage_Border.transform.GetChild(0).GetComponent<Image>();
		}

		tempTransform = transform.Find("module_Spacer_Image");
		if (tempTransform)
		{
			mModule_Spacer_Image = new Image[4] { tempTransform.GetComponent<Image>(), null, null, null };
			mModule_Spacer_TotalCreated = 1;
		}

		tempTransform = transform.Find("module_Spacer_Small_Image");
		if (tempTransform)
		{
			mModule_Spacer_Image_Small = new Image[4] { tempTransform.GetComponent<Image>(), null, null, null };
			mModule_Spacer_TotalCreated_Small = 1;
		}

		tempTransform = transform.Find("module_InputHelp");
		if(tempTransform)
		{
			// Here the text sits on the block root and the icon on its first child, which is the
			// reverse of the header layout. module_AddInputHelp clones the root and then reads its
			// first child.
			mModule_InputHelp = new Image[4] { tempTransform.GetChild(0).GetComponent<Image>(), null, null, null };
			mModule_InputHelp_Text = new TextMeshProUGUI[4] { tempTransform.GetComponent<TextMeshProUGUI>(), null, null, null };
			mModule_InputHelp_TotalCreated = 1;
		}

		tempTransform = transform.Find("module_InputMobile");
		if(tempTransform)
		{
			mModule_InputMobileButton = tempTransform.GetComponent<Image>();
			mModule_InputMobileButton_GUIButton = button_CreateFromUIImageTransform(tempTransform, null, 0, 1);
		}

		tempTransform = transform.Find("module_ItemSub");
		if(tempTransform)
		{
			// A sub-item row keeps its label at child 0 and its icon at child 1. module_ItemSub
			// reads new clones the same way.
			mModule_ItemSub_RectTransform = new RectTransform[4] { tempTransform.GetComponent<RectTransform>(), null, null, null };
			mModule_ItemSub_Text = new TextMeshProUGUI[4] { tempTransform.GetChild(0).GetComponent<TextMeshProUGUI>(), null, null, null };
			mModule_ItemSub_Image = new Image[4] { tempTransform.GetChild(1).GetComponent<Image>(), null, null, null };
			mModule_ItemSub_TotalCreated = 1;
		}

		tempTransform = transform.Find("module_Unidentified");
		if (tempTransform)
		{
			mModule_Unidentified = tempTransform.GetComponent<TextMeshProUGUI>();
		}

		// Read the backdrop's vertical scale and scaled height. The scaled height becomes the
		// starting cursor in module_Reset, so blocks begin below it. A zero scale would make the
		// reciprocal infinite.
		mModularResize_BackdropOriginalScaleY = mButton_Backdrop.mRectTransform.localScale.y;
		mModularResize_BackdropOriginalScaleY_1OVER = 1f / mModularResize_BackdropOriginalScaleY;
		mModularResize_BackdropOriginalRectTransform_SizeY_Scaled = mButton_Backdrop.mRectTransform.sizeDelta.y * mModularResize_BackdropOriginalScaleY;

		mModularResize_FrameBottom = transform.Find("frameBottom");

		// The padding is the distance of the "module_PaddingY" marker below the origin, minus the
		// scaled backdrop height. For example, a marker at y = -110 with a backdrop 50 high at
		// scale 2 gives 110 - 100 = 10. The marker must exist, or Find returns null and this line
		// throws. It is destroyed once measured.
		mModularResize_PaddingBetweenModules = cUtil.getPositiveFloat(transform.Find("module_PaddingY").localPosition.y) - mModularResize_BackdropOriginalRectTransform_SizeY_Scaled;
		Destroy(transform.Find("module_PaddingY").gameObject);

		buttons_RecalcAllPixelSizes();
	}

	/// <summary>
	/// Applies a uniform scale, then runs windowPosition_Set again so the placement is recomputed
	/// for the new size.
	/// </summary>
	public void setScale(float scaleIn)
	{
		transform.localScale = new Vector2(scaleIn, scaleIn);
		windowPosition_Set();
	}

	public float getW()
	{
		// Width comes from the backdrop's cached half pixel size, not from the current content.
		return mButton_Backdrop.mPixelSizeHalf.x * 2f;
	}
	public float getHalfW()
	{
		return mButton_Backdrop.mPixelSizeHalf.x;
	}
	public float getH()
	{
		// Height comes from the content cursor times the current vertical scale, so it reflects
		// the last build. For example, a cursor of 300 at scale 0.5 gives 150.
		return mModularResize_CurrentY * transform.localScale.y;
	}


	/// <summary>
	/// Clears both the current links and the last-synced memory. After this, the next setFromItem
	/// or setFromAbility always rebuilds instead of taking its unchanged early return. It also
	/// turns off the forced-rebuild flag.
	/// </summary>
	public void resetLinked()
	{
		mPreviouslySynced_IGNORE_SOMETHINGHASCHANGED = false;
		mPreviouslySynced_Item = null;
		mPreviouslySynced_ItemData = null;
		mPreviouslySynced_AbilityData = null;

		mCurrentlyLinked_FishingArea = null;
		mCurrentlyLinked_Ability = null;
		mCurrentlyLinked_Item = null;
		mCurrentlyLinked_ItemData = null;
		mResolvedComparisonItem = null;
		mCurrentlyLinked_POI = null;
	}
	protected void setTargetPosition(Vector2 positionIn)
	{
		mTargetPosition = positionIn;
	}

	/// <summary>
	/// Hiding forgets what was linked, so opening the box again for the same item or ability draws
	/// it afresh.
	/// </summary>
	public override void setActive(bool valIn, bool notifyJoypad = true)
	{
		if(!valIn)
		{
			resetLinked();
		}

		base.setActive(valIn, notifyJoypad);
	}

	/// <summary>
	/// Reset and clear run before the null check. A null point therefore still has its old content
	/// wiped, and is then hidden.
	/// </summary>
	protected void setFromPOI(cPOIData p)
	{
		resetLinked();
		module_Reset();

		if (p == null)
		{
			setActive(false);
			return;
		}

		mCurrentlyLinked_POI = p;

		// Full details appear only for discovered points, or while the immortality cheat is on.
		// Otherwise a generic title and the shared undiscovered preview are shown.
		if (p.mDiscovery_HasDiscovered || cGameSettings.CHEAT_IMMORTAL)
		{
			if(p.mLanguage != null)
			{
				module_Title(p.mLanguage.getName());
			}
			else
			{
				module_Title(cLanguage.GUI_UNKNOWN);
			}

			module_POIPrev(p.mSprite_POIPreview);
			module_AddSpacer();
			TextMeshProUGUI txt = module_AddText();
			txt.text = cLanguage.poi_TypeString(p.mType);
			if (p.mProsperityData != null)
			{
				// Dungeons that can be completed label the prosperity value as completion. Both
				// labels show it as a whole percent.
				if (p.mType == DBPOI.BASETYPE_DUNGEON_COMPLETEABLE)
				{
					txt.text += "\n" + cLanguage.GUI_MINIMAP_COMPLETE + ": " + cUtil.floatToPercentInt(p.mProsperityData.getProsperityValue()) + "%";
				}
				else
				{
					txt.text += "\n" + cLanguage.GUI_MINIMAP_PROSPERITY + ": " + cUtil.floatToPercentInt(p.mProsperityData.getProsperityValue()) + "%";
				}
			}
			module_AddText_CompleteIt(txt);
		}
		else
		{
			module_Title(cLanguage.GUI_UNKNOWN);
			module_POIPrev(DBPOI.mSprite_POIPreview_Undiscovered);
		}

		// The fast-travel hint is added only while the full map is open in fast-travel context. A
		// mobile player whose last input was touch gets a pressable button that fires the
		// fast-travel action. Everyone else gets a submit-button glyph with the same text.
		if (cWindow_Fullmap.mSpecificClassInstance != null && cWindow_Fullmap.mSpecificClassInstance.isContext_FastTravel())
		{
			if (cUtil.isMobile() && mLinkedPlayer.mInputManager_Mem.mMostRecentlyUsedInputMethod == cInputManager.MOSTRECENTLYUSEDINPUTMETHOD_TOUCH)
			{
				module_AddInputHelp_MobileButton(cLanguage.GUI_POIMAP_FASTTRAVEL_TO, new cAction(DBGameChanger.SMARTBOX_MENU_FASTTRAVEL_BUTTON_PRESSED, 0));
			}
			else
			{
				module_AddInputHelp(mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_GUI_Submit(), cLanguage.GUI_POIMAP_FASTTRAVEL_TO);
			}
		}

		module_Complete();
	}
	protected void setFromFishingArea(cFishingAreaData f)
	{
		resetLinked();
		module_Reset();

		if (f == null)
		{
			setActive(false);
			return;
		}

		if (f.mHasCaughtFishHere)
		{
			if (f.mNearbyPOIData != null)
			{
				module_Title(f.mNearbyPOIData.mLanguage.getName());
			}
			else
			{
				module_Title(cLanguage.FISHING_AREA);
			}

			// Each fish in the area gets one row in array order. A fish not yet caught shows "???"
			// and no icon, because a null sprite disables the row image.
			for(int i = 0; i < f.mFishItemDataArray.Length; i++)
			{
				if(f.mFishItemDataArray[i].mFishingData.hasCaughtOne())
				{
					module_ItemSub(f.mFishItemDataArray[i].mSprite, f.mFishItemDataArray[i].getName());
				}
				else
				{
					module_ItemSub(null, "???");
				}
			}
		}
		else
		{
			// If nothing has been caught here, only a "???" title is shown, with no fish rows.
			module_Title("???");
		}
		
		module_Complete();
	}
	protected void setAsText(string titleIn, string textIn)
	{
		// Only an exactly empty string hides the box. A null text is not equal to "" and so goes
		// on to be displayed.
		if (textIn == "")
		{
			resetLinked();
			module_Reset();
			setActive(false);

			return;
		}

		resetLinked();
		module_Reset();

		module_Title(titleIn);
		module_AddSpacer();
		module_AddTextQuick(textIn);

		module_Complete();
	}
	/// <summary>
	/// Shows an item from an actual instance, or from item data when there is no instance; the
	/// instance wins when both are given. Hidden details show "???" for the title and value.
	/// Completely hidden also skips the lock state, help glyphs, comparison and detail blocks.
	/// priceOverrideIn -1 means no override, so the generic shop price is used.
	/// </summary>
	public void setFromItem(cWindow windowIn, cItem itemActualIn, cItemData itemData_IfNotItem_In, bool fromInventory, bool fromEquipment, bool fromShop, bool fromMessage = false, string extraTextIn = null, bool showAsHiddenDetails = false, bool showAs_COMPLETELY_HiddenDetails = false, int priceOverrideIn = -1)
	{
		if (itemActualIn == null && itemData_IfNotItem_In == null)
		{
			resetLinked();
			module_Reset();
			setActive(false);

			return;
		}
		// When an instance is given, its own data replaces the passed data, so later steps always
		// read the instance's data.
		if (itemActualIn == null)
		{
			mCurrentlyLinked_ItemData = itemData_IfNotItem_In;
		}
		else
		{
			mCurrentlyLinked_Item = itemActualIn;
			itemData_IfNotItem_In = itemActualIn.mItemData;
		}

		// Skips the whole rebuild when the same instance and data were drawn last time, so
		// repeated calls with unchanged input cost nothing. Two data-only calls with the same data
		// and a null instance also match. Setting mPreviouslySynced_IGNORE_SOMETHINGHASCHANGED
		// forces a rebuild.
		if (mPreviouslySynced_IGNORE_SOMETHINGHASCHANGED == false && mPreviouslySynced_Item == itemActualIn && mPreviouslySynced_ItemData == itemData_IfNotItem_In)
		{
			return;
		}

		resetLinked();
		module_Reset();
		// The sync memory is recorded after the reset, because resetLinked clears it.
		mPreviouslySynced_Item = itemActualIn;
		mPreviouslySynced_ItemData = itemData_IfNotItem_In;

		module_Title((showAsHiddenDetails || showAs_COMPLETELY_HiddenDetails)? "???" : itemData_IfNotItem_In.mItemName);
		module_ItemMain(itemActualIn, itemData_IfNotItem_In, priceOverrideIn, fromMessage, false, showAsHiddenDetails, showAs_COMPLETELY_HiddenDetails);

		if(extraTextIn != null)
		{
			module_AddTextQuick(extraTextIn);
			module_AddSpacer_Small();
		}

		if (showAs_COMPLETELY_HiddenDetails == false)
		{
			if (itemData_IfNotItem_In.mEquipment_Lock != null && itemData_IfNotItem_In.mEquipment_Lock.mIsLocked)
			{
				string lockText = "";
				// Asks whether the current controlling entity can open the equipment lock. If it
				// cannot, the reason text filled in through the ref parameter is shown in red
				// under a red header. The return value is not used to open the lock.
				if (cGameChanger.lock_RequestUnlock_ReturnTrueForUnlocked(itemData_IfNotItem_In.mEquipment_Lock, mLinkedPlayer.mCurrentlyControllingEntity, false, false, ref lockText) == false)
				{
					module_Header(cTextCol.red(cLanguage.EQUIP_CANTEQUIP_LOCKED_SHORT), cColor.mColor_Text_Red);
					module_AddTextQuick(cTextCol.size_Custom(cTextCol.red(lockText), 3));
				}
			}

			//Bottom help.
			if (cUtil.isConsole())
			{
				if (mGameObject_JoypadHelp != null)
				{
					if (mGameObject_JoypadHelp_Image_Use)
					{
						mGameObject_JoypadHelp_Image_Use.gameObject.SetActive(fromInventory || fromShop);
					}
					if (mGameObject_JoypadHelp_Text_Use)
					{
						// From the inventory, the label reads equip for equipment and use for
						// everything else. From anywhere else it reads buy.
						mGameObject_JoypadHelp_Text_Use.text = fromInventory ? (itemData_IfNotItem_In.isEquipment() ? cLanguage.GUI_EQUIP : cLanguage.GUI_USE) : cLanguage.GUI_BUY;
					}

					// On Switch, touch input shows the on-screen use button and hides the glyph
					// help. Any other input shows the glyph help without its text labels and with
					// the text-free icons.
					if (mLinkedPlayer != null && cUtil.isNintendoSwitch())
					{
						//Don't show help icon if player is not using touch.
						if (mLinkedPlayer.mInputManager_Mem.mMostRecentlyUsedInputMethod == cInputManager.MOSTRECENTLYUSEDINPUTMETHOD_TOUCH)
						{
							mButtonUse.setActive(true);
							mGameObject_JoypadHelp.SetActive(false);
						}
						else
						{
							mGameObject_JoypadHelp.SetActive(true);
							mButtonUse.setActive(false);

							if (mGameObject_JoypadHelp_Text_Use != null)
							{
								mGameObject_JoypadHelp_Text_Use.gameObject.SetActive(false);
							}
							if (mGameObject_JoypadHelp_Text_Move != null)
							{
								mGameObject_JoypadHelp_Text_Move.gameObject.SetActive(false);
							}

							if (mGameObject_JoypadHelp_Use_Description_Languageless != null)
							{
								// The activation state is checked first, so SetActive is only
								// called when the object is not already active in the hierarchy.
								if (!mGameObject_JoypadHelp_Use_Description_Languageless.gameObject.activeInHierarchy)
								{
									mGameObject_JoypadHelp_Use_Description_Languageless.gameObject.SetActive(true);
								}

								if (mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Consume)
								{
									// At most one icon shows: buy in a shop, equip for equipment,
									// consume for anything else.
									mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Consume.enabled = fromShop == false && itemData_IfNotItem_In.isEquipment() == false;
								}
								if (mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Equip)
								{
									mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Equip.enabled = fromShop == false && itemData_IfNotItem_In.isEquipment();
								}
								if (mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Buy)
								{
									mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Buy.SetActive(fromShop);
								}
							}
							if (mGameObject_JoypadHelp_Move_Description_Languageless != null)
							{
								if (!mGameObject_JoypadHelp_Move_Description_Languageless.gameObject.activeInHierarchy)
								{
									mGameObject_JoypadHelp_Move_Description_Languageless.gameObject.SetActive(true);
								}
							}
						}
					}
				}
			}

			//bring out comparison item.
			if (!fromEquipment && itemData_IfNotItem_In.mEquipmentSlot >= 0 && mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData != null)
			{
				mResolvedComparisonItem = null;
				if (itemData_IfNotItem_In.isEquipment())
				{
					int comparisonEquipSlot = cGameChangerTQ.equip_GetComparisonEquipSlot(mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData, itemData_IfNotItem_In, itemData_IfNotItem_In.mEquipmentSlot);
					mResolvedComparisonItem = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mEquipSlot[comparisonEquipSlot].mItem;

					if (mResolvedComparisonItem == itemActualIn) //Do not compare against itself. That gets confusing.
					{
						mResolvedComparisonItem = null;
					}
				}
			}

			// Type, quantity, description, soul-bind progress, gem rules and unique buffs are
			// added through the shared helper, which journal recipes also use.
			setFromItem_LastDetailsOnly(itemActualIn, itemData_IfNotItem_In, showAsHiddenDetails, fromShop);
		}

		// Context hints are added only when a source window is given. hasAddedSpacerBefore makes
		// sure exactly one spacer comes before the first hint and none before the rest.
		if(windowIn != null)
		{ 
			bool hasAddedSpacerBefore = false;
			if (cUtil.isMobile() && mLinkedPlayer.mInputManager_Mem.mMostRecentlyUsedInputMethod == cInputManager.MOSTRECENTLYUSEDINPUTMETHOD_TOUCH)
			{
				bool tempBool;
				// Mobile touch players get the preview action as a pressable button. This branch
				// ignores the move flag and take-all, so those hints appear only for other input.
				string tempString = cGameChanger.item_ClickContext_PreviewString(windowIn, itemActualIn, itemData_IfNotItem_In, mLinkedPlayer, out tempBool);
				if (tempString != "")
				{
					if (hasAddedSpacerBefore == false)
					{
						module_AddSpacer();
						hasAddedSpacerBefore = true;
					}
					module_AddInputHelp_MobileButton(tempString, new cAction(DBGameChanger.UI_ON_CLICK_ITEM_PREVIEW, 0));
				}
			}
			else
			{
				bool tempBool;
				string tempString = cGameChanger.item_ClickContext_PreviewString(windowIn, itemActualIn, itemData_IfNotItem_In, mLinkedPlayer, out tempBool);
				if (tempString != "")
				{
					if (hasAddedSpacerBefore == false)
					{
						module_AddSpacer();
						hasAddedSpacerBefore = true;
					}
					module_AddInputHelp(mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_GUI_Submit(), tempString);
				}

				// The out flag from the preview string call decides whether a "Move" hint is also
				// shown.
				if (tempBool)
				{
					if (hasAddedSpacerBefore == false)
					{
						module_AddSpacer();
						hasAddedSpacerBefore = true;
					}
					module_AddInputHelp(mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_GUI_Move(), "Move");
				}
				// A "Take All" hint appears only in another inventory's window, while its take-all
				// button exists and is showing, and when the last input was not a joypad.
				if (fromInventory && windowIn is cWindow_Inventory_Other && ((windowIn as cWindow_Inventory_Other).mButton_TakeAll != null) && (windowIn as cWindow_Inventory_Other).mButton_TakeAll.mGameObject.activeSelf == true && mLinkedPlayer.mInputManager_Mem.mMostRecentlyUsedInputMethod != cInputManager.MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD)
				{
					if (hasAddedSpacerBefore == false)
					{
						module_AddSpacer();
						hasAddedSpacerBefore = true;
					}
					module_AddInputHelp(mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_TakeAll(), "Take All");
				}
			}
		}

		module_Complete();
	}
	/// <summary>
	/// Appends the detail blocks under an item's main block. The null check uses the instance's
	/// data when one is given. The type header and description use the passed data, and setFromItem
	/// passes data that matches the instance.
	/// </summary>
	public void setFromItem_LastDetailsOnly(cItem itemActualIn, cItemData itemData_IfNotItem_In, bool showAsHiddenDetails = false, bool fromShop = false)
	{
		cItemData itemData = itemActualIn != null ? itemActualIn.mItemData : itemData_IfNotItem_In;
		if (itemData == null)
		{
			return;
		}

		module_ItemType(itemData_IfNotItem_In);

		// Quantity is skipped for shop listings and for data-only items.
		if (itemActualIn != null && fromShop == false)
		{
			module_AddQuantity(itemActualIn.mQuantity);
		}

		if (showAsHiddenDetails == false)
		{
			module_AddDescription(itemActualIn, itemData_IfNotItem_In);

			if (itemData.mSoulBound_Reward != null
				&& mLinkedPlayer != null
				&& mLinkedPlayer.mCurrentlyControllingEntity != null
				&& mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData != null
				&& mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mSoulBindData != null)
			{
				// The player's soul-bind array is indexed by the item's stored position in it. An
				// empty entry there adds nothing.
				cSoulBindData soulBindData = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mSoulBindData[itemData.mSoulBound_IndexInArray];
				if (soulBindData != null)
				{
					module_AddSpacer();
					// Once the reward has been given, the bar is drawn full and green. Until then
					// it shows the stored progress, which module_AddProgressBar clamps to 0..1.
					if (soulBindData.mHasGivenReward)
					{
						module_AddTextQuick(cLanguage.SOUL_BIND_SMARTBOXPROGRESS_COMPLETE_DESC(itemData));
						module_AddProgressBar(1f, cColor.mColor_Text_Green);
					}
					else
					{
						module_AddTextQuick(cLanguage.SOUL_BIND_SMARTBOXPROGRESS_DESC(itemData));
						module_AddProgressBar(soulBindData.mProgress, cColor.mColor_SoulBind_Progress);
					}
				}
			}

			//Draw craft info for POWER UP GEM.
			if (itemData.mCraftData_CanBeNull != null && itemData.mCraftData_CanBeNull.mPowerGem_EquipmentApplicationType != DBItemCraft.POWERUPGEM_APPLICATIONTYPE_NONE)
			{
				module_AddSpacer();
				module_AddTextQuick(cLanguage.CRAFT_RECIPE_POWERUPGEM_CANBEAPPLIEDTO);
				if (itemData.mCraftData_CanBeNull.mPowerGem_EquipmentApplicationType == DBItemCraft.POWERUPGEM_APPLICATIONTYPE_WEAPON)
				{
					module_Header(cLanguage.CRAFT_RECIPE_POWERUPGEM_APPLYTO_WEAPON_ONLY, null);
				}
				else if (itemData.mCraftData_CanBeNull.mPowerGem_EquipmentApplicationType == DBItemCraft.POWERUPGEM_APPLICATIONTYPE_ARMOUR)
				{
					module_Header(cLanguage.CRAFT_RECIPE_POWERUPGEM_APPLYTO_ARMOUR_ONLY, null);
				}
				else if (itemData.mCraftData_CanBeNull.mPowerGem_EquipmentApplicationType == DBItemCraft.POWERUPGEM_APPLICATIONTYPE_WEAPON_AND_ARMOUR)
				{
					module_Header(cLanguage.CRAFT_RECIPE_POWERUPGEM_APPLYTO_WEAPON, null);
					module_Header(cLanguage.CRAFT_RECIPE_POWERUPGEM_APPLYTO_ARMOUR, null);
				}
			}

			// Unique buffs belong to an instance, so data-only views skip them.
			if (itemActualIn != null)
			{
				module_AddUniqueBuffs(itemActualIn);
			}
		}
	}

	/// <summary>
	/// Sets the use button to one of three looks. Gear owned by the entity shows arrow plus equip.
	/// Anything else with a use action owned by the entity shows arrow plus consume. Everything
	/// else is greyed out with no icons. Nothing happens when the button was destroyed in
	/// fullyInit.
	/// </summary>
	protected void setUseButton(cItemData itemDataIn, bool belongsToEntity)
	{
		if(mButtonUse == null)
		{
			return;
		}

		if (itemDataIn.mBaseType == cItem.TYPE_GEAR && belongsToEntity)
		{
			mButtonUse.mImage.color = cColor.mUnityColor_GUI_White;
			mButtonUse_ContextImage_Arrow.gameObject.SetActive(true);
			mButtonUse_ContextImage_Consume.gameObject.SetActive(false);
			mButtonUse_ContextImage_Equip.gameObject.SetActive(true);
		}
		else if (itemDataIn.mOnUseAction != null && belongsToEntity)
		{
			mButtonUse.mImage.color = cColor.mUnityColor_GUI_White;
			mButtonUse_ContextImage_Arrow.gameObject.SetActive(true);
			mButtonUse_ContextImage_Consume.gameObject.SetActive(true);
			mButtonUse_ContextImage_Equip.gameObject.SetActive(false);
		}
		else
		{
			mButtonUse.mImage.color = cColor.mUnityColor_GUI_GreyedOut;
			mButtonUse_ContextImage_Arrow.gameObject.SetActive(false);
			mButtonUse_ContextImage_Consume.gameObject.SetActive(false);
			mButtonUse_ContextImage_Equip.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Picks the first non-null link in a fixed order: entity, recipe, fishing, collected item,
	/// achievement. An entry with none of these is hidden. The sub-builders do not reset on their
	/// own; they rely on the reset done here.
	/// </summary>
	protected void setFromJournal(cWindow_Journal_Sub journalEntryIn, cWindow_Journal_Sub huntingJournalWindowSubData)
	{
		resetLinked();
		module_Reset();

		if (journalEntryIn == null)
		{
			setActive(false);
			return;
		}

		if (journalEntryIn.mLinkedEntityData != null)
		{
			setFromJournal_Entity(journalEntryIn.mLinkedEntityData, huntingJournalWindowSubData);
		}
		else if (journalEntryIn.mLinkedRecipeData != null)
		{
			setFromJournal_Recipe(journalEntryIn.mLinkedRecipeData, huntingJournalWindowSubData);
		}
		else if (journalEntryIn.mLinkedFishingData != null)
		{
			setFromJournal_Fishing(journalEntryIn.mLinkedFishingData.mFishingData, huntingJournalWindowSubData);
		}
		else if (journalEntryIn.mLinkedItemCollectingData != null)
		{
			// resetLinked just cleared the sync memory, so setFromItem cannot take its unchanged
			// early return here. The entry's hidden flag becomes the completely-hidden flag, so a
			// hidden entry shows only "???" and the found text.
			setFromItem(null, null, journalEntryIn.mLinkedItemCollectingData, false, false, false, false, cLanguage.JOURNAL_HASFOUNDITEM(journalEntryIn.mLinkedItemCollectingData), false, journalEntryIn.mIsEntryHidden);
		}
		else if (journalEntryIn.mLinkedAchievementData != null)
		{
			setFromJournal_AChievement(journalEntryIn.mLinkedAchievementData);
		}
		else
		{
			setActive(false);
		}
	}
	protected void setFromJournal_Entity(cEntityData e, cWindow_Journal_Sub huntingJournalWindowSubData)
	{
		if (huntingJournalWindowSubData.mIsEntryHidden == false)
		{
			module_Title(e.mName);
			module_EntitySprite(e.mSprite_GUIOnly);

			TextMeshProUGUI tempText;
			// Progress of 1 or more reads as a green 100%. Anything below is truncated, not
			// rounded: 0.999 becomes 99%.
			if(huntingJournalWindowSubData.mLastSyncedProgress >= 1)
			{
				module_Header("100% Complete", cColor.mColor_Text_Green);
			}
			else
			{
				int compPercentage = (int)(huntingJournalWindowSubData.mLastSyncedProgress * 100);
				module_Header(compPercentage + "% Complete", null);
			}
			tempText = module_AddText();
			// Kill counts have three states. At 10000 or more they show as more than 9999. From
			// 100 up they show as a green count. Below 100 they show as red progress toward 100,
			// for example "37/100".
			if (e.mHuntingJournal_NumberKilled >= 10000)
			{
				tempText.text = cTextCol.green(">" + cUtil.intToFormattedString(9999) + " Killed");
			}
			else if (e.mHuntingJournal_NumberKilled >= 100)
			{
				tempText.text =  cTextCol.green(cUtil.intToFormattedString(e.mHuntingJournal_NumberKilled) + " Killed");
			}
			else
			{
				tempText.text = cTextCol.red(cUtil.intToFormattedString(e.mHuntingJournal_NumberKilled) + "/" + 100) + " Killed";
			}

			if (e.mDropData != null)
			{
				int totalFound = 0;
				for (int i = 0; i < e.mDropData.Length; i++)
				{
					if (e.mDropData[i].mHuntingJournal_HasBeenFound)
					{
						totalFound++;
					}
				}
				// Found drops are counted first, so the line turns green only when every drop has
				// been found.
				if (totalFound >= e.mDropData.Length)
				{
					tempText.text += "<br>" + cTextCol.green(totalFound + "/" + totalFound) + " Items found";
				}
				else
				{
					tempText.text += "<br>" + cTextCol.red(totalFound + "/" + e.mDropData.Length) + " Items found";
				}
			}

			// The capture line appears only for creatures that can be captured.
			if(e.captureDefence_CanBeCaptured())
			{
				if(e.mHuntingJournal_HasBeenCaptured)
				{
					tempText.text += "<br>" + cTextCol.green("Captured");
				}
				else
				{
					tempText.text += "<br>" + cTextCol.red("Not captured");
				}
			}

			module_AddText_CompleteIt(tempText);

			if (e.mDropData != null)
			{
				module_Header("Item drops", null);

				// A small spacer separates drop rows but does not come before the first one.
				for (int i = 0; i < e.mDropData.Length; i++)
				{
					if (i != 0)
					{
						module_AddSpacer_Small();
					}

					if (e.mDropData[i].mHuntingJournal_HasBeenFound)
					{
						// The stored chance is scaled by 0.35 before formatting, so a stored 0.2
						// is shown from 0.07.
						float chance = e.mDropData[i].mChance * 0.35f;
						module_ItemSub(e.mDropData[i].mItemData.mSprite, e.mDropData[i].mItemData.getName_NoQuotes() + "<br>" + cUtil.floatTo2DecPlace_ThenPercent(chance) + "%");
					}
					else
					{
						module_ItemSub(null, "Undiscovered<br>? %");
					}
				}
			}
		}
		else
		{
			module_Title("Undiscovered");
			// A negative amount moves the cursor back up slightly, pulling the next block closer
			// to the title.
			module_AddEmptySpace(-0.2f);

			module_AddSpacer();
			TextMeshProUGUI tempText = module_AddText();
			tempText.text = "Kill or capture this creature to unlock information";
			module_AddText_CompleteIt(tempText);
		}

		module_Complete();
	}
	protected void setFromJournal_Recipe(cRecipeData r, cWindow_Journal_Sub huntingJournalWindowSubData)
	{
		// Locked recipes show only "Undiscovered" and the text for their lock.
		if(r.isLocked())
		{
			module_Title("Undiscovered");
			module_AddEmptySpace(-0.2f);

			module_AddSpacer();
			TextMeshProUGUI tempText = module_AddText();
			tempText.text = cLanguage.lock_GetLockString(r.mLock);
			module_AddText_CompleteIt(tempText);
		}
		else
		{
			module_Title(r.getName());
			if(r.mResult != null)
			{
				// The result is shown through the crafting path. Its value override of 0 is not
				// negative, so the value text shows 0 instead of the generic shop price.
				module_ItemMain(null, r.mResult, 0, false, true, false, false);
			}

			int powerUpGemApplicationType;
			if(DBRecipeTQ.isPowerUpGem(r, out powerUpGemApplicationType))
			{
				module_AddTextQuick(cLanguage.CRAFT_RECIPE_POWERUPGEM_CANBEAPPLIEDTO);
				if (powerUpGemApplicationType == DBItemCraft.POWERUPGEM_APPLICATIONTYPE_WEAPON)
				{
					module_Header(cLanguage.CRAFT_RECIPE_POWERUPGEM_APPLYTO_WEAPON_ONLY, null);
				}
				else if (powerUpGemApplicationType == DBItemCraft.POWERUPGEM_APPLICATIONTYPE_ARMOUR)
				{
					module_Header(cLanguage.CRAFT_RECIPE_POWERUPGEM_APPLYTO_ARMOUR_ONLY, null);
				}
				else if (powerUpGemApplicationType == DBItemCraft.POWERUPGEM_APPLICATIONTYPE_WEAPON_AND_ARMOUR)
				{
					module_Header(cLanguage.CRAFT_RECIPE_POWERUPGEM_APPLYTO_WEAPON, null);
					module_Header(cLanguage.CRAFT_RECIPE_POWERUPGEM_APPLYTO_ARMOUR, null);
				}

				module_AddSpacer();
			}

			TextMeshProUGUI tempText;
			if (huntingJournalWindowSubData.mLastSyncedProgress >= 1)
			{
				module_Header("100% Mastered", cColor.mColor_Text_Green);
			}
			else
			{
				int compPercentage = (int)(huntingJournalWindowSubData.mLastSyncedProgress * 100);
				module_Header(compPercentage + "% Mastered", null);
			}
			tempText = module_AddText();
			// Once the count reaches the target, both numbers show the target. For example, 12
			// made with 10 needed reads "10/10".
			if (r.mNumberSuccessfullyCreated >= r.mTotalNeededForMastery)
			{
				tempText.text = cTextCol.green(r.mTotalNeededForMastery + "/" + r.mTotalNeededForMastery) + " Created";
			}
			else
			{
				tempText.text = cTextCol.red(r.mNumberSuccessfullyCreated + "/" + r.mTotalNeededForMastery) + " Created";
			}
			module_AddText_CompleteIt(tempText);
			module_AddSpacer();

			// The result item's own details follow the mastery block, using the same helper as
			// setFromItem.
			if(r.mResult != null)
			{
				setFromItem_LastDetailsOnly(null, r.mResult);
			}

			// Only modification recipes list their ingredients. Of the flexible extras, only the
			// first is shown.
			if (r.mType == cRecipeData.MODIFICATION)
			{
				module_Header("Ingredients", null);

				for (int i = 0; i < r.mIngredients.Length; i++)
				{
					module_ItemSub(r.mIngredients[i].mItemData.mSprite, r.mIngredients[i].mItemData.getName_WithQuantity(r.mIngredients[i].mQuantityNeeded));
				}

				if (r.mIngredients_ExtraThatsFlexible != null)
				{
					module_ItemSub(r.mIngredients_ExtraThatsFlexible[0].mItemData.mSprite, r.mIngredients_ExtraThatsFlexible[0].mItemData.getName_WithQuantity(r.mIngredients_ExtraThatsFlexible[0].mQuantityNeeded));
				}
			}
		}
		
		module_Complete();
	}
	protected void setFromJournal_Fishing(cItemData_FishingData f, cWindow_Journal_Sub huntingJournalWindowSubData)
	{
		// A fish never caught shows only "Undiscovered".
		if (f.hasCaughtOne() == false)
		{
			module_Title("Undiscovered");
			module_AddEmptySpace(-0.2f);
		}
		else
		{
			module_Title(f.mLinkedItemData.getName_NoQuotes());
			module_ItemMain(null, f.mLinkedItemData, 0, false, true, false, false);

			TextMeshProUGUI tempText;
			if(huntingJournalWindowSubData.mLastSyncedProgress >= 1)
			{
				module_Header("100% Complete", cColor.mColor_Text_Green);
			}
			else
			{
				int compPercentage = (int)(huntingJournalWindowSubData.mLastSyncedProgress * 100);
				module_Header(compPercentage + "% Complete", null);
			}
			tempText = module_AddText();
			// The record size comes first, then the caught count (green once it reaches the
			// target), then whether a huge one has been caught.
			tempText.text = cLanguage.FISHINGJOURNAL_RECORD(f.mLargestFoundCM);
			if(f.mNumberCaught >= f.mTotalNeededForJournalCompletion)
			{
				tempText.text += "\n\n" + cTextCol.green(f.mNumberCaught + "/" + f.mTotalNeededForJournalCompletion) + " Caught";
			}
			else
			{
				tempText.text += "\n\n" + cTextCol.red(f.mNumberCaught + "/" + f.mTotalNeededForJournalCompletion) + " Caught";
			}
			tempText.text += "\n\n" + (f.mHasCaughtHugeOne ? cLanguage.FISHINGJOURNAL_BIGONEFOUND_YES : cLanguage.FISHINGJOURNAL_BIGONEFOUND_NO);
			module_AddText_CompleteIt(tempText);
		}

		module_Complete();
	}
	protected void setFromJournal_AChievement(cAchievementData a)
	{
		module_Title(a.mName);
		module_AddSpacer();
		module_AddTextQuick((a.mDescription));

		// The reward line appears only after the achievement has been reached and saved.
		if (a.mHasBeenAchieved_OnceAndSaved)
		{
			module_AddSpacer();
			module_AddTextQuick(cLanguage.REWARD_GIVEN);
		}

		module_Complete();
	}
	/// <summary>
	/// Unlike the other builders, the null check runs before any reset, so hiding here leaves the
	/// old blocks in place.
	/// </summary>
	protected void setFromAbility(cWindow_Ability_Sub_Item abilityItemIn)
	{
		if(abilityItemIn == null || abilityItemIn.mLinkedAbility == null)
		{
			setActive(false);
			return;
		}

		cAbilityData data = abilityItemIn.mLinkedAbility;
		mCurrentlyLinked_Ability = data;

		// Redraws only when the ability differs from the last one drawn, or when a rebuild is
		// forced.
		if(mPreviouslySynced_IGNORE_SOMETHINGHASCHANGED == false && mPreviouslySynced_AbilityData == data)
		{
			return;
		}

		resetLinked();
		module_Reset();
		mPreviouslySynced_AbilityData = data;

		module_Title(data.getName());
		module_EntitySprite(data.mSprite);

		string tempString;
		string tempColourString;
		// The cast type provides two strings through out parameters. A null main string skips the
		// whole cast-type block.
		cLanguage.ability_CastType(data.mTargetingData, out tempString, out tempColourString);
		if (tempString != null)
		{
			module_AddTextQuick(tempColourString + ":");
			module_Header(tempString, cColor.mColor_Green);
		}

		// Passive abilities show no cost or cooldown.
		if (data.mBaseType != cAbility.TYPE_PASSIVE)
		{
			if (data.mCost_Mana > 0)
			{
				// Dividing integers drops the fraction, so a mana cost of 12.75 becomes 1275 / 100
				// = 12.
				module_Header(cLanguage.ABILITY_COST + ": " + (int)(data.mCost_Mana * 100) / 100 + " " + cLanguage.STAT_MP_SHORT, cColor.mColor_Blue_Light);
			}
			if (data.mCost_Stamina > 0)
			{
				module_Header(cLanguage.ABILITY_COST + ": " + (int)(data.mCost_Stamina * 100) / 100 + " " + cLanguage.STAT_SP_SHORT, cColor.mColor_Stamina);
			}

			if (data.mCooldown_DelayMS > 0)
			{
				// The float divide keeps one decimal, truncated: 2.57 becomes 25 / 10f = 2.5.
				module_Header(cLanguage.ABILITY_COOLDOWN + ": " + ((int)(data.mCooldown_DelayMS * 10) / 10f) + "s", cColor.mColor_Gold);
			}
		}

		bool showUnlockButton = false;
		// This needs the controlling entity and its player data to exist. A locked ability shows
		// either a green note that it can be unlocked now, or the reasons it cannot, falling back
		// to "Locked!" when no reason comes back.
		if (data.isLocked(mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData))
		{
			showUnlockButton = true;
			module_Header(cTextCol.red(cLanguage.ABILITY_LOCKED), cColor.mColor_Text_Red);

			string tempFullRequirementsNotMetString = "";
			if (DBAbility.canUnlockAbility(mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData, data, ref tempFullRequirementsNotMetString))
			{
				module_AddTextQuick(cTextCol.green(cLanguage.ABILITY_LOCK_CHECKING__YOU_CAN_UNLOCK_THIS));
			}
			else
			{
				if (string.IsNullOrEmpty(tempFullRequirementsNotMetString))
				{
					tempFullRequirementsNotMetString = "Locked!";
				}

				module_AddTextQuick(cTextCol.size_Custom(cTextCol.red(tempFullRequirementsNotMetString), 3));
			}
		}
		else if (data.mBaseType == cAbility.TYPE_PASSIVE)
		{
			module_Header(cTextCol.green(cLanguage.ABILITY_ACTIVE), cColor.mColor_Text_Green);
		}

		if (data.mLanguage.mDescription != "")
		{
			module_AddSpacer();
			TextMeshProUGUI tempText = module_AddText();
			tempText.text = data.mLanguage.mDescription;
			module_AddText_CompleteIt(tempText);
		}

		module_AddSpacer();
		if (data.mSkillData != null)
        {
			module_AddTextQuick(cLanguage.SKILL_JUST_THE_WORD_SKILL + ":");
			module_Header(data.mSkillData.getName_NoQuotes_KeepColor(), cColor.mColor_White);
		}

		// The unlock button is added only for locked abilities, and only for mobile players whose
		// last input was touch.
		if (showUnlockButton && cUtil.isMobile() && mLinkedPlayer.mInputManager_Mem.mMostRecentlyUsedInputMethod == cInputManager.MOSTRECENTLYUSEDINPUTMETHOD_TOUCH)
		{
			module_AddSpacer();
			module_AddInputHelp_MobileButton("Unlock", new cAction(DBGameChanger.SMARTBOX_MENU_UNLOCK_ABILITY_BUTTON_PRESSED, 0));
		}

		module_Complete();
	}

	protected void setFromAttribute(cWindow_Attributes_Sub attributeSubIn)
	{
		resetLinked();
		module_Reset();

		if(attributeSubIn == null)
		{
			setActive(false);
			return;
		}

		// The sub-window's array index selects the name, description and optional second paragraph
		// from the language tables.
		int attributeEnumIndex = attributeSubIn.mIndexInArray;

		module_Title(cLanguage.ATTRIBUTE_NAME_LONG_COL[attributeEnumIndex]);

		if (cLanguage.ATTRIBUTE_DESCRIPTION[attributeEnumIndex] != "")
		{
			module_AddTextQuick(cLanguage.ATTRIBUTE_DESCRIPTION[attributeEnumIndex]);
		}

		// The second-paragraph table may be missing altogether, or have null or empty entries.
		// Each of these skips the paragraph.
		if (cLanguage.ATTRIBUTE_DESCRIPTION_PART2_CANBENULL != null && cLanguage.ATTRIBUTE_DESCRIPTION_PART2_CANBENULL[attributeEnumIndex] != null && cLanguage.ATTRIBUTE_DESCRIPTION_PART2_CANBENULL[attributeEnumIndex] != "")
		{
			module_AddSpacer();
			module_AddTextQuick(cLanguage.ATTRIBUTE_DESCRIPTION_PART2_CANBENULL[attributeEnumIndex]);
		}

		module_Complete();
	}



	/// <summary>
	/// Starts every build. It runs the one-time setup and shows the window, then puts the cursor
	/// back below the backdrop. Finally it hides every block and sets each pool's in-use count to
	/// zero. Cloned instances stay in their pools for reuse.
	/// </summary>
	public void module_Reset()
	{
		fullyInit();
		setActive(true);
		mModularResize_CurrentY = mModularResize_BackdropOriginalRectTransform_SizeY_Scaled;

		if (mModule_ItemMain_RectTransform)
		{
			mModule_ItemMain_RectTransform.gameObject.SetActive(false);
		}
		if (mModule_EntitySprite_RectTransform)
		{
			mModule_EntitySprite_RectTransform.gameObject.SetActive(false);
		}
		if (mModule_Quantity_Text)
		{
			mModule_Quantity_Text.enabled = false;
		}
		if (mModule_Header_Image != null)
		{
			mModule_Header_CurrentCount = 0;
			for(int i = 0; i < mModule_Header_TotalCreated; i++)
			{
				mModule_Header_Image[i].enabled = false;
				mModule_Header_Text[i].enabled = false;
			}
		}
		if (mModule_Text != null)
		{
			mModule_Text_CurrentCount = 0;
			for (int i = 0; i < mModule_Text_TotalCreated; i++)
			{
				mModule_Text[i].enabled = false;
			}
		}
		if (mModule_BigImage_Border)
		{
			mModule_BigImage_Border.enabled = false;
			mModule_BigImage_ActualAsChild.enabled = false;
		}
		if (mModule_Spacer_Image != null)
		{
			mModule_Spacer_CurrentCount = 0;
			for (int i = 0; i < mModule_Spacer_TotalCreated; i++)
			{
				mModule_Spacer_Image[i].enabled = false;
			}
		}
		if (mModule_Spacer_Image_Small != null)
		{
			mModule_Spacer_CurrentCount_Small = 0;
			for (int i = 0; i < mModule_Spacer_TotalCreated_Small; i++)
			{
				mModule_Spacer_Image_Small[i].enabled = false;
			}
		}
		if (mModule_InputHelp != null)
		{
			mModule_InputHelp_CurrentCount = 0;
			for (int i = 0; i < mModule_InputHelp_TotalCreated; i++)
			{
				mModule_InputHelp[i].enabled = false;
				mModule_InputHelp_Text[i].enabled = false;
			}
		}
		if(mModule_ItemSub_RectTransform != null)
		{
			mModule_ItemSub_CurrentCount = 0;
			for(int i = 0; i < mModule_ItemSub_TotalCreated; i++)
			{
				mModule_ItemSub_RectTransform[i].gameObject.SetActive(false);
			}
		}
		if (mModule_Unidentified)
		{
			mModule_Unidentified.gameObject.SetActive(false);
		}
		if (mModule_ProgressBar_RectTransform)
		{
			mModule_ProgressBar_RectTransform.gameObject.SetActive(false);
		}
		if (mModule_InputMobileButton)
		{
			mModule_InputMobileButton.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Empty here. Every builder calls it last, so an override sees the final cursor and every
	/// block that was placed.
	/// </summary>
	public virtual void module_Complete()
	{
	}
	/// <summary>
	/// The title has a fixed position and does not move the cursor.
	/// </summary>
	public void module_Title(string titleIn)
	{
		if (mText_Name_)
		{
			mText_Name_.text = titleIn;
		}
	}

	/// <summary>
	/// Adds the slot, value and equipped label for an item. It does nothing without an item or
	/// data, and also does nothing when the quantity template is missing. A negative value override
	/// falls back to the generic shop price.
	/// </summary>
	public void module_ItemMain(cItem itemIn, cItemData itemDataIn, long valueOverrideIn = 0, bool fromMessage = false, bool fromCraft = false, bool showAsHiddenDetails = false, bool showAs_COMPLETELY_HiddenDetails = false)
	{
		if (itemIn == null && itemDataIn == null)
		{
			return;
		}
		if (mModule_Quantity_Text == null)
		{
			return;
		}

		if (itemIn == null && itemDataIn != null)
		{
			if (mModule_ItemMain_ItemValue != null)
			{
				mModule_ItemMain_ItemValue.text = (valueOverrideIn >= 0 ? valueOverrideIn : cGameChanger.shop_GetGenericDisplayedValuePrice_ForSmartbox(itemDataIn)) + "";
			}
			// The data-only path fills the slot with a count of 0 and hides the equipped label.
			// The completely-hidden case also clears the slot sprite.
			mModule_ItemMain_ButtonInvSlot.setFromItemData_Crafting(itemDataIn, 0, true, true);//It's not important for the module to know the count at the time, so don't bother!
			if (showAs_COMPLETELY_HiddenDetails)
			{
				mModule_ItemMain_ButtonInvSlot.setItemSprite(null);
			}
			if (mModule_ItemMain_ItemEquipped != null)
			{
				mModule_ItemMain_ItemEquipped.enabled = false;
			}
		}
		else
		{
			if (mModule_ItemMain_ItemValue != null)
			{
				mModule_ItemMain_ItemValue.text = (valueOverrideIn >= 0 ? valueOverrideIn : cGameChanger.shop_GetGenericDisplayedValuePrice_ForSmartbox(itemDataIn)) + "";
			}
			if (mModule_ItemMain_ItemEquipped != null)
			{
				// The equipped label is green text when the instance's equipped slot is 0 or more,
				// and blank otherwise. The label itself stays enabled in both cases.
				mModule_ItemMain_ItemEquipped.text = itemIn.mEquippedToSlot >= 0 ? cTextCol.green(cLanguage.GUI_EQUIPPED) : "";
				mModule_ItemMain_ItemEquipped.enabled = true;
			}
			mModule_ItemMain_ButtonInvSlot.setFromItem(itemIn, mLinkedPlayer.mCurrentlyControllingEntity != null ? mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData : null, fromMessage || fromCraft);
		}
		if ((showAsHiddenDetails || showAs_COMPLETELY_HiddenDetails) && mModule_ItemMain_ItemValue != null)
		{
			mModule_ItemMain_ItemValue.text = "???";
		}

		mModule_ItemMain_RectTransform.gameObject.SetActive(true);
		mModule_ItemMain_RectTransform.localPosition = new Vector2(mModule_ItemMain_RectTransform.localPosition.x, -mModularResize_CurrentY);
		// The block takes the slot image's scaled height plus two paddings. For example, 64 at
		// scale 1 with padding 10 gives 84.
		mModularResize_CurrentY += mModule_ItemMain_ButtonInvSlot.mImage.rectTransform.sizeDelta.y * mModule_ItemMain_ButtonInvSlot.mImage.rectTransform.localScale.y + mModularResize_PaddingBetweenModules + mModularResize_PaddingBetweenModules;
	}

	public void module_ItemSub(Sprite sprIn, string textIn)
	{
		if(mModule_ItemSub_RectTransform == null)
		{
			return;
		}

		// The pool grows on demand. When every created row is in use and the arrays are full, all
		// three arrays grow by 4. Then slot 0 is cloned under the same parent and its label and
		// icon are read from children 0 and 1. For example, with 4 created and length 4, the
		// arrays grow to 8, the clone goes to slot 4, and 5 are created.
		if (mModule_ItemSub_CurrentCount >= mModule_ItemSub_TotalCreated)
		{
			if (mModule_ItemSub_TotalCreated >= mModule_ItemSub_RectTransform.Length)
			{
				Array.Resize(ref mModule_ItemSub_RectTransform, mModule_ItemSub_TotalCreated + 4);
				Array.Resize(ref mModule_ItemSub_Text, mModule_ItemSub_TotalCreated + 4);
				Array.Resize(ref mModule_ItemSub_Image, mModule_ItemSub_TotalCreated + 4);
			}
			mModule_ItemSub_RectTransform[mModule_ItemSub_TotalCreated] = Instantiate(mModule_ItemSub_RectTransform[0], mModule_ItemSub_RectTransform[0].transform.parent);
			mModule_ItemSub_Text[mModule_ItemSub_TotalCreated] = mModule_ItemSub_RectTransform[mModule_ItemSub_TotalCreated].transform.GetChild(0).GetComponent<TextMeshProUGUI>();
			mModule_ItemSub_Image[mModule_ItemSub_TotalCreated] = mModule_ItemSub_RectTransform[mModule_ItemSub_TotalCreated].transform.GetChild(1).GetComponent<Image>();
			mModule_ItemSub_TotalCreated++;
		}

		// A null sprite hides the row icon but keeps the text.
		mModule_ItemSub_Image[mModule_ItemSub_CurrentCount].enabled = sprIn != null;
		mModule_ItemSub_Image[mModule_ItemSub_CurrentCount].sprite = sprIn;
		mModule_ItemSub_Text[mModule_ItemSub_CurrentCount].text = textIn;

		mModule_ItemSub_RectTransform[mModule_ItemSub_CurrentCount].gameObject.SetActive(true);
		mModule_ItemSub_RectTransform[mModule_ItemSub_CurrentCount].localPosition = new Vector2(mModule_ItemSub_RectTransform[mModule_ItemSub_CurrentCount].localPosition.x, -mModularResize_CurrentY);
		mModularResize_CurrentY += mModule_ItemSub_RectTransform[mModule_ItemSub_CurrentCount].sizeDelta.y * mModule_ItemSub_RectTransform[mModule_ItemSub_CurrentCount].localScale.y + mModularResize_PaddingBetweenModules;
		mModule_ItemSub_CurrentCount++;
	}
	public void module_EntitySprite(Sprite spr)
	{
		// A null sprite adds nothing and leaves the cursor where it was.
		if (spr == null)
		{
			return;
		}

		mModule_EntitySprite_Image.sprite = spr;

		mModule_EntitySprite_RectTransform.gameObject.SetActive(true);
		mModule_EntitySprite_RectTransform.localPosition = new Vector2(mModule_EntitySprite_RectTransform.localPosition.x, -mModularResize_CurrentY);
		mModularResize_CurrentY += mModule_EntitySprite_RectTransform.sizeDelta.y * mModule_EntitySprite_RectTransform.localScale.y + mModularResize_PaddingBetweenModules + mModularResize_PaddingBetweenModules;
	}

	public void module_AddQuantity(long quantityIn)
	{
		if (mModule_Quantity_Text == null)
		{
			return;
		}

		mModule_Quantity_Text.text = cLanguage.GUI_QUANTITY + ": " + cUtil.longToFormattedString(quantityIn);
		// The mesh is rebuilt right after setting the text, so the textBounds read below reflect
		// the new string.
		mModule_Quantity_Text.ForceMeshUpdate(true);
		mModule_Quantity_Text.enabled = true;
		mModule_Quantity_Text.rectTransform.localPosition = new Vector2(mModule_Quantity_Text.rectTransform.localPosition.x, -mModularResize_CurrentY);
		mModularResize_CurrentY += mModule_Quantity_Text.textBounds.size.y * mModule_Quantity_Text.rectTransform.localScale.y + mModularResize_PaddingBetweenModules;
	}
	public void module_ItemType(cItemData itemDataIn)
	{
		cColor col = null;
		// The language lookup chooses both the type text and the header color. A null color gives
		// a white header.
		string textOut = cLanguage.item_GetType(itemDataIn, ref col);

		module_Header(textOut, col);
	}
	public void module_Header(string textIn, cColor headerImageColorIn = null)
	{
		if (mModule_Header_Image == null)
		{
			return;
		}

		// Same growth as the other pools: four more slots once the arrays are full, then the
		// template in slot 0 is cloned. The label is read from the clone's first child.
		if (mModule_Header_CurrentCount >= mModule_Header_TotalCreated)
		{
			if (mModule_Header_TotalCreated >= mModule_Header_Image.Length)
			{
				Array.Resize(ref mModule_Header_Image, mModule_Header_Image.Length + 4);
				Array.Resize(ref mModule_Header_Text, mModule_Header_Text.Length + 4);
			}
			mModule_Header_Image[mModule_Header_TotalCreated] = Instantiate(mModule_Header_Image[0], mModule_Header_Image[0].transform.parent);
			mModule_Header_Text[mModule_Header_TotalCreated] = mModule_Header_Image[mModule_Header_TotalCreated].transform.GetChild(0).GetComponent<TextMeshProUGUI>();
			mModule_Header_TotalCreated++;
		}

		mModule_Header_Image[mModule_Header_CurrentCount].enabled = true;
		mModule_Header_Text[mModule_Header_CurrentCount].enabled = true;
		mModule_Header_Image[mModule_Header_CurrentCount].color = headerImageColorIn != null ? headerImageColorIn.mColor : Color.white;
		mModule_Header_Text[mModule_Header_CurrentCount].text = textIn;
		mModule_Header_Image[mModule_Header_CurrentCount].rectTransform.localPosition = new Vector2(mModule_Header_Image[mModule_Header_CurrentCount].rectTransform.localPosition.x, -mModularResize_CurrentY);
		mModularResize_CurrentY += mModule_Header_Image[mModule_Header_CurrentCount].rectTransform.sizeDelta.y * mModule_Header_Image[mModule_Header_CurrentCount].rectTransform.localScale.y + mModularResize_PaddingBetweenModules;
		mModule_Header_CurrentCount++;
	}
	/// <summary>
	/// Collects description lines for the item's base type into one text block and then measures it
	/// once at the end. Branches that create no text add no block.
	/// </summary>
	public void module_AddDescription(cItem itemIn, cItemData itemDataIn)
	{
		if (mModule_Text == null)
		{
			return;
		}

		TextMeshProUGUI tempText = null;
		if (itemDataIn.mBaseType == cItem.TYPE_CONSUMABLE)
		{
			//Add Action descriptions
			if (itemDataIn.mOnUseAction != null)
			{
				module_AddSpacer();
				tempText = module_AddText();
				tempText.text = cLanguage.action_GetDescription(itemDataIn.mOnUseAction, false);
			}

			//Add Buff descriptions
			if (itemDataIn.mBuffTotal > 0)
			{
				// Buffs are added to the action text when there is one, otherwise to a new block,
				// one line each.
				if (tempText == null)
				{
					module_AddSpacer();
					tempText = module_AddText();
				}

				for (int i = 0; i < itemDataIn.mBuffTotal; i++)
				{
					tempText.text += cLanguage.buff_GetDescription(itemDataIn.mBuff[i]) + "\n";
				}
			}

			// A consumable with no action or buffs falls back to listing the craft skills it is an
			// ingredient for.
			if (tempText == null && itemDataIn.mCraftData_CanBeNull != null && itemDataIn.mCraftData_CanBeNull.mRelevantCraftSkill != null)
			{
				module_AddSpacer();
				tempText = module_AddText();
				tempText.text = "Ingredient:";

				for (int i = 0; i < itemDataIn.mCraftData_CanBeNull.mRelevantCraftSkill.Length; i++)
				{
					tempText.text += "\n" + itemDataIn.mCraftData_CanBeNull.mRelevantCraftSkill[i].mLanguage.getName_WithColor();
				}
			}
		}
		else if (itemDataIn.mBaseType == cItem.TYPE_GEAR || itemDataIn.mBaseType == cItem.TYPE_FISHING_ROD)
		{
			// Weapons always get a block, even with no speed descriptor and no buffs. Other gear
			// gets one only if it has at least one buff.
			if (itemDataIn.isWeapon())
			{
				module_AddSpacer();
				tempText = module_AddText();

				//weapon speed
				if(itemDataIn.mWeaponSpeed_Descriptor != null)
				{
					tempText.text += itemDataIn.mWeaponSpeed_Descriptor.getDescription() + "\n";
				}

				for (int i = 0; i < itemDataIn.mBuffTotal; i++)
				{
					tempText.text += cLanguage.buff_GetDescription(itemDataIn.mBuff[i]) + "\n";
				}
			}
			else
			{ 
				for (int i = 0; i < itemDataIn.mBuffTotal; i++)
				{
					if (tempText == null)
					{
						module_AddSpacer();
						tempText = module_AddText();
					}

					tempText.text += cLanguage.buff_GetDescription(itemDataIn.mBuff[i]) + "\n";
				}
			}

			//last resort weapon? Might need something after a description!
			if (itemDataIn.mSubType == cItem.SUBTYPE_GEAR_WEAPON_OTHER_UNARMED)
			{
				if (tempText == null)
				{
					//Don't overwtrite the other buffs!
					module_AddSpacer();
					tempText = module_AddText();
					tempText.text = itemDataIn.mLastResortDescription;
				}
				else
				{
					tempText.text = tempText.text + itemDataIn.mLastResortDescription + "\n";
				}
			}
		}
		else if (itemDataIn.mBaseType == cItem.TYPE_QUEST_ITEM)
		{
			module_AddSpacer();
			tempText = module_AddText();
			tempText.text = itemDataIn.mLastResortDescription;
		}
		else if (itemDataIn.mBaseType == cItem.TYPE_INGREDIENT)
		{
			if (itemDataIn.mCraftData_CanBeNull != null)
			{
				module_AddSpacer();
				tempText = module_AddText();
				tempText.text = cLanguage.craft_GetItemCraftDataType(itemDataIn.mCraftData_CanBeNull);
				// Ingredients are measured in stages: the type line is measured now, the recipe
				// note is added in between, and the potency block is measured by the final
				// measuring step at the end of this method.
				module_AddText_CompleteIt(tempText);

				module_AddSpacer_Small();

				cWindow_Crafting craftingWindow = mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null ? mLinkedPlayer.mPlayerWindow.mWindow_Crafting : null;
				// The compatibility note appears only while the player's crafting window is open
				// with a resolved recipe. Red means the item lacks the recipe's skill. For
				// point-based recipes, green or orange tells whether the item's craft type matches
				// the recipe's priority type.
				if (craftingWindow != null && craftingWindow.mIsActive && craftingWindow.mRecipeResolvedCurrent != null && itemDataIn.mCraftData_CanBeNull != null)
				{
					if (itemDataIn.skill_Crafting_Contains(craftingWindow.mRecipeResolvedCurrent.mRelatedSkill) == false)
					{
						module_AddTextQuick(cTextCol.red(cLanguage.CRAFT_SMARTBOX_ITEM_INCOMPATIBLEFORRECIPE));
						module_AddSpacer_Small();
					}
					else if (craftingWindow.mRecipeResolvedCurrent.mType == cRecipeData.POINT_BASED)
					{
						if (itemDataIn.mCraftData_CanBeNull.mCraftTypeIndex == craftingWindow.mRecipeResolvedCurrent.mIngredients_PointsBased_ItemCraftType_Priority)
						{
							module_AddTextQuick(cTextCol.green(cLanguage.CRAFT_SMARTBOX_ITEM_EFFECTIVEFORRECIPE));
							module_AddSpacer_Small();
						}
						else
						{
							module_AddTextQuick(cTextCol.orange(cLanguage.CRAFT_SMARTBOX_ITEM_INEFFECTIVEFORRECIPE));
							module_AddSpacer_Small();
						}
					}
				}

				tempText = module_AddText();
				tempText.text = cLanguage.craft_GetItemCraftDataPotency(itemDataIn.mCraftData_CanBeNull);
			}
		}
		else if (itemDataIn.mBaseType == cItem.TYPE_GEM)
		{
			if (itemDataIn.mCraftData_CanBeNull != null)
			{
				module_AddSpacer();
				tempText = module_AddText();
				// Gems are measured the same way: the type line is measured here, and the
				// buff-potency block at the end of this method.
				tempText.text = cLanguage.craft_GetItemCraftDataType(itemDataIn.mCraftData_CanBeNull); //1. Gem type
				module_AddText_CompleteIt(tempText);

				module_AddSpacer_Small();

				tempText = module_AddText();
				tempText.text = cLanguage.craft_GetItemCraftBuffDescription(itemDataIn.mCraftData_CanBeNull); //2. Potency of buffs given
			}
		}

		if (tempText == null)
		{
			return;
		}

		module_AddText_CompleteIt(tempText);
	}

	/// <summary>
	/// Adds a gold header when the instance has unique buffs. An item that still needs identifying
	/// shows only the unidentified notice and stops, so the free-slot line is skipped too. Null
	/// buff entries are skipped.
	/// </summary>
	public void module_AddUniqueBuffs(cItem itemIn)
	{
		if (mModule_Text == null)
		{
			return;
		}
		if (itemIn == null)
		{
			return;
		}

		if (itemIn.mUnique_Buffs != null)
		{
			module_Header(cLanguage.BUFF_UNIQUEBUFFS, cColor.mColor_Gold);
			if (itemIn.mNeedsToBeIdentified)
			{
				//Wait until Identified to view Unique Buffs!
				module_AddUnidentified();
				return;
			}
			else
			{
				for (int i = 0; i < itemIn.mUnique_Buffs.Length; i++)
				{
					if (itemIn.mUnique_Buffs[i] != null)
					{
						module_AddSpacer_Small();
						module_AddTextQuick(cLanguage.buff_GetDescription(itemIn.mUnique_Buffs[i]) + "\n");
					}
				}
			}
		}

		// Free buff slots are shown only for items with a slot limit above zero, and only when at
		// least one slot is left.
		if(itemIn.mUnique_Buffs_MaxSlots > 0)
		{
			int slotsLeftTotal = itemIn.calcFreeBuffSlotsLeft();

			if (slotsLeftTotal > 0)
			{
				module_AddSpacer();
				module_AddTextQuick(cLanguage.item_TotalFreeBuffSlotsLeft(slotsLeftTotal));
			}
		}
	}

	public void module_AddTextQuick(string stringIn)
	{
		TextMeshProUGUI txt = module_AddText();
		txt.text = stringIn;
		module_AddText_CompleteIt(txt);
	}
	/// <summary>
	/// Takes the next pooled text, enabling it and emptying its text so that += starts from
	/// nothing. It does not position or measure the text. Callers must fill it and then call
	/// module_AddText_CompleteIt once, or the cursor does not move and the text keeps its old
	/// position.
	/// </summary>
	public TextMeshProUGUI module_AddText()
	{
		if (mModule_Text == null)
		{
			return null;
		}

		if (mModule_Text_CurrentCount >= mModule_Text_TotalCreated)
		{
			if (mModule_Text_TotalCreated >= mModule_Text.Length)
			{
				Array.Resize(ref mModule_Text, mModule_Text.Length + 4);
			}
			// Text clones come from slot 0 and are placed under the same parent. The array grows
			// by 4 when it is full.
			mModule_Text[mModule_Text_TotalCreated] = Instantiate(mModule_Text[0], mModule_Text[0].transform.parent);
			mModule_Text_TotalCreated++;
		}

		mModule_Text[mModule_Text_CurrentCount].enabled = true;
		mModule_Text[mModule_Text_CurrentCount].text = "";
		mModule_Text_CurrentCount++;
		return mModule_Text[mModule_Text_CurrentCount - 1];
	}

	/// <summary>
	/// Places the text at the cursor and rebuilds its mesh so textBounds match the current string.
	/// It then advances by the text's scaled height plus padding. For example, a height of 40 at
	/// scale 0.5 with padding 10 adds 30.
	/// </summary>
	public void module_AddText_CompleteIt(TextMeshProUGUI text)
    {
		text.rectTransform.localPosition = new Vector2(text.rectTransform.localPosition.x, -mModularResize_CurrentY);
		text.ForceMeshUpdate(true);
		mModularResize_CurrentY += text.textBounds.size.y * text.rectTransform.localScale.y + mModularResize_PaddingBetweenModules;
	}

	public void module_AddUnidentified()
	{
		if (mModule_Unidentified == null)
		{
			return;
		}

		// The notice text is set before the mesh rebuild, so the measured height matches it.
		mModule_Unidentified.gameObject.SetActive(true);
		mModule_Unidentified.text = cLanguage.BUFF_NEEDSIDENTIFYING;
		mModule_Unidentified.rectTransform.localPosition = new Vector2(mModule_Unidentified.rectTransform.localPosition.x, -mModularResize_CurrentY);
		mModule_Unidentified.ForceMeshUpdate(true);
		mModularResize_CurrentY += mModule_Unidentified.textBounds.size.y * mModule_Unidentified.rectTransform.localScale.y + mModularResize_PaddingBetweenModules;
	}

	/// <summary>
	/// Draws the single progress bar at the cursor, with the fill clamped to 0..1 (1.3 draws as
	/// full). A null color uses white. If the bar's transform, its progress component or that
	/// component's image is missing, nothing is added.
	/// </summary>
	public void module_AddProgressBar(float percentIn, cColor colIn = null)
	{
		if (mModule_ProgressBar_RectTransform == null || mModule_ProgressBar_ProgressBar == null || mModule_ProgressBar_ProgressBar.mImage == null)
		{
			return;
		}

		mModule_ProgressBar_RectTransform.gameObject.SetActive(true);
		mModule_ProgressBar_ProgressBar.set(Mathf.Clamp(percentIn, 0f, 1f), 1f);
		mModule_ProgressBar_RectTransform.localPosition = new Vector2(mModule_ProgressBar_RectTransform.localPosition.x, -mModularResize_CurrentY);
		mModule_ProgressBar_ProgressBar.mImage.color = colIn != null ? colIn.mColor : Color.white;
		mModularResize_CurrentY += mModule_ProgressBar_RectTransform.sizeDelta.y * mModule_ProgressBar_RectTransform.localScale.y + mModularResize_PaddingBetweenModules;
	}

	/// <summary>
	/// Moves the cursor by a raw local amount with no padding. A negative amount moves it up.
	/// </summary>
	public void module_AddEmptySpace(float amountIn)
	{
		mModularResize_CurrentY += amountIn;
	}
	/// <summary>
	/// A full spacer moves the cursor by its scaled height plus padding.
	/// </summary>
	public void module_AddSpacer()
	{
		if (mModule_Spacer_Image == null)
		{
			return;
		}

		if (mModule_Spacer_CurrentCount >= mModule_Spacer_TotalCreated)
		{
			if (mModule_Spacer_TotalCreated >= mModule_Spacer_Image.Length)
			{
				Array.Resize(ref mModule_Spacer_Image, mModule_Spacer_Image.Length + 4);
			}
			mModule_Spacer_Image[mModule_Spacer_TotalCreated] = Instantiate(mModule_Spacer_Image[0], mModule_Spacer_Image[0].transform.parent);
			mModule_Spacer_TotalCreated++;
		}

		mModule_Spacer_Image[mModule_Spacer_CurrentCount].enabled = true;
		mModule_Spacer_Image[mModule_Spacer_CurrentCount].rectTransform.localPosition = new Vector2(mModule_Spacer_Image[mModule_Spacer_CurrentCount].rectTransform.localPosition.x, -mModularResize_CurrentY);
		mModularResize_CurrentY += mModule_Spacer_Image[mModule_Spacer_CurrentCount].rectTransform.sizeDelta.y * mModule_Spacer_Image[mModule_Spacer_CurrentCount].rectTransform.localScale.y + mModularResize_PaddingBetweenModules;
		mModule_Spacer_CurrentCount++;
	}
	public void module_AddSpacer_Small()
	{
		if (mModule_Spacer_Image_Small == null)
		{
			return;
		}

		if (mModule_Spacer_CurrentCount_Small >= mModule_Spacer_TotalCreated_Small)
		{
			if (mModule_Spacer_TotalCreated_Small >= mModule_Spacer_Image_Small.Length)
			{
				Array.Resize(ref mModule_Spacer_Image_Small, mModule_Spacer_Image_Small.Length + 4);
			}
			mModule_Spacer_Image_Small[mModule_Spacer_TotalCreated_Small] = Instantiate(mModule_Spacer_Image_Small[0], mModule_Spacer_Image_Small[0].transform.parent);
			mModule_Spacer_TotalCreated_Small++;
		}

		mModule_Spacer_Image_Small[mModule_Spacer_CurrentCount_Small].enabled = true;
		mModule_Spacer_Image_Small[mModule_Spacer_CurrentCount_Small].rectTransform.localPosition = new Vector2(mModule_Spacer_Image_Small[mModule_Spacer_CurrentCount_Small].rectTransform.localPosition.x, -mModularResize_CurrentY);
		// A small spacer moves the cursor by 0.7 of its scaled height and adds no padding. For
		// example, a height of 10 at scale 1 adds 7.
		mModularResize_CurrentY += mModule_Spacer_Image_Small[mModule_Spacer_CurrentCount_Small].rectTransform.sizeDelta.y * mModule_Spacer_Image_Small[mModule_Spacer_CurrentCount_Small].rectTransform.localScale.y * 0.7f;
		mModule_Spacer_CurrentCount_Small++;
	}

	public void module_AddInputHelp(Sprite buttonSprite, string description)
	{
		if (mModule_InputHelp == null)
		{
			return;
		}

		// Growth clones the text root from slot 0 and takes its icon from the clone's first child,
		// matching the layout found in fullyInit.
		if (mModule_InputHelp_CurrentCount >= mModule_InputHelp_TotalCreated)
		{
			if (mModule_InputHelp_TotalCreated >= mModule_InputHelp.Length)
			{
				Array.Resize(ref mModule_InputHelp, mModule_InputHelp.Length + 4);
				Array.Resize(ref mModule_InputHelp_Text, mModule_InputHelp_Text.Length + 4);
			}
			mModule_InputHelp_Text[mModule_InputHelp_TotalCreated] = Instantiate(mModule_InputHelp_Text[0], mModule_InputHelp_Text[0].transform.parent);
			mModule_InputHelp[mModule_InputHelp_TotalCreated] = mModule_InputHelp_Text[mModule_InputHelp_TotalCreated].transform.GetChild(0).GetComponent<Image>();
			mModule_InputHelp_TotalCreated++;
		}

		mModule_InputHelp[mModule_InputHelp_CurrentCount].sprite = buttonSprite;
		mModule_InputHelp[mModule_InputHelp_CurrentCount].enabled = buttonSprite != null;
		mModule_InputHelp_Text[mModule_InputHelp_CurrentCount].text = description;
		mModule_InputHelp[mModule_InputHelp_CurrentCount].enabled = true;
		mModule_InputHelp_Text[mModule_InputHelp_CurrentCount].enabled = true;
		mModule_InputHelp_Text[mModule_InputHelp_CurrentCount].rectTransform.localPosition = new Vector2(mModule_InputHelp_Text[mModule_InputHelp_CurrentCount].rectTransform.localPosition.x, -mModularResize_CurrentY);
		// The mesh is rebuilt before measuring, so the cursor advance uses the new description's
		// height.
		mModule_InputHelp_Text[mModule_InputHelp_CurrentCount].ForceMeshUpdate();
		mModularResize_CurrentY += mModule_InputHelp_Text[mModule_InputHelp_CurrentCount].textBounds.size.y * mModule_InputHelp_Text[mModule_InputHelp_CurrentCount].rectTransform.localScale.y + mModularResize_PaddingBetweenModules;
		mModule_InputHelp_CurrentCount++;
	}

	/// <summary>
	/// There is only one mobile button, so a second call in the same build gives it new text and a
	/// new action and moves it, instead of adding a second button.
	/// </summary>
	public void module_AddInputHelp_MobileButton(string description, cAction actionIn)
	{
		if (mModule_InputMobileButton == null)
		{
			return;
		}

		mModule_InputMobileButton_GUIButton.setText(description);
		mModule_InputMobileButton_GUIButton.mAction_OnPressed = actionIn;

		mModule_InputMobileButton.gameObject.SetActive(true);
		mModule_InputMobileButton.rectTransform.localPosition = new Vector2(mModule_InputMobileButton.rectTransform.localPosition.x, -mModularResize_CurrentY);
		mModularResize_CurrentY += mModule_InputMobileButton.rectTransform.sizeDelta.y * mModule_InputMobileButton.rectTransform.localScale.y + mModularResize_PaddingBetweenModules;
	}

	/// <summary>
	/// Shows a sprite in the large bordered image block. The border's scaled height sets the cursor
	/// advance.
	/// </summary>
	public void module_POIPrev(Sprite s)
	{
		if (mModule_BigImage_Border == null)
		{
			return;
		}

		mModule_BigImage_ActualAsChild.sprite = s;

		mModule_BigImage_Border.enabled = true;
		mModule_BigImage_ActualAsChild.enabled = true;
		mModule_BigImage_Border.rectTransform.localPosition = new Vector2(mModule_BigImage_Border.rectTransform.localPosition.x, -mModularResize_CurrentY);
		mModularResize_CurrentY += mModule_BigImage_Border.rectTransform.sizeDelta.y * mModule_BigImage_Border.rectTransform.localScale.y + mModularResize_PaddingBetweenModules;
	}

	/// <summary>
	/// Passed to the GUI manager at registration in Awake.
	/// </summary>
	protected bool mIsMainSmartBox;
	/// <summary>
	/// Null unless the touch-instead-of-mouse setting kept the "use" child in fullyInit.
	/// </summary>
	protected cGUIButton mButtonUse;
	private Image mButtonUse_ContextImage_Arrow;
	private Image mButtonUse_ContextImage_Consume;
	private Image mButtonUse_ContextImage_Equip;

	/// <summary>
	/// Console help glyphs and their optional text-free descriptions. Every field here stays null
	/// when the group or child is missing from the prefab.
	/// </summary>
	private GameObject mGameObject_JoypadHelp;
	private Image mGameObject_JoypadHelp_Image_Use;
	private GameObject mGameObject_JoypadHelp_Use_Description_Languageless;
	private Image mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Consume;
	private Image mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Equip;
	private GameObject mGameObject_JoypadHelp_Use_Description_Languageless_Icon_Buy;
	private Text mGameObject_JoypadHelp_Text_Use;
	private Image mGameObject_JoypadHelp_Image_Move;
	private GameObject mGameObject_JoypadHelp_Move_Description_Languageless;
	private Text mGameObject_JoypadHelp_Text_Move;

	/// <summary>
	/// Target of module_Title. Titles are silently dropped when the "text_Name" child does not
	/// exist.
	/// </summary>
	private TextMeshProUGUI mText_Name_;

	////////cItem SmartBox

	public cAbilityData mCurrentlyLinked_Ability = null;
	/// <summary>
	/// Current links, all cleared by resetLinked, so hiding the box or starting a new build empties
	/// them.
	/// </summary>
	public cItem mCurrentlyLinked_Item = null;
	public cItemData mCurrentlyLinked_ItemData = null;
	public cPOIData mCurrentlyLinked_POI = null;
	public cFishingAreaData mCurrentlyLinked_FishingArea = null;

	/// <summary>
	/// Set only through setTargetPosition. The attribute keeps Unity from serializing it.
	/// </summary>
	[NonSerializedAttribute]public Vector2 mTargetPosition;

	protected RectTransform mModule_ItemMain_RectTransform;
	protected cGUIButton_InvSlot mModule_ItemMain_ButtonInvSlot;
	protected TextMeshProUGUI mModule_ItemMain_ItemValue;
	protected TextMeshProUGUI mModule_ItemMain_ItemEquipped;

	protected RectTransform mModule_EntitySprite_RectTransform;
	protected Image mModule_EntitySprite_Image;

	protected TextMeshProUGUI mModule_Quantity_Text;

	/// <summary>
	/// Public so Unity can assign them in the Inspector. fullyInit does not look them up, and
	/// module_AddProgressBar does nothing while they are null.
	/// </summary>
	public RectTransform mModule_ProgressBar_RectTransform;
	public cGUIProgressBar mModule_ProgressBar_ProgressBar;

	/// <summary>
	/// Pooled header instances. TotalCreated counts the instances that exist, and slot 0 is the
	/// scene template. CurrentCount counts those used in the current build and is reset to zero by
	/// module_Reset.
	/// </summary>
	protected Image[] mModule_Header_Image;
	protected TextMeshProUGUI[] mModule_Header_Text;
	protected int mModule_Header_TotalCreated = 0;
	protected int mModule_Header_CurrentCount = 0;

	/// <summary>
	/// Pooled text blocks, which follow the same created-count and in-use-count rule as the
	/// headers.
	/// </summary>
	protected TextMeshProUGUI[] mModule_Text;
	protected int mModule_Text_TotalCreated = 0;
	protected int mModule_Text_CurrentCount = 0;

	protected Image mModule_BigImage_Border;
	protected Image mModule_BigImage_ActualAsChild;

	/// <summary>
	/// The full and small spacer pools keep separate counts, so each kind grows on its own.
	/// </summary>
	protected Image[] mModule_Spacer_Image;
	protected int mModule_Spacer_TotalCreated = 0;
	protected int mModule_Spacer_CurrentCount = 0;

	protected Image[] mModule_Spacer_Image_Small;
	protected int mModule_Spacer_TotalCreated_Small = 0;
	protected int mModule_Spacer_CurrentCount_Small = 0;

	/// <summary>
	/// Input-help icons and texts grow together and share their counts, so index i in both arrays
	/// belongs to the same row.
	/// </summary>
	protected Image[] mModule_InputHelp;
	protected TextMeshProUGUI[] mModule_InputHelp_Text;
	protected int mModule_InputHelp_TotalCreated = 0;
	protected int mModule_InputHelp_CurrentCount = 0;
	protected Image mModule_InputMobileButton;
	protected cGUIButton mModule_InputMobileButton_GUIButton;

	/// <summary>
	/// Sub-item rows. The three arrays are resized together and indexed in step.
	/// </summary>
	protected RectTransform[] mModule_ItemSub_RectTransform;
	protected TextMeshProUGUI[] mModule_ItemSub_Text;
	protected Image[] mModule_ItemSub_Image;
	protected int mModule_ItemSub_TotalCreated = 0;
	protected int mModule_ItemSub_CurrentCount = 0;

	protected TextMeshProUGUI mModule_Unidentified;

	/// <summary>
	/// Defaults until fullyInit measures the backdrop. Before that, a reset would start the cursor
	/// at 1.
	/// </summary>
	protected float mModularResize_BackdropOriginalScaleY = 1f;
	protected float mModularResize_BackdropOriginalScaleY_1OVER = 1f;
	protected float mModularResize_BackdropOriginalRectTransform_SizeY_Scaled = 1f;
	/// <summary>
	/// The distance below the window origin, in local units, where the next block goes. Each block
	/// sits at its negative and moves it further down. getH turns it into the box's height.
	/// </summary>
	[NonSerializedAttribute] public float mModularResize_CurrentY = 0;
	/// <summary>
	/// Replaced in fullyInit by the measured marker distance minus the scaled backdrop height.
	/// </summary>
	protected float mModularResize_PaddingBetweenModules = 1f;
	protected Transform mModularResize_FrameBottom;

	/// <summary>
	/// When true, setFromItem and setFromAbility rebuild even if their input has not changed.
	/// resetLinked, which every build runs, turns it back to false.
	/// </summary>
	[NonSerializedAttribute]
	public bool mPreviouslySynced_IGNORE_SOMETHINGHASCHANGED = false; //this is ONLY here for moments when we can't prevent synced loops of setFromItem!
	/// <summary>
	/// What setFromItem and setFromAbility last drew, compared by reference to skip redundant
	/// rebuilds.
	/// </summary>
	private cItem mPreviouslySynced_Item = null;
	private cItemData mPreviouslySynced_ItemData = null;
	private cAbilityData mPreviouslySynced_AbilityData = null;

	/// <summary>
	/// The equipped item to compare against, resolved in setFromItem. It stays null when it would
	/// be the same instance as the item being shown.
	/// </summary>
	public cItem mResolvedComparisonItem = null;
}
