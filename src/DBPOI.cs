/*
 * Keeps a static table of points of interest (cPOIData) and works out which one a map position
 * falls inside. Entries are appended in order by cr, which needs setArraySize to have run and
 * mInstance to be set, because it copies per-type sprites and animation names from this component.
 * Once every entry exists, the two AfterInit methods bake a list of boundary-discoverable entries
 * and a list sorted by world-map Y. discovery_SyncFromMapPosition finds the region for a position,
 * requests its discovery, and swaps region behaviour by undoing the old region's weather, darkness
 * and music before applying the new one's. updateManual runs a deferred low-priority sync when the
 * flag and the once-per-second timer both allow, then ticks the current region's prosperity.
 */
using System;
using UnityEngine;

public class DBPOI : MonoBehaviour {

	/// <summary>
	/// Type codes index the three per-type arrays below, so each one must stay below MAX_BASETYPES;
	/// cr reads those arrays with typeIn and does not check the range.
	/// </summary>
	public const int BASETYPE_MYLOCATION = 0;
	public const int BASETYPE_DUNGEON = 1;
	public const int BASETYPE_LADDER = 2;
	public const int BASETYPE_CASTLE = 3;
	public const int BASETYPE_FASTTRAVEL = 4;
	public const int BASETYPE_SETTLEMENT = 5;

	public const int BASETYPE_DUNGEON_COMPLETEABLE = 6;

	public const int BASETYPE_PORTAL = 7;
	public const int BASETYPE_WEATHERREGION = 8;
	public const int BASETYPE_BLOODSPAWN = 9;

	public const int MAX_BASETYPES = 10;
	
	public UnityEngine.Sprite[] mBaseTypeCursorSprite = new UnityEngine.Sprite[MAX_BASETYPES];
	public UnityEngine.Sprite[] mBaseTypeCursorSprite_Complete = new UnityEngine.Sprite[MAX_BASETYPES];
	
	/// <summary>
	/// Unity does not store these names with the component, so they come only from code; cr copies
	/// the slot for the type, which is null if it was never filled.
	/// </summary>
	[NonSerialized]
	public string[] mBaseTypeAnimationName = new string[MAX_BASETYPES];
	
	public Sprite mSprite_DungeonLadder;
		
	/// <summary>
	/// Filled in insertion order by cr; only the first mTotal slots are valid.
	/// </summary>
	public static cPOIData[] mData;
	/// <summary>
	/// Filled by otherList_SortByY_AfterInit in ascending world-map Y. Entries without a position
	/// are skipped, so mTotal_YSorted can be less than mTotal.
	/// </summary>
	public static cPOIData[] mData_SORTED_BY_Y_VALUE; //Used by Map Presenter AND Aliasing system.
	/// <summary>
	/// Holds the subset whose discovery items include a boundary rectangle, so the walking-around
	/// sync can scan far fewer entries.
	/// </summary>
	public static cPOIData[] mData_CanBeDiscoveredByBoundaryList;
	
	public static int mTotal;
	public static int mTotal_YSorted;
	public static int mTotal_CanBeDiscoveredByBoundaryList;
	
	public static DBPOI mInstance;
	
	/// <summary>
	/// Holds the region found by the last sync; the next sync compares against it to decide whether
	/// behaviour must be swapped.
	/// </summary>
	public static cPOIData mCurrentlyInsideRegion;
	public static Sprite mSprite_POIPreview_Undiscovered;
	
	/// <summary>
	/// Written by behaviour_ApplyProperties and set back to 0 by behaviour_UndoProperties; the sync
	/// compares its value before and after to decide whether lighting needs a resync.
	/// </summary>
	public static float mDarknessValFromRegion_0IsNone; //if 0, don't apply.
			
	public virtual void loadDatabase () {
	}
	
	/// <summary>
	/// Allocates only on the first call; later calls are ignored, so the first size must fit every
	/// cr call.
	/// </summary>
	public static void setArraySize(int sizeIn) {
		if(mData==null) {
			mData = new cPOIData[sizeIn];
		}
	}
	
	public static cPOIData get(int indexIn) {
		return mData[indexIn];
	}
	
	/// <summary>
	/// Checks only the upper bound against the array length, not mTotal; a slot past mTotal but
	/// inside the array holds null because cr never filled it.
	/// </summary>
	public static cPOIData getSafe(int indexIn) {
        if (indexIn < mData.Length) {
            return mData[indexIn];
        }
        return null;
	}
	
