/*
 * Holds the title, text and page-button references of a literature window; after its parent window
 * calls fullyInit, it creates the two page buttons and looks up canvas-group faders on the main
 * and other text objects. The faders are not serialized, so they stay null until that call.
 */
using UnityEngine;
using TMPro;

public class cWindow_Literature_Context : MonoBehaviour
{
	public TextMeshProUGUI	mText_Title;
    public TextMeshProUGUI  mText_Main;
    [System.NonSerialized]
    public cGUIModule_CanvasGroupFader mCanvasFader_Main;
    public TextMeshProUGUI  mText_Other;
    [System.NonSerialized]
    public cGUIModule_CanvasGroupFader mCanvasFader_Other;
    public Transform        mCloseButtonPosition;
    public Transform        buttonTransform_PagePrev;
    public Transform        buttonTransform_PageNext;

	public cGUIButton		mButton_PagePrev;
	public cGUIButton		mButton_PageNext;

	//  we need to setup our internal GUIModule canvas faders AFTER awake
	public void fullyInit( cWindow parentWindow)
	{
		mButton_PagePrev = parentWindow.button_CreateFromUIImageTransform( buttonTransform_PagePrev, null, -1, 1);
		mButton_PageNext = parentWindow.button_CreateFromUIImageTransform( buttonTransform_PageNext, null, -1, 1);

        // A missing text object, or one with no fader component, leaves its fader null, so callers
        // must check before fading.
        mCanvasFader_Main = this.mText_Main != null ? this.mText_Main.transform.GetComponent<cGUIModule_CanvasGroupFader>() : null;
        mCanvasFader_Other = this.mText_Other != null ? this.mText_Other.transform.GetComponent<cGUIModule_CanvasGroupFader>() : null;
	}
}
