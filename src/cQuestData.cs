/// <summary>
/// Holds a static table of quests, each with a tree of sub-step nodes. Quests are registered in
/// order with cr after setArraySize has sized the table. completeLoadDatabase must run once every
/// quest is in, so that each non-hidden quest naming a region joins that region's list. Each
/// cQuestData tracks a state, its current node and its children. getCurrentQuests_ActiveFirst
/// builds the quest log from the table, with in-progress quests first.
/// </summary>
public class DBQuest{
/// <summary>
/// STATE_COMPLETE and STATE_QUESTCOMPLETE_TOPNODEONLY share the value 2, so a state set to either
/// one reads as complete.
/// </summary>
public const int STATE_INACTIVE=0,STATE_CHECKED=1,STATE_COMPLETE=2,
	STATE_QUESTCOMPLETE_TOPNODEONLY=2//has completed quest (main node only - not sub nodes)
	;
	public static cQuestData[] mData;
	public static int mTotal;
	public static DBQuest mInstance;

	public virtual void loadDatabase(){
	}
	public static void resetToEmpty_ForNewGame(){
		for(int i=0;i<mTotal;i++){
			mData[i].resetToEmpty_ForNewGame();
		}
	}
	/// <summary>
	/// Allocates only on the first call; later calls keep the existing array whatever size they ask
	/// for.
	/// </summary>
	public static void setArraySize(int sizeIn){
		if(mData==null)mData=new cQuestData[sizeIn];
	}
	public static cQuestData get(int indexIn){
		
		return mData[indexIn];
	}
	/// <summary>
	/// Returns null for an index at or past the array length instead of throwing.
	/// </summary>
	public static cQuestData getSafe(int indexIn){
		if(indexIn<mData.Length)return mData[indexIn];
		return null;
	}
	public static string getNameSafe(int indexIn){
		if(indexIn<mData.Length)return mData[indexIn].getName();
		return "Null Quest";
	}
	/// <summary>
	/// A quest that is started but not finished is counted in both totals, so totalNonActive ends
	/// up as the full log size. The second pass fills in-progress quests from slot 0 and completed
	/// ones from slot totalActive: with 2 in progress and 3 complete, the array is 5 long, with
	/// slots 0-1 in progress and 2-4 complete. Hidden and unstarted quests are left out, and quests
	/// is null when none qualify.
	/// </summary>
	public static void getCurrentQuests_ActiveFirst(out cQuestData[] quests){
		//find total
		int totalActive=0;
		int totalNonActive=0;
		for(int i=0;i<mTotal;i++){
			if(!mData[i].mHiddenFromQuestLog){
				// Completion is tested before hasStarted, so a finished quest never lands in the
				// active group.
				if(mData[i].isComplete_CallOnMainNodeOnly()){
					totalNonActive++;
				}else if(mData[i].hasStarted()){
					totalActive++;
					totalNonActive++;
				}
			}
		}
		quests=totalNonActive>0?new cQuestData[totalNonActive]:null;
		if(quests==null)return;
	
		int nFlaggedActive=0;
		int nFlaggedNonActive=totalActive;
		for(int i=0;i<mTotal;i++){
			if(!mData[i].mHiddenFromQuestLog){
				if(mData[i].isComplete_CallOnMainNodeOnly()){
					quests[nFlaggedNonActive]=mData[i];
					nFlaggedNonActive++;
				}else if(mData[i].hasStarted()){
					quests[nFlaggedActive]=mData[i];
					nFlaggedActive++;
				}
			}
		}
	}
	
	/// <summary>
	/// The parameterless constructor hands out mIndexInArray in creation order, so quests must be
	/// registered here in that same order or an error is logged. The index is forced to the current
	/// count either way. The region precount grows now, and the region's quest array is filled
	/// later by completeLoadDatabase.
	/// </summary>
	public static cQuestData cr(cPOIData relevantPOIMapPos,ref cQuestData refIn,string titleIn,string descriptionIn,cPOIData belongToRegion=null,bool isHiddenFromQuestLog=false){
		mData[mTotal]=refIn;
		if(refIn.mIndexInArray!=mTotal){
			cUtil.log(cTextCol.red("ERROR! INDEX IN ARRAY MISMATCH! Quest = "+refIn.mTitle+", origIndex="+refIn.mIndexInArray+", currentTotal = "+mTotal));
		}
		refIn.mIndexInArray=mTotal;
		refIn.mQuestIndexInDatabase=mTotal;
		refIn.mHasBeenInited=true;
		refIn.mTitle=titleIn;
		refIn.mHelpDescription=descriptionIn;
		refIn.mHiddenFromQuestLog=isHiddenFromQuestLog;
		
		//location link is important
		refIn.mBelongsToRegion=belongToRegion;
		refIn.mTargetPOILoc=relevantPOIMapPos;
			
		//add count only if not blanked out in mission pin list..
		if(belongToRegion!=null && !refIn.mHiddenFromQuestLog){
			belongToRegion.mProsperityData.mQuest_INITDATABASEPRECOUNT++;
		}

		mTotal++;
		return refIn;
	}
	public static void completeLoadDatabase(){
		//e.g. define all quests for a location so this can be used in e.g. isViableForProsperityContribution
		for(int i=0;i<mTotal;i++){
			if(mData[i].mBelongsToRegion!=null && !mData[i].mHiddenFromQuestLog){
				mData[i].mBelongsToRegion.mProsperityData.addQuestToArray(mData[i]);
			}
		}
	}
}
public class cQuestData{
		public int mIndexInArray;		
		public bool mHasBeenInited;
	public string mTitle;
	public string mHelpDescription;
	public bool mHiddenFromQuestLog;
	