	public static cPOIData getFromName(string nameIn) {
		// Returns the first entry in database order whose original-language name matches, skipping
		// entries with no language container.
		for(int i = 0; i<mTotal; i++) {
			if (mData[i] != null && mData[i].mLanguage != null && mData[i].mLanguage.mNameOriginal==nameIn) {
				return mData[i];
			}
		}
		return null;
	}
    
    public static bool fastTravel_HasMoreThanOneLocaitonBeenDiscovered() {
        int pTotal = 0;
        for (int i = 0; i < mTotal; i++) {
            if (mData[i].mType == BASETYPE_FASTTRAVEL && mData[i].mDiscovery_HasDiscovered) {
                pTotal++;
                // Stops as soon as two discovered fast-travel points are counted, so the rest of
                // the table is not scanned.
                if (pTotal >= 2) {
                    return true;
                }
            }
        }
        return false;
    }
	
	/// <summary>
	/// Both the distance and the threshold are squared, so "within 5 tiles" means passing 25. The
	/// pNearest null check lets the first in-range entry win no matter what the 10000 start value
	/// is, and ties keep the earlier index.
	/// </summary>
	public static cPOIData findNearest(cMapPosition mapPositionIn, float onlyIfWithinDistance_NOSQUAREROOT) {
		cPOIData pNearest = null;
        float pCurLowestSqRoot = 10000;
		for(int i = 0; i<mTotal; i++) {
            if (mData[i].mMapPosition_NonDiscovery != null) {
                float pDist = mData[i].mMapPosition_NonDiscovery.calcDistance_NOSQUAREROOT(mapPositionIn.mX, mapPositionIn.mY);
                if (pDist <= onlyIfWithinDistance_NOSQUAREROOT) {
                    if (pNearest == null || pDist < pCurLowestSqRoot) {
                        pNearest = mData[i];
                        pCurLowestSqRoot = pDist;
                    }
                }
            }
		}
		return pNearest;
	}
    
    //I wanted to have the index stored in the database, pretty much for debugging purposes, with in there.
    //However, that then breaks the Conventions index system (adding a POI between others would mess up the original index viewed in that.
    //Thus, c# constants of POI only works when the list is exclusively added to at the end.
    //Maybe in hindsight, you can just actually assign the index manully. Would make the database a little hard to read though.
	public static cPOIData cr(int indexLabelIn_NOTUSED,                                                                         
                              int typeIn=BASETYPE_DUNGEON, 
                              cLanguageContainer[] langNames=null, bool hasBeenDiscoveredByDefault=false,
                              cProsperityData prosperityDataIn=null,
                              Sprite POIPrevImageIn = null, cReward rewardOnComplete = null
                              ) {
		// The index comes from insertion order, not from the label, so entries must be created in
		// label order.
		cPOIData pNew = new cPOIData();
		mData[mTotal] = pNew;
        if (langNames != null) {
            // langNames is indexed by the running total, so it must run parallel to POI creation
            // order.
            pNew.mLanguage = langNames[mTotal];
        }
        pNew.mIndexInDatabase = mTotal;
        if(pNew.mIndexInDatabase != indexLabelIn_NOTUSED) {
            cUtil.log(cTextCol.red("WARNING!!!! POI index does NOT match resolved total index! index label=" + indexLabelIn_NOTUSED + ", index resolved=" + pNew.mIndexInDatabase));
        }
		pNew.mType = typeIn;
        pNew.mDiscovery_HasDiscovered = hasBeenDiscoveredByDefault;
        pNew.mDiscovery_HasDiscovered_ByDefault = hasBeenDiscoveredByDefault;
        pNew.mProsperityData = prosperityDataIn;
        if(prosperityDataIn != null) {
            // This back-link is what recalcProsperity passes to poi_MarkAsComplete once everything
            // in the region is done.
            prosperityDataIn.mLinkedPOIData = pNew;
        }
        pNew.mSprite_POIPreview = POIPrevImageIn;
        pNew.mRewardOnComplete = rewardOnComplete;
        										
		// Reads from mInstance, which must be set before the first cr call.
		pNew.mSprite_ForWorldMapIcon = mInstance.mBaseTypeCursorSprite[typeIn];
		pNew.mSprite_ForWorldMapIcon_Complete_CanBeNull = mInstance.mBaseTypeCursorSprite_Complete[typeIn];
		pNew.mAnimationName = mInstance.mBaseTypeAnimationName[typeIn];
		
		mTotal++;
		return pNew;
	}
    
