/*
 * Manages one player's set of game windows: it groups them into arrays, opens them in pairs,
 * decides what to reopen when one closes, and scales them for split screen. The request methods
 * first close every menu-type window except the ones they are about to open. They do this with
 * mControl_TemporarilyIgnoreAllCloseNotifications set, so closeNotify skips its reopen rules while
 * the collection itself is closing windows. Player 1's instance registers itself in Awake. Player
 * 2's instance is spawned lazily in staticContainer_GetForPlayer. Update animates the split-screen
 * scale and, when flagged, recounts open windows and reruns the fullscreen-or-small choice for all
 * players.
 */
using UnityEngine;

public class cPlayerWindowCollection : MonoBehaviour
{
	public cWindow_Ability mWindow_Ability;

	public cWindow_Attributes mWindow_Attributes;

	public cWindow_CreatureManage mWindow_CreatureManage;

	public cWindow_CreatureParty mWindow_CreatureParty;

	public cWindow_Crafting mWindow_Crafting;

	public cWindow_Drop mWindow_Drop;

	public cWindow_Enchanting mWindow_Enchanting;

	public cWindow_Equipment mWindow_Equipment;

	public cWindow_Hotbar mWindow_Hotbar;

	public cWindow_InteractionDescription mWindow_Interaction;

	public cWindow_Inventory_Other mWindow_Inventory_Other;

	public cWindow_Inventory_Player mWindow_Inventory_Player;

	public cWindow_Journal mWindow_Journal;

	public cWindow_PlayerMenu mWindow_PlayerMenu;

	public cWindow_PlayerStats mWindow_PlayerStats;

	public cWindow_Shop mWindow_Shop;

	public cWindow_ShopConfirm mWindow_ShopConfirm;

	public cWindow_Skills mWindow_Skills;

	public cWindow_SmartBoxModular_Main mWindow_SmartBoxMain;

	public cWindow_Fishing_WaitingForBite mWindow_Fishing_WaitingForBite;

	public cWindow_Fishing_Casting mWindow_Fishing_Casting;

	public cWindow_Fishing_Catching mWindow_Fishing_Catching;

	public cWindow_QuestLog mWindow_QuestLog;

	/// <summary>
	/// Every window field in one array. setActive_(false) uses it to close all of them, and
	/// staticContainer_GetForPlayer uses it to hand each window its player.
	/// </summary>
	private cWindow[] mWindowArray_All;

	/// <summary>
	/// The 18 windows that count as player menus: all windows except Drop, Hotbar, Interaction,
	/// PlayerStats and SmartBoxMain. These are the windows that the close-all methods close, that
	/// Update scans for open state and that scaling repositions.
	/// </summary>
	private cWindow[] mWindowArray_PlayerMenuType;

	/// <summary>
	/// Holds the menu-type windows minus Inventory_Player, plus Drop.
	/// </summary>
	public cWindow[] mWindowArray_PossibleGUINavToLeft;

	/// <summary>
	/// Holds only the drop window and the player inventory window.
	/// </summary>
	public cWindow[] mWindowArray_PossibleGUINavToRight;

	private cPlayer mLinkedPlayer;

	/// <summary>
	/// Set to true by splitScreenScaling_RequestFullscreen and to false by
	/// splitScreenScaling_RequestSmall.
	/// </summary>
	public bool mMSplitScreenScaling_IsFullscreen = true;

	/// <summary>
	/// mTarget is 0 for fullscreen and 1 for small. mCurrent moves toward the target in
	/// splitScreenScaling_Update and drives the collection's scale.
	/// </summary>
	public cPercChanger mSplitScreenScaling_ScalePercChanger = new cPercChanger(0f, 5f, 0f);

	/// <summary>
	/// Set in splitScreenScaling_Update: 1 for the main player, -1 for the other player.
	/// </summary>
	public float mMSplitScreenScaling_OffsetMultForPlayer = 1f;

	/// <summary>
	/// Recomputed in splitScreenScaling_Update from the current scale and the progress toward
	/// small.
	/// </summary>
	public float mMSplitScreenScaling_CalculatedScreenWToUseMult = 1f;

	/// <summary>
	/// A 16:9 width-to-height ratio (16 / 9 = 1.7777778). Split-screen scale multipliers equal 1 at
	/// this aspect ratio.
	/// </summary>
	public const float SPLITSCREENSCALING_ASPECTRATIO_DESIGNEDFOR = 1.7777778f;

	public const float SPLITSCREENSCALING_TARGETSIZEWHENSMALL = 0.66f;

	public const float SPLITSCREENSCALING_TARGETSIZEHOTBAR = 0.66f;

	/// <summary>
	/// Base scale for the smart box window in small mode; at 16:9 with the default subscale it is
	/// used unchanged.
	/// </summary>
	public const float SPLITSCREENSCALING_TARGETSIZESMARTBOX = 0.795f;

	/// <summary>
	/// Base scale for the smart box's linked comparison window in small mode.
	/// </summary>
	public const float SPLITSCREENSCALING_TARGETSIZESMARTBOX_COMP = 0.695f;

