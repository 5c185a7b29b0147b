/*
 * Holds one step of a dialogue, where mType selects which of the text, speaker, shop, wait,
 * delegate or action fields the step uses. Steps link forward through mDiaNode_Next and branch
 * through a choice array that createChoiceChild grows. cDia's builder methods create the steps and
 * fill them through the setData methods.
 */
using System;

public class cDiaNode
{
	/// <summary>
	/// The result comes back through an out parameter, so any implementation must assign firstNode
	/// before returning.
	/// </summary>
	public delegate void Delegate_DiaConstructionFunction(out cDiaNode firstNode);

	public const int TYPE_NORMAL = 0;
	public const int TYPE_CHOICE = 1;
	public const int TYPE_SHOP = 2;
	public const int TYPE_DIACONSTRUCTIONFUNCTION = 3;
	public const int TYPE_BANK = 4;
	public const int TYPE_HIDEDIALOGUEBOX = 5;
	public const int TYPE_WAIT = 6;
	public const int TYPE_CUTSCENE_EVENT = 7;

	public string mText;
	public int mType;
	public cShopData mShopData;
	public bool mSpeaker_IsPlayer;
	public bool mSpeaker_IsCompanion;
	public bool mSpeaker_IsNarration;
	public cCharacterData mSpeaker_OverrideCharacter;
	public float mWaitTime;
	public cAction mAction;

	public cDiaNode mDiaNode_Next;
	/// <summary>
	/// Only the first mDiaNode_ChoicesTotal entries of mDiaNode_Choices are filled; the array may
	/// be longer.
	/// </summary>
	public int mDiaNode_ChoicesTotal;
	public cDiaNode[] mDiaNode_Choices;
	public cDiaNode.Delegate_DiaConstructionFunction mDiaConstructionFunction;

	public void setData(ref string textIn, bool speaker_IsPlayer = false, cCharacterData speaker_OverrideCharacter = null, int typeOverrideIn = -1)
	{
		// Any negative override falls back to TYPE_NORMAL, so -1 gives 0, while TYPE_CHOICE's 1 is
		// kept. Companion, narration, shop and action fields are left as they were.
		this.mType = ((typeOverrideIn >= 0) ? typeOverrideIn : cDiaNode.TYPE_NORMAL);
		this.mText = textIn;
		this.mSpeaker_IsPlayer = speaker_IsPlayer;
		this.mSpeaker_OverrideCharacter = speaker_OverrideCharacter;
	}

	public void setData_ChoiceSetup(ref string textIn)
	{
		this.mType = cDiaNode.TYPE_CHOICE;
		this.mText = textIn;
	}
	public void setData_Shop(ref string textIn, cShopData shopDataIn)
	{
		this.mType = cDiaNode.TYPE_SHOP;
		this.mText = textIn;
		this.mShopData = shopDataIn;
	}
	public void setData_DiaConstructionFunction(Delegate_DiaConstructionFunction functionIn)
	{
		this.mType = cDiaNode.TYPE_DIACONSTRUCTIONFUNCTION;
		this.mDiaConstructionFunction = functionIn;
	}

	public cDiaNode createChoiceChild()
	{
		// The array starts with 4 slots and, when full, grows to the count plus 3, so a fifth
		// option resizes it from 4 to 7.
		if (this.mDiaNode_Choices == null)
		{
			this.mDiaNode_Choices = new cDiaNode[4];
		}
		if (this.mDiaNode_ChoicesTotal >= this.mDiaNode_Choices.Length)
		{
			System.Array.Resize<cDiaNode>(ref this.mDiaNode_Choices, this.mDiaNode_ChoicesTotal + 3);
		}
		this.mDiaNode_Choices[this.mDiaNode_ChoicesTotal] = new cDiaNode();
		this.mDiaNode_ChoicesTotal++;
		return this.mDiaNode_Choices[this.mDiaNode_ChoicesTotal - 1];
	}

	public void action_Set(cAction a)
	{
		this.mAction = a;
	}
}