    /// <summary>
    /// Restores each entry's discovered flag and prosperity. mCurrentlyInsideRegion is left as it
    /// is.
    /// </summary>
    public static void resetToEmpty_ForNewGame() {

        mDarknessValFromRegion_0IsNone = 0;

        for (int i = 0; i<mTotal; i++) {
			mData[i].resetToEmpty_ForNewGame();
		}
	}
    
    //Used by terrain gen:
    public static cPOIData getRegionFromMapIndex_ForGuideMaker(int mapIndexIn) {
        // Only map-index items can match here, because DiscoveryItem.isHere(int) ignores boundary
        // items; the first match in database order wins.
        for (int i = 0; i < mTotal; i++) {
            if (mData[i].discovery_IsHere(mapIndexIn)) {
                return mData[i];
            }
        }

        return null;
	}
    
    public static cPOIData getRegionFrom_ForGuideMaker_WorldMapSpecific_MapPosition(cMapPosition mapPositionIn, bool includeWeatherRegions) {
        if(mapPositionIn == null) {
            return null;
        }

        cMapData pMapData = DBMap.getSafe(mapPositionIn.mMapIndex);
        // Only overworld maps are answered; any other map type, or an unknown map, returns null.
        if(pMapData == null || pMapData.mBaseType != DBMap.BASETYPE_OVERWORLD) {
            return null;
        }

        for (int i = 0; i < mTotal; i++) {
            // This is simply "not a weather region, or weather regions are wanted". Where regions
            // overlap, the earlier database entry takes precedence.
            if ((mData[i].mType == BASETYPE_WEATHERREGION && includeWeatherRegions) || mData[i].mType != BASETYPE_WEATHERREGION) {
                if (mData[i].discovery_IsHere(mapPositionIn)) {
                    return mData[i];
                }
            }
        }

        return null;
    }
    
	
    /// <summary>
    /// Set by the request method, cleared by every sync, and polled by updateManual.
    /// </summary>
    static public bool discovery_SyncFromMapPosition_RequestLowPriority_FlagBool = false;
    static public void discovery_SyncFromMapPosition_RequestLowPriority() {
        discovery_SyncFromMapPosition_RequestLowPriority_FlagBool = true;
    }
    
	public static void discovery_SyncFromMapPosition(cMapPosition mapPositionIn, bool isFromWalkingAroundLookingForBoundaries, bool doBehaviourImmediately, bool clearPreivousPOI) {
        if(cGameSettings.MODE_ROGUELIKE) {
            mCurrentlyInsideRegion = null;
            return;
        }

        // Clearing before pOld is captured makes pOld null, so the old region is not undone and
        // the found region counts as newly entered: its behaviour is applied and its prosperity
        // recalculated again.
        if (clearPreivousPOI) {
            mCurrentlyInsideRegion = null;
        }
        
        // Clearing here means any direct sync also satisfies a pending low-priority request.
        discovery_SyncFromMapPosition_RequestLowPriority_FlagBool = false;

        cPOIData pOld = mCurrentlyInsideRegion;
        mCurrentlyInsideRegion = null;
		
		// This branch needs otherList_CanBeDiscoveredByBoundaryList_AfterInit to have run. Regions
		// matched only by map index are never found on this path.
		if(isFromWalkingAroundLookingForBoundaries) { //This is so we don't check the tons and tonsss of regions that will never have boundaries
			for (int i = 0; i<mTotal_CanBeDiscoveredByBoundaryList; i++) {
				if (mData_CanBeDiscoveredByBoundaryList[i].discovery_IsHere(mapPositionIn)) {
					mCurrentlyInsideRegion = mData_CanBeDiscoveredByBoundaryList[i];
					break;
				}
			}
		} else {
			for (int i = 0; i<mTotal; i++) {
				if(mData[i].discovery_IsHere(mapPositionIn)) {
					mCurrentlyInsideRegion = mData[i];
					break;
				}
			}
		}

        if (mCurrentlyInsideRegion != null) {
            // Prosperity is recalculated only when a different region is entered, not on every
            // sync.
            if (mCurrentlyInsideRegion.mProsperityData != null && pOld != mCurrentlyInsideRegion) {
                mCurrentlyInsideRegion.mProsperityData.recalcProsperity();
            }

            // Discovery is requested on every sync while inside a region, not only when the region
            // changes.
            cGameChanger.poi_RequestDiscover(mCurrentlyInsideRegion.mIndexInDatabase);
        }

        // Undo writes 0 and apply writes the new value. Moving between two regions that both use
        // 0.5 ends where it began, so no lighting resync happens.
        float pDarknessBefore_ForSync = mDarknessValFromRegion_0IsNone;

        // Undo must come before apply so the new region's darkness overwrites the 0 that undo
        // writes. Undo also receives the new region so it can skip randomising weather the new
        // region will set.
        if (mCurrentlyInsideRegion != pOld) {
            if(pOld!=null) {
                pOld.behaviour_UndoProperties(doBehaviourImmediately, mCurrentlyInsideRegion);
            }

            if (mCurrentlyInsideRegion != null) {
                mCurrentlyInsideRegion.behaviour_ApplyProperties(doBehaviourImmediately);
            }
        }

        if (pDarknessBefore_ForSync != mDarknessValFromRegion_0IsNone) {
            cLightManager.syncColor_IfInGame(doBehaviourImmediately);
        }
    }
	    
