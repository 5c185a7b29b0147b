/*
 * Hands out pooled water-splash effect instances. A request reuses the first pooled instance whose
 * mIsActive is false, or instantiates a new one from mStatic_Prefab, then positions it, sets its
 * sorting order and activates it. The pool array starts with five slots and grows by ten.
 */
using UnityEngine;

/// <summary>
/// Static pool of WaterSplash effects, parented under the node given on first request.
/// </summary>
public class cQuickEffect_WaterSplash:cQuickEffect{
	public static GameObject mStatic_Prefab;
	private static cQuickEffect_WaterSplash[] mStatic_Container;
	private static int mStatic_Container_Total;
	
	public static cQuickEffect_WaterSplash request(Vector3 posIn,Transform parentIn,int sortOrderIn){
		if(mStatic_Prefab==null){
			cUtil.log(cTextCol.red("Cannot create cQuickEffect_WaterSplash - prefab is null"));
			return null;
		}
		cQuickEffect_WaterSplash mt=null;
		if(mStatic_Container==null)mStatic_Container=new cQuickEffect_WaterSplash[5];
		for(int i=0;i<mStatic_Container_Total;i++){
			if(!mStatic_Container[i].mIsActive){
				mt=mStatic_Container[i];
				break;
			}
		}
		if(mt==null){
			// When the count reaches the array length, e.g. 5 of 5, the array grows to 15.
			if(mStatic_Container_Total>=mStatic_Container.Length)System.Array.Resize(ref mStatic_Container,mStatic_Container_Total+10);
			GameObject g=cUtil.gameObject_InstantiateFromPrefab(mStatic_Prefab);
			if(g==null)return null;
			mt=g.GetComponent<cQuickEffect_WaterSplash>();
			mStatic_Container[mStatic_Container_Total]=mt;
			// A reused instance keeps the parent it was created under, whatever parentIn is on
			// later requests.
			mt.transform.SetParent(parentIn);
			mStatic_Container_Total++;
		}
		if(mt==null)return null;
		mt.transform.position=posIn;
		// The SortingGroup is looked up on first use and cached on the instance.
		if(mt.mSortingGroup==null)mt.mSortingGroup=mt.GetComponent<UnityEngine.Rendering.SortingGroup>();
		mt.mSortingGroup.sortingOrder=sortOrderIn;
		mt.setActive(true);
		return mt;
	}
}
