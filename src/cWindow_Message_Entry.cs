using System.Collections.Generic;

/// <summary>
/// One queued message box: its kind, texts, the actions of its buttons and any items listed in it.
/// Built by cWindow_Message.reqNew_*; the *_NotYet variants hand it back unshown so the caller can
/// add items or change the description before requestShowNow.
/// </summary>
public class cWindow_Message_Entry
{
	public const int TYPE_OK = 0;
	public const int TYPE_OK_ERROR = 1;
	public const int TYPE_YES_NO = 2;
	public const int TYPE_STRING_INPUT = 3;
	public const int TYPE_PROGRESS_ENCHANTING = 4;
	public const int TYPE_PROGRESS_IDENTIFYING = 5;

	public int mType;
	public cPlayer mLinkedPlayer;
	public string mTitle;
	public string mDescription;
	public cAction mAction_OK;
	public cAction mAction_No;
	public cItem mSourceItem;
	public string mString_Default = "";
	public int mString_MinLength = 0;
	public int mString_MaxLength = 24;
	public List<cItemData> mItems = new List<cItemData>();
	public List<long> mItems_Quantity = new List<long>();

	public cWindow_Message_Entry(int typeIn, cPlayer playerIn, string titleIn, string descriptionIn, cAction actionOKIn = null, cAction actionNoIn = null)
	{
		mType = typeIn;
		mLinkedPlayer = playerIn != null ? playerIn : cPlayer.getMainPlayer();
		mTitle = titleIn;
		mDescription = descriptionIn;
		mAction_OK = actionOKIn;
		mAction_No = actionNoIn;
	}

	/// <summary>
	/// quantityIn 0 lists the item's own quantity.
	/// </summary>
	public void addItem(cItem itemIn, long quantityIn = 0L)
	{
		if (itemIn == null)
		{
			return;
		}
		addItem(itemIn.mItemData, quantityIn > 0L ? quantityIn : itemIn.mQuantity);
	}
	public void addItem(cItemData itemDataIn, long quantityIn)
	{
		mItems.Add(itemDataIn);
		mItems_Quantity.Add(quantityIn);
	}

	public string getFullDescription()
	{
		string s = mDescription ?? "";
		for (int i = 0; i < mItems.Count; i++)
		{
			s += "\n" + mItems[i].getName() + " x" + mItems_Quantity[i];
		}
		return s;
	}

	public void requestShowNow()
	{
		cWindow_Message.mSpecificClassInstance.entry_Add(this);
	}
}
