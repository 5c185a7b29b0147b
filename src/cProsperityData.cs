using UnityEngine;

/// <summary>
/// Completion score for one location, made of equal shares for residents, quests and switches, with
/// each share split evenly over its items.
/// </summary>
public class cProsperityData {
	public bool mHasBeenCalculatedYet;
	public bool mHasBeenMarkedAsComplete;
	public cPOIData mLinkedPOIData;
	
	/// <summary>
	/// Precounts size each array on its first add; adding more items than the precount throws.
	/// </summary>
	public int mCharacter_Residents_INITDATABASEPRECOUNT;
	public int mCharacter_Residents_Total;
	public cCharacterData[] mCharacter_Residents;
	
	public int mQuest_INITDATABASEPRECOUNT;
	public int mQuest_Total;
	public cQuestData[] mQuestData;
    
    public int mSwitch_INITDATABASEPRECOUNT;
	public int mSwitch_Total;
	public cSwitchData[] mSwitchData;
	
	/// <summary>
	/// The target is the real score; the current value follows it over time for display.
	/// </summary>
	public cPercChanger mValue = new cPercChanger(0, 0.3f, 0);
	
	public cProsperityData() {
		mValue.setCurrentAndTarget_AsSame(0);
	}

    public void resetToEmpty_ForNewGame() {
        mValue.setCurrentAndTarget_AsSame(0);
        mHasBeenCalculatedYet = false;
        mHasBeenMarkedAsComplete = false;
    }

    public float getProsperityValue() {
        return mValue.mTarget;
    }
    
	public void addCharacterToArray(cCharacterData c) {
		if(mCharacter_Residents == null) {
			mCharacter_Residents = new cCharacterData[mCharacter_Residents_INITDATABASEPRECOUNT];
		}
		
		mCharacter_Residents[mCharacter_Residents_Total] = c;
		mCharacter_Residents_Total++;
	}
	
	public void addQuestToArray(cQuestData q) {
		if(mQuestData == null) {
			mQuestData = new cQuestData[mQuest_INITDATABASEPRECOUNT];
		}
		
		mQuestData[mQuest_Total] = q;
		mQuest_Total++;
	}
	
	public void addSwitchToArray(cSwitchData s) {
        if (mSwitchData == null) {
			mSwitchData = new cSwitchData[mSwitch_INITDATABASEPRECOUNT];
		}
		
		mSwitchData[mSwitch_Total] = s;
		mSwitch_Total++;
	}
	
	/// <summary>
	/// Each non-null group is worth 1/n of the total, e.g. 2 groups means each is worth 0.5, and 3
	/// of 4 done quests add 0.375.
	/// </summary>
	public void recalcProsperity() {		

		float pProsperityCurrent = 0;
		
		int pTotalCount = 0;
		
		if(mCharacter_Residents != null) {
			pTotalCount++;
		}
		if(mQuestData != null) {
			pTotalCount++;
		}
        if (mSwitchData != null) {
            pTotalCount++;
        }
        
		// A location with nothing to track counts as fully complete.
		if(pTotalCount == 0) {
			pProsperityCurrent = 1;
			mValue.setTarget(pProsperityCurrent);
		} else if(mHasBeenMarkedAsComplete) {
			//Else? What, if a POI doesn't have a section of residents etc?	
			//We can't just weigh by the total error count of POIs that have stuff, because the POI may have two arrays types of info.
			pProsperityCurrent = 1;
		} else {
			
			//Recalc:
			float pProspMultNPCs = 1f / pTotalCount;
			float pProspMultQuests = 1f / pTotalCount;
            float pProspMultSwitches = 1f / pTotalCount;
			
			bool pAllDead = true;
			bool pAllQuests = true;
            bool pAllSwitches = true;
			
			if(mCharacter_Residents != null) {
				// Uses the array length, not mCharacter_Residents_Total, so every slot from the
				// precount must be filled.
				for(int k = 0; k<mCharacter_Residents.Length; k++) {
					
					//if this is the player, they don't affect completion POI completion
					if(mCharacter_Residents[k].mType == 4) {
						if(mCharacter_Residents[k].isDead()) {
							pProsperityCurrent += (1f / mCharacter_Residents.Length) * pProspMultNPCs;
						} else {
							pAllDead = false;
						}
						
					} else {
						
						if(!mCharacter_Residents[k].isDead()) { //NOTE; changed to subtraction instead - the point is ACTUALLY to sleep in the tent, and not have to kill anyone when you wake up.
							
							pProsperityCurrent += (1f / mCharacter_Residents.Length) * pProspMultNPCs;
							
						} else {
							pAllDead = false;	
						}
					}
					
				}
			}
			
			if(mQuestData != null) {
				// Divides by mQuest_Total, so unlike the other groups only added quests are
				// counted.
				for(int k = 0; k<mQuest_Total; k++) {
                    //MAYBE NOTE, I decided it's not possible to use this prosp complete concept for special custom conditions unless it uses something like a switch resolver - not worth it. However, can instead use switches, which I made, pretty much the exact same. They are in worldmap region not states
					if(mQuestData[k].isComplete_CallOnMainNodeOnly()) {
						pProsperityCurrent += (1f / mQuest_Total) * pProspMultQuests;
					} else {
						pAllQuests = false;	
					}
				}
			}
			
			if(mSwitchData != null) {
                for (int k = 0; k < mSwitchData.Length; k++) {
                    //done in script - safer than checking complete each time - I am nervous of that being too complex + people can hook it up later.
					if(mSwitchData[k].mIsActive) {
						pProsperityCurrent += (1f / mSwitchData.Length) * pProspMultSwitches;
					} else {
						pAllSwitches = false;	
					}
				}
			}
			
			//This one is VERY important:
			//Allowing someone somehow to complete the story without raising prosperity is not cool
			if(pAllDead && pAllQuests && pAllSwitches) {
				pProsperityCurrent = 1;		
				cGameChanger.poi_MarkAsComplete(this.mLinkedPOIData);
			}
		}
		
		// The first calculation sets current and target together so nothing is shown tweening on
		// load.
		if(this.mHasBeenCalculatedYet) {			
			mValue.setTarget(pProsperityCurrent);
		} else {
            //Freeze the lerp if we just spawning in. seeds with 100% characters are 
            //hit hard by this, instantly flashing 20-30% prosp on nested cg's for the first second.
            mValue.setCurrentAndTarget_AsSame(pProsperityCurrent);
			mHasBeenCalculatedYet = true;
		}
	}
	
	public void updateManual() {
        // The minimap is refreshed only while the value is still moving.
        if (mValue.updateLinear(Time.deltaTime)) {
            if(cWindow_Minimap.mSpecificClassInstance != null) {
                cWindow_Minimap.mSpecificClassInstance.sync_IfPOIIs(mLinkedPOIData);
            }
        };
    }
}