    //BAKING:
    public void otherList_CanBeDiscoveredByBoundaryList_AfterInit() {
        // mData has mTotal entries, so mTotal is an upper bound for the subset. The counter
        // continues from its current value, so this expects to run once after all cr calls.
        mData_CanBeDiscoveredByBoundaryList = new cPOIData[mTotal];

        for (int i = 0; i < mTotal; i++) {
            // The break below adds each POI at most once, even if it has several boundary items.
            if (mData[i].mDiscovery_Enabled || mData[i].mType == BASETYPE_WEATHERREGION) {
                if (mData[i].mDiscovery_ItemArray_Total > 0) {
                    for (int k = 0; k < mData[i].mDiscovery_ItemArray_Total; k++) {
                        if (mData[i].mDiscovery_ItemArray[k].mType == cPOIData_DiscoveryItem.TYPE_BOUNDARY) {
                            mData_CanBeDiscoveredByBoundaryList[mTotal_CanBeDiscoveredByBoundaryList] = mData[i];
                            mTotal_CanBeDiscoveredByBoundaryList++;
                            break;
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Builds the list by insertion sort, one entry at a time; mTotal_YSorted also continues from
    /// its current value, so this runs once.
    /// </summary>
    public void otherList_SortByY_AfterInit() {
        mData_SORTED_BY_Y_VALUE = new cPOIData[mTotal];

        for (int i = 0; i < mTotal; i++) {
            otherList_SortByY_AfterInit_Sub(mData[i]);
        }
    }

    private void otherList_SortByY_AfterInit_Sub(cPOIData p) {
        // Uses the world-map cursor position when one is set, otherwise the non-discovery
        // position.
        cMapPosition pPos = p.getMapPositionForWorldMap();
        if (pPos == null) {
            cUtil.log(cTextCol.orange("Warning, POI index=" + p.mIndexInDatabase + " has no associated map position! This can be ignored if this Pos is empty"));
            return;
        }

        // Inserts before the first entry with a strictly greater Y, so equal Ys keep database
        // order. Example: Ys [2,5,9] plus a new 5 gives [2,5,5new,9].
        for (int i = 0; i < mTotal_YSorted; i++) {
            if (pPos.mY < mData_SORTED_BY_Y_VALUE[i].getMapPositionForWorldMap().mY) {
                //push up
                for (int k = mTotal_YSorted; k > i; k--) {
                    mData_SORTED_BY_Y_VALUE[k] = mData_SORTED_BY_Y_VALUE[k - 1];
                }

                mData_SORTED_BY_Y_VALUE[i] = p;
                mTotal_YSorted++;
                return;
            }
        }

        //Not added yet, add to end.
        mData_SORTED_BY_Y_VALUE[mTotal_YSorted] = p;
        mTotal_YSorted++;
    }
    
    //Update Region Manual:
    public static void updateManual() {
        // The deferred sync uses the camera position and the boundary-only search, applies
        // behaviour non-immediately, and keeps the previous region for comparison.
        if(discovery_SyncFromMapPosition_RequestLowPriority_FlagBool && cUtil.isUniversalTimeActiveThisFrame_1000ms()) {
            discovery_SyncFromMapPosition(cCamera.mMapPosition, true, false, false);
        }

        if(mCurrentlyInsideRegion != null && mCurrentlyInsideRegion.mProsperityData != null) {
            mCurrentlyInsideRegion.mProsperityData.updateManual();
        }
    }
}

/// <summary>
/// Holds one discovery rule: either a whole map index, or a rectangle on a map index.
/// </summary>
public class cPOIData_DiscoveryItem {
	public const byte TYPE_MAPINDEX = 1;
	public const byte TYPE_BOUNDARY = 2;
	
	public byte mType;
	
	public int mMapIndex;
	
	public int mBoundary_LeftX;
	/// <summary>
	/// With zero left and top, these defaults make an unset boundary cover a 2×2 tile area.
	/// </summary>
	public int mBoundary_RightX = 1;
	public int mBoundary_TopY;
	public int mBoundary_BottomY = 1;
	
	public void setAsMapIndex(int mapIndexIn) {
		mType = TYPE_MAPINDEX;
		mMapIndex = mapIndexIn;
	}
	
	public void setAsBoundary(int mapIndexIn, int x, int y, int w, int h) {
		mType = TYPE_BOUNDARY;
		mMapIndex = mapIndexIn;
		mBoundary_LeftX = x;
		// Both edges are inclusive in isHere, so x=10 with w=4 covers columns 10 through 14, which
		// is five tiles.
		mBoundary_RightX = x + w; //NEED TO BE ABLE TO set A BOUNDARY to take up the entire Map Index.
		mBoundary_TopY = y;
		mBoundary_BottomY = y + h;
	}
	
	public bool isHere(int mapIndexIn) {
		if(mType == TYPE_MAPINDEX && mapIndexIn == mMapIndex) {
			return true;
		}
		return false;
	}
	
	public bool isHere(cMapPosition mapPositionIn) {
		// A map-index item matches any position on its map; a boundary item also needs the
		// position inside its rectangle.
		if(mapPositionIn.mMapIndex != mMapIndex) {
			return false;
		}

        if (mType != TYPE_BOUNDARY || (mapPositionIn.mX >= mBoundary_LeftX && mapPositionIn.mX <= mBoundary_RightX && mapPositionIn.mY >= mBoundary_TopY && mapPositionIn.mY <= mBoundary_BottomY)) {
            return true;
        }

        return false;
    }
}

/// <summary>
/// Holds one point of interest: its display data, discovery rules, region behaviour overrides and
/// an optional prosperity link. The setters return this so database entries can be chained onto cr.
/// </summary>
public class cPOIData {

    public string mAnimationName = "";
	public int mIndexInDatabase;
	public int getID() { return mIndexInDatabase; }
	
	public int mType;
	public Sprite mSprite_ForWorldMapIcon;
	public Sprite mSprite_ForWorldMapIcon_Complete_CanBeNull;
	public cLanguageContainer mLanguage; //If this is null, it means it should be kept blank on the Minimap.
	public Sprite mSprite_POIPreview;
	public cReward mRewardOnComplete;
	public cProsperityData mProsperityData;
	/// <summary>
	/// Filled on the first call to getFileName_ForGuideMaker and cached, so later name changes are
	/// not picked up.
	/// </summary>
	string mFilenameForGuideMaker;
	public int mFullMapIcon_TileOffsetX;
	public int mFullMapIcon_TileOffsetY = -7; //I always thought scales ARE messed up in the MapPresenter. At scale 2 we need -7, but even normal icons should have a -3.5 offset. Eitherway, this is the way it is now..
	
	public int mDungeonLevel; //ok, in theory you could enter a dungeon from another dungeon? Which floor do you then go to? Hmmek, this should do.
	public cMapPosition mMapPosition_NonDiscovery; //The spot the minimap cursor should start from and default to, also used in Guide Instances
	public cMapPosition mMapPosition_WorldMapCursorPosition_CanBeNull;
	
	/// <summary>
	/// Set by the discovery adders; while it is false, both discovery_IsHere overloads return
	/// false.
	/// </summary>
	public bool mDiscovery_Enabled;
	public bool mDiscovery_HasDiscovered;
	public bool mDiscovery_ShowMessageOnDiscovery = true;
	public bool mDiscovery_HasDiscovered_ByDefault;
    public bool mIsSpawnPoint;
	
	public cPOIData_DiscoveryItem[] mDiscovery_ItemArray;
	public int mDiscovery_ItemArray_Total;
	
	//Used primarily by Ambience Regions, not of great use to dungeons etc..
	public bool mBehaviour_LightingDarknessValEnabled;
	public float mBehaviour_LightingDarknessVal;

	public bool mBehaviour_MusicOverrideEnabled;
	public cAudioClipGroup mBehaviour_MusicOverride;
    
    public bool mBehaviour_WeatherOverrideEnabled;
    public int mBehaviour_WeatherOverrideState;
    public float mBehaviour_WeatherOverrideSeverityMin = 0.5f;
    public float mBehaviour_WeatherOverrideSeverityMax = 1.0f;

	public bool TEMPISLOCKED_FORCONVENTIONDEMO = true;
	
    public void resetToEmpty_ForNewGame() {
		//Always restore the original value rather than the player's one, so save files don't grow by storing every discovered location.
		mDiscovery_HasDiscovered = mDiscovery_HasDiscovered_ByDefault;

        if(mProsperityData != null) {
            mProsperityData.resetToEmpty_ForNewGame();
        }
    }
    
    public string getFileName_ForGuideMaker() {
        if(mFilenameForGuideMaker == null) {
			// Example: "Old Mill's Gate" becomes "old_mills_gate". With no language container the
			// result is an empty string.
			mFilenameForGuideMaker = mLanguage != null ? mLanguage.mName : "";
            mFilenameForGuideMaker = mFilenameForGuideMaker.ToLower();
            mFilenameForGuideMaker = mFilenameForGuideMaker.Replace(" ", "_");
            mFilenameForGuideMaker = mFilenameForGuideMaker.Replace("'", "");
        }
        return mFilenameForGuideMaker;
    }
    
    public cMapPosition getMapPositionForWorldMap() {
        if (mMapPosition_WorldMapCursorPosition_CanBeNull == null) {
            return mMapPosition_NonDiscovery;
        }
        return mMapPosition_WorldMapCursorPosition_CanBeNull;
    }
    
    /// <summary>
    /// Only an undiscovered entry with discovery enabled qualifies.
    /// </summary>
    public bool canBeDiscovered() {
        if (mDiscovery_HasDiscovered) {
            return false;
        }
        return mDiscovery_Enabled;
    }
	
	public string getNameForDialogue() {
        if(mLanguage==null) {
            return "";
        }
		return mLanguage.getName_WithColor();
	}
	
	public override string ToString () {
		return getNameForDialogue();
	}
	
	public cPOIData setFullMapOffset(int xIn, int yIn = -7) { //Makes these things compile a little easier.
		mFullMapIcon_TileOffsetX = xIn;
		mFullMapIcon_TileOffsetY = yIn;
		return this;
	}
	
	//Behaviour:
	//Don't reset sound - otherwise it crackles hard when resetting region from outside to inside.
	
	public void behaviour_UndoProperties(bool immediately, cPOIData newAmbienceRegionIn_CanBeNull) {

		if (mBehaviour_WeatherOverrideEnabled) {
            // Weather is randomised only when the next region does not override weather itself,
            // since apply would replace it straight away.
            if (newAmbienceRegionIn_CanBeNull == null || !newAmbienceRegionIn_CanBeNull.mBehaviour_WeatherOverrideEnabled) {
                cWeatherManager.state_RandomiseNow_NormalOrRainOnly(immediately, false, true, false);
            }
        }
        if (mBehaviour_LightingDarknessValEnabled) {
            DBPOI.mDarknessValFromRegion_0IsNone = 0;
        }

        // Music falls back to default only for non-immediate swaps.
        if(mBehaviour_MusicOverrideEnabled && !immediately) {
            //prior checks happen in function:
            cAudioMusic.overrideRequest_Default();
        }
    }
    
    public void behaviour_ApplyProperties(bool immediately) {

        if (mProsperityData != null) {
            // Entering a region snaps prosperity to its target instead of letting it animate.
            mProsperityData.mValue.setCurrent(mProsperityData.mValue.mTarget);//e.g. not in tween mode, scenes automatically do it.
		}
		if (mBehaviour_WeatherOverrideEnabled) {
            // A new severity is drawn between min and max each time the region is entered.
            cWeatherManager.state_SetWeather(mBehaviour_WeatherOverrideState, cUtil.randomFloat(mBehaviour_WeatherOverrideSeverityMin, mBehaviour_WeatherOverrideSeverityMax), true, immediately, true, false);
        } 
        if (mBehaviour_LightingDarknessValEnabled) {
            DBPOI.mDarknessValFromRegion_0IsNone = mBehaviour_LightingDarknessVal;
        }
        if(mBehaviour_MusicOverrideEnabled) {
            cAudioMusic.overrideRequest(mBehaviour_MusicOverride, false);
        }
    }
    
    public cPOIData behaviour_Set_WeatherOverride(int weatherStateIn, float severityMin = 0.3f, float severityMax = 1f) {
        mBehaviour_WeatherOverrideEnabled = true;
        mBehaviour_WeatherOverrideState = weatherStateIn;
		mBehaviour_WeatherOverrideSeverityMin = severityMin;
		mBehaviour_WeatherOverrideSeverityMax = severityMax;
        return this;
    }
    
    public cPOIData behaviour_Set_Darkness(float darkness_0IsNone_1IsDarker) {
        mBehaviour_LightingDarknessValEnabled = true;
        mBehaviour_LightingDarknessVal = darkness_0IsNone_1IsDarker;
        return this;
    }
    
    public cPOIData behaviour_Set_MusicOverride(cAudioClipGroup musicClipGroupIn) {
        mBehaviour_MusicOverrideEnabled = true;
        mBehaviour_MusicOverride = musicClipGroupIn;
        return this;
    }
    
    /// <summary>
    /// Grows lazily, starting at 2 slots and adding 2 whenever full (4, 6, …). The total counts
    /// used slots.
    /// </summary>
    private cPOIData_DiscoveryItem discovery_GetNextItem() {
		if(mDiscovery_ItemArray == null) {
			mDiscovery_ItemArray = new cPOIData_DiscoveryItem[2];
			mDiscovery_ItemArray_Total = 0;
		}
		
		if(mDiscovery_ItemArray_Total >= mDiscovery_ItemArray.Length) {
			Array.Resize(ref mDiscovery_ItemArray, mDiscovery_ItemArray_Total + 2);
		}
		
		cPOIData_DiscoveryItem pNew = new cPOIData_DiscoveryItem();
		mDiscovery_ItemArray[mDiscovery_ItemArray_Total] = pNew;
		mDiscovery_ItemArray_Total++;
		
		return pNew;
	}
    
    public cPOIData discovery_AddExtraMapIndexes(int[] mapIndexesIn) {
        mDiscovery_Enabled = true;
        for (int i = 0; i < mapIndexesIn.Length; i++) {
            discovery_GetNextItem().setAsMapIndex(mapIndexesIn[i]);
        }
        return this;
    }
	
	public cPOIData discovery_AddXYWHArea(int mapIndex, int x, int y, int w, int h, bool setWorldMapCursorPositionAtCentre) {
		mDiscovery_Enabled = true;
		discovery_GetNextItem().setAsBoundary(mapIndex, x, y, w, h);
		
		if(setWorldMapCursorPositionAtCentre) {
			// Integer division centres the cursor: x=10 with w=5 gives 12.
			mMapPosition_WorldMapCursorPosition_CanBeNull = new cMapPosition(x + (w / 2), y + (h / 2), mapIndex);
		}
		return this;
	}
	
    public bool discovery_IsHere(int mapIndexIn) {
		if(!mDiscovery_Enabled || mDiscovery_ItemArray_Total<=0) {
			return false;
		}
		
		for(int i = 0; i<mDiscovery_ItemArray_Total; i++) {
			if(mDiscovery_ItemArray[i].isHere(mapIndexIn)) {
				return true;
			}
		}
		
		return false;
	}
	
	public bool discovery_IsHere(cMapPosition mapPositionIn) {
		// Blood-spawn entries never match by position, but the map-index overload can still match
		// them.
		if(!mDiscovery_Enabled || mDiscovery_ItemArray_Total<=0 || mType == DBPOI.BASETYPE_BLOODSPAWN) {
			return false;
		}
		
		for(int i = 0; i<mDiscovery_ItemArray_Total; i++) {
			if(mDiscovery_ItemArray[i].isHere(mapPositionIn)) {
				return true;
			}
		}		
		return false;
	}
}
