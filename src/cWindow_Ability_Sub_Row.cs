using UnityEngine;

/// <summary>
/// One row of the ability window: its children are the row's ability items, left to right.
/// </summary>
public class cWindow_Ability_Sub_Row
{
	public GameObject mMainGameObject;
	public cWindow_Ability_Sub_Item[] mItems;

	public cWindow_Ability_Sub_Row(GameObject gameObjectIn, int rowIndexIn)
	{
		mMainGameObject = gameObjectIn;
		Transform t = gameObjectIn.transform;
		mItems = new cWindow_Ability_Sub_Item[t.childCount];
		for (int i = 0; i < t.childCount; i++)
		{
			mItems[i] = new cWindow_Ability_Sub_Item(t.GetChild(i).gameObject, i);
		}
	}

	public void setActive(bool valIn)
	{
		if (mMainGameObject.activeSelf != valIn)
		{
			mMainGameObject.SetActive(valIn);
		}
	}
}
