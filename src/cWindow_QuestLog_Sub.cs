/*
 * Holds the widgets for one quest-log row. setActive shows or hides them and clears the linked
 * quest, so call it before setValue.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class cWindow_QuestLog_Sub
{
	public cGUIButton mButton;
	public cGUIButton mButton_Map;
	public Image mImage_Complete;
	public TextMeshProUGUI mText;
	public cQuestData mLinkedQuestData;

	public void setActive(bool valIn)
	{
		mText.enabled = valIn;
		mImage_Complete.enabled = valIn;
		mButton.setActive(valIn);
		mButton_Map.setActive(valIn);

		mLinkedQuestData = null;
	}

	public void setValue(cQuestData q)
	{
		mLinkedQuestData = q;
		// Uses the current node's title when there is one, otherwise the quest title; the map
		// button shows only for incomplete quests.
		mText.text = q.mQuestCurrentlyAtNode != null ? q.mQuestCurrentlyAtNode.mTitle : q.mTitle;
		mImage_Complete.enabled = q.isComplete_CallOnMainNodeOnly();
		mButton_Map.setActive(!mImage_Complete.enabled);
	}
}
