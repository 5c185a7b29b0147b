/*
 * Holds the widgets of one attribute row and restyles them from a value and three flags: the minus
 * button is usable only after an edit, the plus button only while points remain, and the plus
 * button's animation draws attention until any points are spent.
 */
using System;
using System.Numerics;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;
using Random = UnityEngine.Random;
using Vector3 = UnityEngine.Vector3;

public class cWindow_Attributes_Sub
{
    public int mIndexInArray;
    public cGUIButton mButton_Label;
    public cGUIButton mButton_Minus;
    public cGUIButton mButton_Plus;
    public TextMeshProUGUI mText_Label;
    public TextMeshProUGUI mText_Value;
    public cUnityAnimationHelper mUnityAnimationHelper_Plus;
    /// <summary>
    /// Shared by every row, and transparent black until assigned, so set it before calling setValue
    /// with hasBeenEdited false.
    /// </summary>
    public static Color mColor_Original;


    public cWindow_Attributes_Sub(int indexIn)
    {
        mIndexInArray = indexIn;
    }


    public void setValue(int valueIn, bool hasBeenEdited, bool canSpendAnyMore, bool hasSpentPointsInGeneral)
    {
        mText_Value.text = valueIn + "";

        if (hasBeenEdited)
        {
            mText_Value.color = cTextCol.mUnityColor_Text_Green;
            mButton_Minus.mImage.color = Color.white;
            mButton_Minus.mClickEnabled = true;
        }
        else
        {
            mText_Value.color = mColor_Original;
            mButton_Minus.mImage.color = cColor.mColor_ButtonGreyedOut;
            mButton_Minus.mClickEnabled = false;
        }

        // For example, canSpendAnyMore true with hasSpentPointsInGeneral false plays Attention,
        // and both true plays Idle.
        if (canSpendAnyMore && hasSpentPointsInGeneral == false)
            mUnityAnimationHelper_Plus.play("attributes_plusButton_Attention");
        else
            mUnityAnimationHelper_Plus.play("attributes_plusButton_Idle");


        mButton_Plus.mImage.color = canSpendAnyMore ? Color.white : cColor.mColor_ButtonGreyedOut;
        mButton_Plus.mClickEnabled = canSpendAnyMore;
    }
}