	/// <summary>
	/// While true, closeNotify runs only its two inventory side effects and then returns. Set true
	/// immediately before the collection closes windows itself and false immediately after.
	/// </summary>
	private bool mControl_TemporarilyIgnoreAllCloseNotifications;

	/// <summary>
	/// Static slots, one per player. OnDestroy clears whichever slot holds the destroyed instance.
	/// </summary>
	private static cPlayerWindowCollection mInstance_Player1;

	private static cPlayerWindowCollection mInstance_Player2;

	/// <summary>
	/// Set by setWindowsAreOpenFromWindowJustSetActive and recomputed in Update.
	/// staticContainer_SetFullscreenOrSmall reads it.
	/// </summary>
	public bool mAreAnyPlayerWindowsOpen;

	/// <summary>
	/// True when the open windows are all of window type 0.
	/// getCanDoMovementAndCombatFromOpenWindows then still allows movement.
	/// </summary>
	public bool mAreAnyPlayerWindowsOpen_OnlyPassiveOnesAreOpen;

	/// <summary>
	/// When set, the next Update recomputes the two open-window flags from the menu-type windows
	/// and reruns the fullscreen-or-small decision.
	/// </summary>
	public bool mAreAnyPlayerWindowsOpen_NeedToRecalcNextFrame;

	private bool mHasFullyInit;

	/// <summary>
	/// Only the first instance to wake becomes player 1 and is initialized here. A later spawned
	/// instance sees player 1 already set and returns; staticContainer_GetForPlayer initializes it
	/// instead.
	/// </summary>
	private void Awake()
	{
		if (mInstance_Player1 != null)
		{
			return;
		}
		mInstance_Player1 = this;
		fullyInit_();
	}

	public void fullyInit_()
	{
		// The arrays are built only once and hold the window references as they are at that
		// moment. Any window field must therefore be assigned before the first call, as
		// staticContainer_GetForPlayer does for player 2.
		if (!mHasFullyInit)
		{
			transform.localPosition = Vector2.zero;
			transform.localScale = Vector3.one;
			mWindowArray_All = new cWindow[]
			{
				mWindow_Ability,
				mWindow_Attributes,
				mWindow_CreatureManage,
				mWindow_CreatureParty,
				mWindow_Crafting,
				mWindow_Drop,
				mWindow_Enchanting,
				mWindow_Equipment,
				mWindow_Hotbar,
				mWindow_Interaction,
				mWindow_Inventory_Other,
				mWindow_Inventory_Player,
				mWindow_Journal,
				mWindow_PlayerMenu,
				mWindow_PlayerStats,
				mWindow_Shop,
				mWindow_ShopConfirm,
				mWindow_Skills,
				mWindow_SmartBoxMain,
				mWindow_Fishing_WaitingForBite,
				mWindow_Fishing_Casting,
				mWindow_Fishing_Catching,
				mWindow_QuestLog
			};
			mWindowArray_PlayerMenuType = new cWindow[]
			{
				mWindow_Ability,
				mWindow_Attributes,
				mWindow_CreatureManage,
				mWindow_CreatureParty,
				mWindow_Crafting,
				mWindow_Enchanting,
				mWindow_Equipment,
				mWindow_Inventory_Other,
				mWindow_Inventory_Player,
				mWindow_Journal,
				mWindow_PlayerMenu,
				mWindow_Shop,
				mWindow_ShopConfirm,
				mWindow_Skills,
				mWindow_Fishing_WaitingForBite,
				mWindow_Fishing_Casting,
				mWindow_Fishing_Catching,
				mWindow_QuestLog
			};
			mWindowArray_PossibleGUINavToLeft = new cWindow[]
			{
				mWindow_Ability,
				mWindow_Attributes,
				mWindow_CreatureManage,
				mWindow_CreatureParty,
				mWindow_Crafting,
				mWindow_Drop,
				mWindow_Enchanting,
				mWindow_Equipment,
				mWindow_Inventory_Other,
				mWindow_Journal,
				mWindow_PlayerMenu,
				mWindow_Shop,
				mWindow_ShopConfirm,
				mWindow_Skills,
				mWindow_Fishing_WaitingForBite,
				mWindow_Fishing_Casting,
				mWindow_Fishing_Catching,
				mWindow_QuestLog
			};
			mWindowArray_PossibleGUINavToRight = new cWindow[]
			{
				mWindow_Drop,
				mWindow_Inventory_Player
			};
		}
		// This runs on every call, even after init. Menu-type windows and the drop window get this
		// collection as their scaling source; Hotbar, Interaction, PlayerStats and SmartBoxMain
		// are not linked.
		for (int i = 0; i < mWindowArray_PlayerMenuType.Length; i++)
		{
			if (mWindowArray_PlayerMenuType[i] != null)
			{
				mWindowArray_PlayerMenuType[i].mUsePlayerWindowCollectionScaling = this;
			}
		}
		if (mWindow_Drop != null)
		{
			mWindow_Drop.mUsePlayerWindowCollectionScaling = this;
		}
		mAreAnyPlayerWindowsOpen = false;
		mAreAnyPlayerWindowsOpen_OnlyPassiveOnesAreOpen = false;
		mHasFullyInit = true;
	}

