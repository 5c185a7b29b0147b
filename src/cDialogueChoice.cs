using TMPro;
using UnityEngine;

//Tiny helper for holding the button and text to display, easier to manipulate this way
public class cDialogueChoice
{
	public cDialogueChoice()
	{

	}


	public int mIndexInArray;
	public bool mIsActive;
	public TextMeshProUGUI mText;
	public cGUIButton mButton;

	public string mOnProcess_SubChapter;

	public string mPreSorted_Text;
	public cDiaNode mPreSorted_DiaNode;
	public int mPreSorted_Index;

	public void init(int indexIn, cGUIButton buttonIn, TextMeshProUGUI textIn)
	{
		this.mIsActive = false;
		this.mIndexInArray = indexIn;
		this.mButton = buttonIn;
		this.mButton.setActive(false);
		this.mText = textIn;
		this.mText.text = "";
	}

	public void reset()
	{
		this.mIsActive = false;
		// Uses Unity's object truth test, so a destroyed text component is skipped. The button is
		// not checked, and init must have run first.
		if (this.mText)
		{
			this.mText.text = "";
		}
		this.mButton.setActive(false);
	}

}