	public int mChildQuestTotal;
	public int mQuestID_ChildOnly;
	public int mQuestIndexInDatabase;
		public cQuestData mParentQuestData;
		public cQuestData[] mChildQuestData;		
	public bool mSetQuestCompleteIfThisIsReached;
	public cQuestData mQuestCurrentlyAtNode;
	
	public cPOIData mBelongsToRegion;//assigned through the db rather than being a property of the quest itself now
	public cPOIData mTargetPOILoc;
	public cAction mAction_OnChecked;
	public int mState;//determines how the quest is reported, e.g. locked can have 0 state unlocked =1, inprogress = 2, could have more than 3..
	public static int staticIndexInArrayCounter;
	public cQuestData(){
		mIndexInArray=staticIndexInArrayCounter;
		staticIndexInArrayCounter++;
	}
	/// <summary>
	/// Used for child nodes. It does not touch the static counter, so mIndexInArray keeps its
	/// default of 0.
	/// </summary>
	public cQuestData(int IDorSUBIDIn,string titleIn="",string descriptionIn="",cAction action_OnChecked=null){
		mQuestID_ChildOnly=IDorSUBIDIn;
		mTitle=titleIn;
		mHelpDescription=descriptionIn;
		mAction_OnChecked=action_OnChecked;
	}
	
	/// <summary>
	/// Recurses through every child, so the whole tree goes back to inactive with no current node.
	/// </summary>
	public void resetToEmpty_ForNewGame(){
		mState=DBQuest.STATE_INACTIVE;
		if(mChildQuestData!=null){
			for(int i=0;i<mChildQuestTotal;i++)mChildQuestData[i].resetToEmpty_ForNewGame();
		}
		mQuestCurrentlyAtNode=null;
	}
	public string getName(){
			return cTextCol.quest("\'"+mTitle+"\'");
	}
	public string getNameForDialogueChoice(){
		return cTextCol.gold("(Quest)")+mTitle;
	}
	public bool hasStarted(){
		return mState!=DBQuest.STATE_INACTIVE;
	}
	public bool isComplete_CallOnMainNodeOnly(){
		return mState==DBQuest.STATE_QUESTCOMPLETE_TOPNODEONLY;
	}
	public bool isCurrentlyAtChildNode_FromSubIDIn(int SUBIDIn){
		//get current, outputs result, e.g. for juan to check if he should start action..
		if(mQuestCurrentlyAtNode==null)return false;
		// Sub ID 0 means the top node, which is current only when the current node has no parent.
		if(SUBIDIn==0)/*top layer always 0*/return mQuestCurrentlyAtNode.mParentQuestData==null;
		return mQuestCurrentlyAtNode.mQuestID_ChildOnly==SUBIDIn;
	}
	/// <summary>
	/// Unlike the exact test above, this treats child IDs as ordered: when the current node is 3,
	/// asking about 2 or 3 returns true.
	/// </summary>
	public bool isCurrentlyReachedChildNode_FromSubIDIn(int SUBIDIn){
		//get current, outputs result, e.g. for juan to check if he should start action..
		if(mQuestCurrentlyAtNode==null)return false;
		if(SUBIDIn==0)return mQuestCurrentlyAtNode.mParentQuestData==null;
		return mQuestCurrentlyAtNode.mQuestID_ChildOnly>=SUBIDIn;
	}
	/// <summary>
	/// Depth-first: each child is checked, then its own subtree, before the next child, so the
	/// first match in that order is returned.
	/// </summary>
	public cQuestData findChild(int childSubIDIn){
		if(childSubIDIn==0)return this;//called on itself..
		if(mChildQuestData==null)return null;
		cQuestData q=null;
		for(int i=0;i<mChildQuestTotal;i++){
			if(mChildQuestData[i].mQuestID_ChildOnly==childSubIDIn){
				return mChildQuestData[i];
			}
			q=mChildQuestData[i].findChild(childSubIDIn);
			if(q!=null)return q;
		}
		return null;//new node not needed - added on load..
	}
	/// <summary>
	/// Storage starts at one slot and grows by two when full (1, 3, 5 and so on). The child is
	/// given this quest as its parent and the supplied map target.
	/// </summary>
	public cQuestData addChild(cPOIData relevantPOIMapPos,cQuestData qIn){
		if(mChildQuestData==null)mChildQuestData=new cQuestData[1];
		if(mChildQuestTotal>=mChildQuestData.Length)System.Array.Resize(ref mChildQuestData,mChildQuestData.Length+2);
		mChildQuestData[mChildQuestTotal]=qIn;
		mChildQuestData[mChildQuestTotal].mParentQuestData=this;
		qIn.mTargetPOILoc=relevantPOIMapPos;
		mChildQuestTotal++;
		return qIn;
	}
	/// <summary>
	/// Uses the same storage as addChild, but flags the node with mSetQuestCompleteIfThisIsReached
	/// and leaves its map target unset.
	/// </summary>
	public cQuestData addComplete(cQuestData qIn){
		if(mChildQuestData==null)mChildQuestData=new cQuestData[1];
		if(mChildQuestTotal>=mChildQuestData.Length)System.Array.Resize(ref mChildQuestData,mChildQuestData.Length+2);
		mChildQuestData[mChildQuestTotal]=qIn;
		mChildQuestData[mChildQuestTotal].mParentQuestData=this;
		qIn.mSetQuestCompleteIfThisIsReached=true;
		mChildQuestTotal++;
		return qIn;
	}

}