	private void OnDestroy()
	{
		if (mInstance_Player1 == this)
		{
			mInstance_Player1 = null;
			return;
		}
		if (mInstance_Player2 == this)
		{
			mInstance_Player2 = null;
		}
	}

	/// <summary>
	/// Unlike closeAll_PlayerMenuType_Windows, this loop does not set
	/// mControl_TemporarilyIgnoreAllCloseNotifications.
	/// </summary>
	public void closeAllFromMapChange()
	{
		for (int i = 0; i < mWindowArray_PlayerMenuType.Length; i++)
		{
			if (mWindowArray_PlayerMenuType[i] != null)
			{
				mWindowArray_PlayerMenuType[i].setActive(false, true);
			}
		}
	}

	public void setActive_(bool valIn)
	{
		// Activating only turns the GameObject on and leaves the windows' own states alone.
		// Deactivating closes every window first.
		if (valIn)
		{
			gameObject.SetActive(true);
			return;
		}
		for (int i = 0; i < mWindowArray_All.Length; i++)
		{
			if (mWindowArray_All[i] != null)
			{
				mWindowArray_All[i].setActive(false, true);
			}
		}
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Acts only on the first window opened while nothing is marked open. A later non-passive
	/// window does not clear mAreAnyPlayerWindowsOpen_OnlyPassiveOnesAreOpen here; only the Update
	/// recount does.
	/// </summary>
	public void setWindowsAreOpenFromWindowJustSetActive(cWindow w)
	{
		if (!mAreAnyPlayerWindowsOpen)
		{
			mAreAnyPlayerWindowsOpen = true;
			if (w.mWindowType == 0)
			{
				mAreAnyPlayerWindowsOpen_OnlyPassiveOnesAreOpen = true;
				return;
			}
			mAreAnyPlayerWindowsOpen_OnlyPassiveOnesAreOpen = false;
		}
	}

	/// <summary>
	/// Reads the flags through the linked player's mPlayerWindow, not this instance. The result is
	/// true when no window is open or when only type-0 windows are open.
	/// </summary>
	public bool getCanDoMovementAndCombatFromOpenWindows()
	{
		return !mLinkedPlayer.mPlayerWindow.mAreAnyPlayerWindowsOpen || mLinkedPlayer.mPlayerWindow.mAreAnyPlayerWindowsOpen_OnlyPassiveOnesAreOpen;
	}

	public cCharacterData getShopSourceCharacter()
	{
		// The shop window is checked before the confirm window. The result is null when neither is
		// active.
		if (mWindow_Shop != null && mWindow_Shop.mIsActive)
		{
			return mWindow_Shop.mSourcedFromCharacter;
		}
		if (mWindow_ShopConfirm != null && mWindow_ShopConfirm.mIsActive)
		{
			return mWindow_ShopConfirm.mSourceShopCharacter;
		}
		return null;
	}

	/// <summary>
	/// Opens on top of the current windows without closing anything.
	/// </summary>
	public void requestWindow_ShopConfirm()
	{
		mWindow_ShopConfirm.setActive(true, true);
	}

	public void requestWindow_Rewards()
	{
		if (cWindow_Rewards.mSpecificClassInstance != null)
		{
			cWindow_Rewards.mSpecificClassInstance.setActive_OnlyIfHasRewards(mLinkedPlayer, true);
		}
	}

	public void requestWindow_Enchantment()
	{
		// The two windows about to open go in the exception list, so they are not closed and
		// reopened. The other menu windows close silently because the ignore flag is set during
		// the loop.
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_Enchanting,
			mWindow_Inventory_Player
		});
		mWindow_Enchanting.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_Shop()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_Shop,
			mWindow_Inventory_Player
		});
		mWindow_Shop.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_Attributes()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_Attributes,
			mWindow_Inventory_Player
		});
		mWindow_Attributes.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_Equipment()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_Equipment,
			mWindow_Inventory_Player
		});
		mWindow_Equipment.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	/// <summary>
	/// includeWindowIn may be null. It then matches no entry in the exception list, so only the
	/// player inventory is kept and reopened.
	/// </summary>
	public void requestWindow_Inventory(cWindow includeWindowIn)
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			includeWindowIn,
			mWindow_Inventory_Player
		});
		if (includeWindowIn != null)
		{
			includeWindowIn.setActive(true, true);
		}
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_PlayerMenu()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_PlayerMenu,
			mWindow_Inventory_Player
		});
		mWindow_PlayerMenu.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_Skills()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_Skills,
			mWindow_Inventory_Player
		});
		mWindow_Skills.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_Abilities()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_Ability,
			mWindow_Inventory_Player
		});
		mWindow_Ability.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_CreatureParty()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_CreatureParty,
			mWindow_Inventory_Player
		});
		mWindow_CreatureParty.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_CreatureManage()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_CreatureManage,
			mWindow_Inventory_Player
		});
		mWindow_CreatureManage.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_QuestLog()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_QuestLog,
			mWindow_Inventory_Player
		});
		mWindow_QuestLog.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_Journal_Hunting()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_Journal,
			mWindow_Inventory_Player
		});
		// The context number selects the journal's mode. closeNotify checks for context 2 to
		// recognise recipe selection.
		mWindow_Journal.setContextAndSetActive(1, null);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_Achievements()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_Journal,
			mWindow_Inventory_Player
		});
		mWindow_Journal.setContextAndSetActive(5, null);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_Journal_ItemCollecting()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_Journal,
			mWindow_Inventory_Player
		});
		mWindow_Journal.setContextAndSetActive(4, null);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_Journal_Fishing()
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_Journal,
			mWindow_Inventory_Player
		});
		mWindow_Journal.setContextAndSetActive(3, null);
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void requestWindow_CraftWindow(cWindow craftWindowIn)
	{
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			craftWindowIn,
			mWindow_Inventory_Player
		});
		craftWindowIn.setActive(true, true);
		mWindow_Inventory_Player.setActive(true, true);
	}

	/// <summary>
	/// Crafting is closed with notifications ignored, so closeNotify's crafting branch does not
	/// close every menu window. Its mRelatedSkillData is read after the close and passed to the
	/// journal in recipe context 2.
	/// </summary>
	public void request_Recipe_Choose()
	{
		mControl_TemporarilyIgnoreAllCloseNotifications = true;
		mWindow_Crafting.setActive(false, true);
		mControl_TemporarilyIgnoreAllCloseNotifications = false;
		mWindow_Journal.setContextAndSetActive(2, mWindow_Crafting.mRelatedSkillData);
	}

	/// <summary>
	/// The journal is closed with notifications ignored. Otherwise closeNotify would see journal
	/// context 2 and call this method again.
	/// </summary>
	public void request_Recipe_CancelChoose()
	{
		mControl_TemporarilyIgnoreAllCloseNotifications = true;
		mWindow_Journal.setActive(false, true);
		mControl_TemporarilyIgnoreAllCloseNotifications = false;
		mWindow_Crafting.setActive_AsResumeCrafting();
	}

	public void request_Recipe_SetChosen(cRecipeData recipeIn)
	{
		// A locked recipe only shows an error message. The journal stays open and the crafting
		// window is left unchanged.
		if (recipeIn.isLocked())
		{
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mLinkedPlayer, cLanguage.CRAFT_CANNOTSELECTRECIPE_DONTKNOWITYET, null);
			return;
		}
		mControl_TemporarilyIgnoreAllCloseNotifications = true;
		mWindow_Journal.setActive(false, true);
		mControl_TemporarilyIgnoreAllCloseNotifications = false;
		// The recipe is set before the ingredient auto-pick, which takes items from the controlled
		// entity's inventory into the crafting window. Crafting then resumes with the filled
		// recipe.
		mWindow_Crafting.setRecipe_DoesntAutoSync(recipeIn, true);
		cRecipeHelper.autoPickItems_FromRecipe(mLinkedPlayer.mCurrentlyControllingEntity.mInventory, mWindow_Crafting, recipeIn);
		mWindow_Crafting.setActive_AsResumeCrafting();
	}

	public void request_ShowEquipWindow_IfPossible(bool putGUINavHere = false)
	{
		// Runs only when the player inventory is open and equipment is closed. It is skipped while
		// shop, other inventory, crafting or enchanting is open.
		if (mWindow_Inventory_Player != null && mWindow_Inventory_Player.mIsActive && mWindow_Equipment != null && !mWindow_Equipment.mIsActive && mWindow_PlayerMenu != null)
		{
			bool canShow = true;
			if (mWindow_Shop != null && mWindow_Shop.mIsActive)
			{
				canShow = false;
			}
			if (mWindow_Inventory_Other != null && mWindow_Inventory_Other.mIsActive)
			{
				canShow = false;
			}
			if (mWindow_Crafting != null && mWindow_Crafting.mIsActive)
			{
				canShow = false;
			}
			if (mWindow_Enchanting != null && mWindow_Enchanting.mIsActive)
			{
				canShow = false;
			}
			if (canShow)
			{
				// Keeps only the player inventory, so the player menu also closes before equipment
				// opens.
				closeAll_PlayerMenuType_Windows(new cWindow[]
				{
					mWindow_Inventory_Player
				});
				mWindow_Equipment.setActive(true, putGUINavHere);
				// When focus is not moved to equipment, the joypad navigation is asked to find a
				// new button on the same window if its current button is no longer active.
				if (!putGUINavHere)
				{
					mLinkedPlayer.mInputManager_Mem.mJoypadWrapper.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
				}
			}
		}
	}

	/// <summary>
	/// Windows are matched by reference. A null exceptThese closes every menu-type window. The
	/// ignore flag is reset to false at the end, not restored to its earlier value.
	/// </summary>
	public void closeAll_PlayerMenuType_Windows(cWindow[] exceptThese = null)
	{
		mControl_TemporarilyIgnoreAllCloseNotifications = true;
		for (int i = 0; i < mWindowArray_PlayerMenuType.Length; i++)
		{
			if (mWindowArray_PlayerMenuType[i] != null)
			{
				if (exceptThese != null)
				{
					bool shouldClose = true;
					for (int j = 0; j < exceptThese.Length; j++)
					{
						if (mWindowArray_PlayerMenuType[i] == exceptThese[j])
						{
							shouldClose = false;
							break;
						}
					}
					if (shouldClose)
					{
						mWindowArray_PlayerMenuType[i].setActive(false, true);
					}
				}
				else
				{
					mWindowArray_PlayerMenuType[i].setActive(false, true);
				}
			}
		}
		mControl_TemporarilyIgnoreAllCloseNotifications = false;
	}

	public void closeAll_FromPlayerHit()
	{
		mControl_TemporarilyIgnoreAllCloseNotifications = true;
		for (int i = 0; i < mWindowArray_PlayerMenuType.Length; i++)
		{
			if (mWindowArray_PlayerMenuType[i] != null)
			{
				mWindowArray_PlayerMenuType[i].setActive(false, true);
			}
		}
		// Options and Fullmap are static instances outside this collection's arrays. Both must
		// exist, because they are dereferenced without null checks.
		if (cWindow_Options.mSpecificClassInstance.mIsActive)
		{
			cWindow_Options.mSpecificClassInstance.setActive(false, true);
		}
		if (cWindow_Fullmap.mSpecificClassInstance.mIsActive)
		{
			cWindow_Fullmap.mSpecificClassInstance.setActive(false, true);
		}
		mControl_TemporarilyIgnoreAllCloseNotifications = false;
	}

	public void closeAll_FromCardGameEnter()
	{
		mControl_TemporarilyIgnoreAllCloseNotifications = true;
		for (int i = 0; i < mWindowArray_PlayerMenuType.Length; i++)
		{
			if (mWindowArray_PlayerMenuType[i] != null)
			{
				mWindowArray_PlayerMenuType[i].setActive(false, true);
			}
		}
		if (cWindow_Options.mSpecificClassInstance.mIsActive)
		{
			cWindow_Options.mSpecificClassInstance.setActive(false, true);
		}
		if (cWindow_Fullmap.mSpecificClassInstance.mIsActive)
		{
			cWindow_Fullmap.mSpecificClassInstance.setActive(false, true);
		}
		mControl_TemporarilyIgnoreAllCloseNotifications = false;
	}

	/// <summary>
	/// The inventory side effects come before the ignore-flag check, so they happen even during the
	/// collection's own bulk closes. The branches below decide which windows follow the closed one.
	/// </summary>
	public void closeNotify(cWindow wIn)
	{
		if (wIn == null)
		{
			return;
		}
		if (wIn == mWindow_Inventory_Player)
		{
			mLinkedPlayer.getInteractionManager().resetAndLookForNew();
		}
		if (wIn == mWindow_Inventory_Other)
		{
			cGameChanger.mapObject_NotifyInventoryClosed(mWindow_Inventory_Other.mCurrentSyncedInventory);
		}
		if (mControl_TemporarilyIgnoreAllCloseNotifications)
		{
			return;
		}
		if (wIn == mWindow_PlayerMenu)
		{
			// The player inventory is closed with the flag set. This stops its own notification
			// from closing all menu windows, which is already underway.
			mControl_TemporarilyIgnoreAllCloseNotifications = true;
			if (mWindow_Inventory_Player != null)
			{
				mWindow_Inventory_Player.setActive(false, true);
			}
			mControl_TemporarilyIgnoreAllCloseNotifications = false;
			return;
		}
		if (wIn == mWindow_Inventory_Player)
		{
			closeAll_PlayerMenuType_Windows(null);
			return;
		}
		if (wIn == mWindow_Inventory_Other)
		{
			closeAll_PlayerMenuType_Windows(null);
			return;
		}
		// Closing creature management goes back to the creature party window.
		if (wIn == mWindow_CreatureManage)
		{
			mWindow_CreatureParty.setActive(true, true);
			return;
		}
		if (wIn == mWindow_Shop || wIn == mWindow_Crafting || wIn == mWindow_Enchanting)
		{
			closeAll_PlayerMenuType_Windows(null);
			return;
		}
		if (wIn == cWindow_Rewards.mSpecificClassInstance)
		{
			if (mWindow_PlayerMenu != null && mWindow_PlayerMenu.mIsActive)
			{
				mWindow_PlayerMenu.sync();
			}
			return;
		}
		if (wIn == mWindow_ShopConfirm)
		{
			if (mWindow_Shop != null && mWindow_Shop.mIsActive)
			{
				mWindow_Shop.syncToShop();
			}
			return;
		}
		if (wIn == mWindow_Journal && mWindow_Journal.mContext == 2)
		{
			request_Recipe_CancelChoose();
			return;
		}
		// This is the fallback for any other window, for example Skills. Every other menu window
		// closes, and the player menu and inventory are opened again.
		closeAll_PlayerMenuType_Windows(new cWindow[]
		{
			mWindow_PlayerMenu,
			mWindow_Inventory_Player
		});
		if (mWindow_PlayerMenu != null)
		{
			mWindow_PlayerMenu.setActive(true, true);
		}
		mWindow_Inventory_Player.setActive(true, true);
	}

	public void setup_AsKeybMouse()
	{
		if (mWindow_Hotbar != null)
		{
			mWindow_Hotbar.joypad_NotifyHasStartedUsing(false);
		}
	}

	public void setup_AsTouch()
	{
		// On Nintendo Switch, touch setup leaves the hotbar's joypad mode unchanged.
		if (cUtil.isNintendoSwitch())
		{
			return;
		}
		if (mWindow_Hotbar != null)
		{
			mWindow_Hotbar.joypad_NotifyHasStartedUsing(false);
		}
	}

	public void setup_AsJoypad()
	{
		if (mWindow_Hotbar != null)
		{
			mWindow_Hotbar.joypad_NotifyHasStartedUsing(true);
		}
	}

	public void splitScreenScaling_RequestFullscreen(bool immediately)
	{
		mMSplitScreenScaling_IsFullscreen = true;
		mSplitScreenScaling_ScalePercChanger.setTarget(0f);
		// Snaps mCurrent to the target and runs the scaling update at once instead of easing over
		// later frames.
		if (immediately)
		{
			mSplitScreenScaling_ScalePercChanger.setCurrent(mSplitScreenScaling_ScalePercChanger.mTarget);
			splitScreenScaling_Update(true);
		}
		if (mWindow_SmartBoxMain != null)
		{
			mWindow_SmartBoxMain.setScale(1f);
			if (mWindow_SmartBoxMain.mLinkedComparisonWindow != null)
			{
				mWindow_SmartBoxMain.mLinkedComparisonWindow.setScale(1f);
			}
			mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
		}
	}

	public void splitScreenScaling_RequestSmall(bool immediately)
	{
		mMSplitScreenScaling_IsFullscreen = false;
		mSplitScreenScaling_ScalePercChanger.setTarget(1f);
		if (immediately)
		{
			mSplitScreenScaling_ScalePercChanger.setCurrent(mSplitScreenScaling_ScalePercChanger.mTarget);
			splitScreenScaling_Update(true);
		}
		if (mWindow_SmartBoxMain != null)
		{
			// subScaleMult is GUI_SUBSCALE / GUI_SUBSCALE_ORIGINAL. With equal subscales at 16:9
			// both multipliers are 1, giving 0.795 and 0.695. At 32:9 the ratio 2 is capped: 0.795
			// * 1.2578616 and 0.695 * 1.438849 both come to 1, so neither window exceeds full
			// size. At 4:3 the ratio is 0.75, giving about 0.596 and 0.521.
			float subScaleMult = 1f / (cGameSettings.GUI_SUBSCALE_ORIGINAL / cGameSettings.GUI_SUBSCALE);
			float aspectRatio = (float)cUtil.screen_GetW() / (float)cUtil.screen_GetH();
			float smartBoxScaleMult = Mathf.Min(aspectRatio / (SPLITSCREENSCALING_ASPECTRATIO_DESIGNEDFOR * subScaleMult), 1.2578616f);
			float comparisonScaleMult = Mathf.Min(aspectRatio / (SPLITSCREENSCALING_ASPECTRATIO_DESIGNEDFOR * subScaleMult), 1.438849f);
			mWindow_SmartBoxMain.setScale(SPLITSCREENSCALING_TARGETSIZESMARTBOX * smartBoxScaleMult);
			if (mWindow_SmartBoxMain.mLinkedComparisonWindow != null)
			{
				mWindow_SmartBoxMain.mLinkedComparisonWindow.setScale(SPLITSCREENSCALING_TARGETSIZESMARTBOX_COMP * comparisonScaleMult);
			}
			mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
		}
	}

	public void splitScreenScaling_Update(bool forceSetScales = false)
	{
		// Scales are recomputed only when updateLinear returns true for this frame's deltaTime.
		if (mSplitScreenScaling_ScalePercChanger.updateLinear(Time.deltaTime))
		{
			float subScaleMult = 1f / (cGameSettings.GUI_SUBSCALE_ORIGINAL / cGameSettings.GUI_SUBSCALE);
			float aspectMult = Mathf.Min((float)cUtil.screen_GetW() / (float)cUtil.screen_GetH() / (SPLITSCREENSCALING_ASPECTRATIO_DESIGNEDFOR * subScaleMult), 1.5151515f);
			// The scale falls linearly from 1 at mCurrent 0 to 0.66 at mCurrent 1, times the
			// aspect multiplier, and is capped at 1. At 16:9 with mCurrent 1, scale is 0.66 and
			// the screen-width mult is 1 / 0.66 * 0.5 ≈ 0.758. The aspect cap 1.5151515 is 1 /
			// 0.66, so scale never exceeds 1.
			float scale = Mathf.Min(1f, (1f - 0.33999997f * mSplitScreenScaling_ScalePercChanger.mCurrent) * aspectMult);
			mMSplitScreenScaling_CalculatedScreenWToUseMult = 1f / scale * (1f - mSplitScreenScaling_ScalePercChanger.mCurrent * 0.5f);
			mMSplitScreenScaling_OffsetMultForPlayer = (mLinkedPlayer.isMainPlayer() ? 1f : -1f);
			transform.localScale = new Vector2(scale, scale);
			// Only open menu-type windows are repositioned after the transform's scale changes.
			for (int i = 0; i < mWindowArray_PlayerMenuType.Length; i++)
			{
				if (mWindowArray_PlayerMenuType[i] != null && mWindowArray_PlayerMenuType[i].mIsActive)
				{
					mWindowArray_PlayerMenuType[i].windowPosition_Set();
				}
			}
		}
	}

	public void sync_FromSetControllingEntity()
	{
		// Without a controlled entity nothing is rebound. The inventory window and hotbar keep
		// their previous sources.
		if (mLinkedPlayer.mCurrentlyControllingEntity == null)
		{
			return;
		}
		if (mWindow_Inventory_Player != null)
		{
			mWindow_Inventory_Player.mCurrentSyncedInventory = mLinkedPlayer.mCurrentlyControllingEntity.mInventory;
		}
		if (mWindow_Hotbar != null)
		{
			mWindow_Hotbar.setHotbar(mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mHotbarMain);
		}
	}

	public void sync_FromCompanionStateChanged(bool immediately)
	{
		if (mWindow_PlayerMenu != null)
		{
			mWindow_PlayerMenu.sync();
		}
		if (mWindow_PlayerStats != null)
		{
			mWindow_PlayerStats.syncAllToEntity(mLinkedPlayer.mCurrentlyControllingEntity, immediately, true);
		}
	}

	public void sync_FromEntityRecalc()
	{
		if (mWindow_Skills != null && mWindow_Skills.mIsActive)
		{
			mWindow_Skills.sync();
		}
		if (mWindow_Attributes != null && mWindow_Attributes.mIsActive)
		{
			mWindow_Attributes.syncToPlayer();
		}
		if (mWindow_Equipment != null && mWindow_Equipment.mIsActive)
		{
			mWindow_Equipment.syncToPlayer();
		}
	}

	public void sync_SyncAllPlayerWindows_Everything(bool immediately = false)
	{
		if (mLinkedPlayer == null)
		{
			return;
		}
		sync_SyncAllPlayerWindows_JustThoseRelatedToItems();
		if (mWindow_PlayerMenu != null)
		{
			mWindow_PlayerMenu.sync();
		}
		if (mWindow_PlayerStats != null)
		{
			mWindow_PlayerStats.syncAllToEntity(mLinkedPlayer.mCurrentlyControllingEntity, immediately, true);
		}
		sync_FromCompanionStateChanged(immediately);
	}

	public void sync_SyncAllPlayerWindows_JustThoseRelatedToItems()
	{
		if (mLinkedPlayer == null)
		{
			return;
		}
		// Currency is recounted before any inventory window syncs. The other-inventory window
		// syncs only while open, but the remaining windows sync whether open or not.
		if (mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.mInventory != null)
		{
			mLinkedPlayer.mCurrentlyControllingEntity.mInventory.forceCountCurrency();
			if (mWindow_Inventory_Other != null && mWindow_Inventory_Other.mIsActive)
			{
				mWindow_Inventory_Other.syncToInventory();
			}
		}
		if (mWindow_Inventory_Player != null)
		{
			mWindow_Inventory_Player.syncToInventory();
		}
		if (mWindow_Equipment != null)
		{
			mWindow_Equipment.syncToPlayer();
		}
		if (mWindow_Shop != null)
		{
			mWindow_Shop.syncToShop();
		}
		if (mWindow_Hotbar != null)
		{
			mWindow_Hotbar.sync();
		}
		if (mWindow_Crafting != null)
		{
			mWindow_Crafting.syncFull(false, false);
		}
	}

	public static cPlayerWindowCollection staticContainer_GetForPlayer(cPlayer playerIn)
	{
		if (playerIn == null)
		{
			return null;
		}
		cPlayerWindowCollection collection = null;
		// The main player always gets the player 1 instance, which is null if no collection has
		// woken yet. The player 2 branch also reads player 1's parent, so player 1 must already
		// exist.
		if (playerIn.isMainPlayer())
		{
			collection = mInstance_Player1;
		}
		else
		{
			if (mInstance_Player2 == null)
			{
				// Player 2's collection is created on first request and placed first under player
				// 1's parent. In Unity UI, earlier siblings are drawn beneath later ones.
				mInstance_Player2 = cSpawnManager.spawnPlayerWindowCollection().GetComponent<cPlayerWindowCollection>();
				mInstance_Player2.transform.SetParent(mInstance_Player1.transform.parent);
				mInstance_Player2.transform.SetSiblingIndex(0);
			}
			collection = mInstance_Player2;
			collection.mLinkedPlayer = playerIn;
			// Player 2 uses its own stats, hotbar and smart box instances. They are assigned
			// before fullyInit_ so the window arrays capture them. This wiring repeats on every
			// call for player 2.
			collection.mWindow_PlayerStats = cWindow_PlayerStats.mSpecificClassInstance_Player2;
			collection.mWindow_PlayerStats.mLinkedPlayer = playerIn;
			collection.mWindow_PlayerStats.fullyInit();
			collection.mWindow_Hotbar = cWindow_Hotbar.mSpecificClassInstance_Player2;
			collection.mWindow_Hotbar.mLinkedPlayer = playerIn;
			collection.mWindow_SmartBoxMain = cSmartBoxContainer.mInstance_Player2.mWindow_SBMain;
			collection.mWindow_SmartBoxMain.mLinkedPlayer = playerIn;
			collection.fullyInit_();
			collection.sync_FromSetControllingEntity();
			collection.mWindow_PlayerStats.setActive(true, true);
			collection.mWindow_Hotbar.setActive(true, true);
			collection.mWindow_Hotbar.sync();
		}
		collection.mLinkedPlayer = playerIn;
		collection.setActive_(true);
		// Every window in the collection is handed the requesting player, whichever slot was used.
		for (int i = 0; i < collection.mWindowArray_All.Length; i++)
		{
			if (collection.mWindowArray_All[i] != null)
			{
				collection.mWindowArray_All[i].setPlayer(playerIn);
			}
		}
		return collection;
	}

	public static void staticContainer_FinalSyncEverythingNeeded_After2PlayerModeFullyChanged()
	{
		for (int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++)
		{
			cPlayer player = cPlayer.mStaticContainer_Array[i];
			if (player != null && player.mIsActive_ && player.mPlayerWindow != null)
			{
				player.mPlayerWindow.sync_SyncAllPlayerWindows_Everything(true);
				if (player.mPlayerWindow.mWindow_Hotbar != null)
				{
					player.mPlayerWindow.mWindow_Hotbar.syncFor2PlayerModeChange(player.isMainPlayer());
				}
				if (player.mPlayerWindow.mWindow_Interaction != null)
				{
					player.mPlayerWindow.mWindow_Interaction.syncFor2PlayerModeChange(player.isMainPlayer());
				}
			}
		}
	}

	public static void staticContainer_SetFullscreenOrSmall()
	{
		// Small mode needs two-player mode plus at least one open window in every active player's
		// collection. Example: if player 1 has the inventory open and player 2 has none open, both
		// players go fullscreen.
		bool useSmall = cPlayer.m2PlayerModeActive;
		if (cPlayer.m2PlayerModeActive)
		{
			for (int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++)
			{
				if (cPlayer.mStaticContainer_Array[i] != null && cPlayer.mStaticContainer_Array[i].mIsActive_ && cPlayer.mStaticContainer_Array[i].mPlayerWindow != null && !cPlayer.mStaticContainer_Array[i].mPlayerWindow.mAreAnyPlayerWindowsOpen)
				{
					useSmall = false;
					break;
				}
			}
		}
		if (useSmall)
		{
			for (int j = 0; j < cPlayer.mStaticContainer_TotalPlayers; j++)
			{
				if (cPlayer.mStaticContainer_Array[j] != null && cPlayer.mStaticContainer_Array[j].mIsActive_ && cPlayer.mStaticContainer_Array[j].mPlayerWindow != null)
				{
					cPlayer.mStaticContainer_Array[j].mPlayerWindow.splitScreenScaling_RequestSmall(false);
				}
			}
			return;
		}
		for (int k = 0; k < cPlayer.mStaticContainer_TotalPlayers; k++)
		{
			if (cPlayer.mStaticContainer_Array[k] != null && cPlayer.mStaticContainer_Array[k].mIsActive_ && cPlayer.mStaticContainer_Array[k].mPlayerWindow != null)
			{
				cPlayer.mStaticContainer_Array[k].mPlayerWindow.splitScreenScaling_RequestFullscreen(false);
			}
		}
	}

	public static void staticContainer_SyncAllJournals_IfHasContext(int windowJournal_ContextIn)
	{
		for (int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++)
		{
			if (cPlayer.mStaticContainer_Array[i] != null && cPlayer.mStaticContainer_Array[i].mIsActive_ && cPlayer.mStaticContainer_Array[i].mPlayerWindow != null && cPlayer.mStaticContainer_Array[i].mPlayerWindow.mWindow_Journal != null)
			{
				cPlayer.mStaticContainer_Array[i].mPlayerWindow.mWindow_Journal.syncIfActiveAndHasContext(windowJournal_ContextIn);
			}
		}
	}

	public void Update()
	{
		splitScreenScaling_Update(false);
		// The recount starts from "nothing open, only passive" and then scans. Type-0 windows mark
		// something as open. Any other type also clears the only-passive flag and ends the scan.
		// With nothing open, OnlyPassive stays true.
		if (mAreAnyPlayerWindowsOpen_NeedToRecalcNextFrame)
		{
			mAreAnyPlayerWindowsOpen_NeedToRecalcNextFrame = false;
			mAreAnyPlayerWindowsOpen = false;
			mAreAnyPlayerWindowsOpen_OnlyPassiveOnesAreOpen = true;
			for (int i = 0; i < mWindowArray_PlayerMenuType.Length; i++)
			{
				if (mWindowArray_PlayerMenuType[i] != null && mWindowArray_PlayerMenuType[i].mIsActive)
				{
					if (mWindowArray_PlayerMenuType[i].mWindowType == 0)
					{
						mAreAnyPlayerWindowsOpen = true;
					}
					else
					{
						mAreAnyPlayerWindowsOpen_OnlyPassiveOnesAreOpen = false;
						mAreAnyPlayerWindowsOpen = true;
						break;
					}
				}
			}
			// The choice covers all players, so one player's recount can resize the other player's
			// windows.
			staticContainer_SetFullscreenOrSmall();
		}
	}
}
