/*
 * Holds gamepad remap slots for one player. Each cWindow_GamepadRemap_Sub pairs an optional
 * highlight Image with a control name and a resolved mapping. That mapping is empty, a button
 * index, or a named axis with a direction. Its constructor stores the new slot into a
 * caller-supplied reference, which can fill one of the named fields of
 * cWindow_GamepadRemap_PlayerCollection. The setAs methods overwrite the mapping, and setActive
 * toggles the highlight.
 */
using UnityEngine;
using UnityEngine.UI;

//======================================================================================================================
// Individual slots on the window
//======================================================================================================================

public class cWindow_GamepadRemap_Sub
{
    //==================================================================================================================
    // Data
    //==================================================================================================================

    public Image mHighlight;
    public string mName = "";
    /// <summary>
    /// Defaults to false when the constructor's last argument is omitted.
    /// </summary>
    public bool mOnlyAllowAxis;

    // Mapped Data
    public bool mResolvedIsEmpty;
    /// <summary>
    /// Read only when mResolvedIsEmpty is false; true selects mResolvedButtonIndex, false selects
    /// the axis fields.
    /// </summary>
    public bool mResolvedIsKeyButton;
    public int mResolvedButtonIndex;

    public string mResolvedAxisName = "";
    public bool mResolvedAxis_IsPositive;

    //==================================================================================================================
    // Functionality
    //==================================================================================================================

    public cWindow_GamepadRemap_Sub(Image highlightIn, string nameIn, ref cWindow_GamepadRemap_Sub refIn, bool onlyAllowAxis = false)
    {
        mName = nameIn;
        mHighlight = highlightIn;
        // Writing this into the ref parameter lets a caller build and store a slot in one
        // statement, for example passing ref to mHighlight_A_GRS fills that field.
        refIn = this;
        mOnlyAllowAxis = onlyAllowAxis;
    }

    public void setActive(bool valIn)
    {
        // A slot may have no highlight Image, in which case setActive does nothing.
        if (mHighlight != null)
        {
            mHighlight.enabled = valIn;
        }
    }

    public void setAsEmpty()
    {
        // Only the empty flag changes; earlier button or axis values stay in the other fields, so
        // readers must test mResolvedIsEmpty first.
        this.mResolvedIsEmpty = true;
    }

    public void setAsKeyCodeIndex(int keyCodeIndexIn)
    {
        this.mResolvedIsEmpty = false;
        this.mResolvedIsKeyButton = true;
        // The axis name and direction keep their earlier values; mResolvedIsKeyButton decides
        // which fields are read.
        this.mResolvedButtonIndex = keyCodeIndexIn;
    }

    public void setAsAxis(string axisName, bool isPositive)
    {
        this.mResolvedIsEmpty = false;
        this.mResolvedIsKeyButton = false;
        this.mResolvedAxisName = axisName;
        // isPositive records which direction of the named axis this slot maps to.
        this.mResolvedAxis_IsPositive = isPositive;
    }
}
//======================================================================================================================
// Collection of all data
//======================================================================================================================
public class cWindow_GamepadRemap_PlayerCollection {
    public cWindow_GamepadRemap_Sub mHighlight_A_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_B_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_X_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_Y_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_L1_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_L2_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_R1_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_R2_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_Start_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_Select_GRS;

    public cWindow_GamepadRemap_Sub mHighlight_DPadU_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_DPadD_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_DPadL_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_DPadR_GRS;

    public cWindow_GamepadRemap_Sub mHighlight_StickL_H_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_StickL_V_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_StickR_H_GRS;
    public cWindow_GamepadRemap_Sub mHighlight_StickR_V_GRS;

    public cWindow_GamepadRemap_Sub[] mGamepadButtonData;
}
