/*
 * Holds one reward choice's widgets and its index. setActive toggles the main GameObject and keeps
 * mIsActive matching it.
 */
using TMPro;
using UnityEngine;

public class cWindow_Rewards_Option
{
	public int indexInArray;
	public bool mIsActive = false;
	public GameObject mGameObjectMain;
	public cGUIButton_InvSlot mInvSlot;
	public cGUIButton mButtonSelect;
	public cGUIButton mButtonBackdrop;
	public TextMeshProUGUI mText_Normal;
	public TextMeshProUGUI mText_TalkingAboutItem;

	public cWindow_Rewards_Option(int indexIn)
	{
		indexInArray = indexIn;
	}

	public void setActive(bool valIn)
	{
		mGameObjectMain.SetActive(valIn);
		mIsActive = valIn;
	}
}
